using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// 整数のアップダウンコントロール
    /// </summary>
    public class IntUpDown : NumericUpDown
    {
        #region プロパティ

        /// <summary>
        /// 値 (変更は ValueChanged でバインド先に伝わる)
        /// </summary>
        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        #endregion
    }
}
