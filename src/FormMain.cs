using System;
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FormMain : Form
    {
        #region フィールド

        #region privateフィールド

        /// <summary>ドキュメント</summary>
        private readonly Document m_document = new Document();

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            m_document.MaxUndoCount = Properties.Settings.Default.MaxUndoCount;
            m_document.DocumentChanged += document_DocumentChanged;
        }

        #endregion

        #region ハンドラ

        /// <summary>
        /// ドキュメント変更イベント
        /// </summary>
        private void document_DocumentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 終了メニュー
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// オプションメニュー
        /// </summary>
        private void toolStripMenuItemOption_Click(object sender, EventArgs e)
        {
            using (FormOption formOption = new FormOption())
            {
                formOption.ShowDialog(this);
            }
            // 変更された設定を反映する
            m_document.MaxUndoCount = Properties.Settings.Default.MaxUndoCount;
        }

        #endregion
    }
}
