/*
 * A resize dialog that holds a target width, a target height and a keep-aspect flag. Each property
 * reads and writes its control's current value.
 */
namespace QuickPixelizer
{
    public partial class FormResize : OkCancelDialogForm
    {
        #region Properties
        /// <summary>
        /// Backed by a control set to a range of 1 to 10000 that starts at 1.
        /// </summary>
        public int ImageWidth
        {
            get { return this.intUpDownWidth.Value; }
            set { this.intUpDownWidth.Value = value; }
        }

        public int ImageHeight
        {
            get { return this.intUpDownHeight.Value; }
            set { this.intUpDownHeight.Value = value; }
        }

        /// <summary>
        /// Starts checked, as set in InitializeComponent.
        /// </summary>
        public bool KeepAspectRate
        {
            get { return this.checkBoxKeepAspectRate.Checked; }
            set { this.checkBoxKeepAspectRate.Checked = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// InitializeComponent builds the controls the properties read, so it must run before any
        /// property is used.
        /// </summary>
        public FormResize()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
