/*
 * Base dialog form. Its constructor builds a split layout with OK and Cancel buttons at the bottom
 * that close the dialog with their DialogResult.
 */
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// OK、キャンセルボタンを持つダイアログの基底フォーム
    /// </summary>
    public partial class OkCancelDialogForm : Form
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OkCancelDialogForm()
        {
            InitializeComponent();
        }

        #endregion
    }
}
