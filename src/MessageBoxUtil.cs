/*
 * Shows modal message boxes with Application.ProductName as the caption: an error with only an OK
 * button, or a question with Yes and No buttons. The question version returns the DialogResult of
 * the pressed button, so the caller can branch on it.
 */
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// メッセージボックスのユーティリティ
    /// </summary>
    static class MessageBoxUtil
    {
        #region 静的メソッド、プロパティ

        #region publicメソッド

        /// <summary>
        /// エラーダイアログを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void ShowErrorDialog(string message)
        {
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// はい、いいえダイアログを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>押されたボタン</returns>
        public static DialogResult ShowYesNoDialog(string message)
        {
            return MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #endregion

        #endregion
    }
}
