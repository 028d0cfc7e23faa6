/*
 * The entry point first brings settings forward from a previous installation, once only, guarded
 * by the Upgraded flag. If a culture is stored, it then applies it to both formatting and UI
 * resources before any window is built. After that it runs the main form. Settings are saved only
 * after the main form has closed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// プログラム
    /// </summary>
    static class Program
    {
        #region 静的メソッド、プロパティ

        #region publicメソッド

        /// <summary>
        /// プログラムのエントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            // アップグレード
            if (Properties.Settings.Default.Upgraded == false)
            {
                Properties.Settings.Default.Upgrade();
                // Not saved here. The flag is written together with the other settings by the Save
                // after the main form closes.
                Properties.Settings.Default.Upgraded = true;
            }
            // 言語を変更する
            if (Properties.Settings.Default.Culture != null && Properties.Settings.Default.Culture.Name != string.Empty)
            {
                try
                {
                    // Set before the main form is created, so its resources load in the chosen
                    // language. A failure only shows a message, and startup continues with the
                    // default culture.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.Culture;
                }
                catch
                {
                    MessageBoxUtil.ShowErrorDialog(string.Format(Properties.Resources.Message_InvalidCultureFormat, Properties.Settings.Default.Culture));
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());

            // Saves everything changed while the program ran, including the options dialog and the
            // upgrade flag.
            Properties.Settings.Default.Save();
        }

        #endregion

        #endregion
    }
}
