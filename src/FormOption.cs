/*
 * Implements the options dialog. Most settings are bound to the application settings by the
 * designer with OnPropertyChanged, so they change as soon as they are edited. The culture choice
 * is written back only when the dialog closes with OK. The culture list pairs every specific
 * culture with a leading null entry, and value equality on the wrapper lets the current setting
 * select the matching item. Two buttons, each confirmed with a yes/no prompt, clear the
 * recent-file list or reset all settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace QuickPixelizer
{
    /// <summary>
    /// オプション画面
    /// </summary>
    public partial class FormOption : Form
    {
        #region 公開定義部

        /// <summary>
        /// カルチャ情報のラッパークラス
        /// </summary>
        public class CultureInfoWrapper
        {
            /// <summary>
            /// カルチャ情報
            /// </summary>
            public CultureInfo CultureInfo { get; private set; }

            /// <summary>
            /// 表示名
            /// </summary>
            public string DisplayName { get { return CultureInfo != null ? CultureInfo.DisplayName : string.Empty; } }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="cultureInfo">カルチャ情報</param>
            public CultureInfoWrapper(CultureInfo cultureInfo)
            {
                // A null culture is allowed and stands for having no culture chosen. Its
                // DisplayName is an empty string.
                CultureInfo = cultureInfo;
            }

            /// <summary>
            /// オブジェクト同値比較を行う
            /// </summary>
            /// <param name="obj">比較するオブジェクト</param>
            /// <returns>比較結果</returns>
            public override bool Equals(object obj)
            {
                // Equality compares the wrapped cultures and not wrapper instances. The
                // constructor relies on this to select a list item with a freshly created wrapper.
                CultureInfoWrapper cultureInfoWrapper = obj as CultureInfoWrapper;
                if (cultureInfoWrapper == null)
                {
                    return false;
                }

                if (CultureInfo == null)
                {
                    // Two wrappers around null are equal, so a null setting selects the leading
                    // null entry.
                    return cultureInfoWrapper.CultureInfo == null;
                }

                return CultureInfo.Equals(cultureInfoWrapper.CultureInfo);
            }

            /// <summary>
            /// ハッシュ値を取得する
            /// </summary>
            /// <returns>ハッシュ値</returns>
            public override int GetHashCode()
            {
                // Matches Equals: wrappers around equal cultures hash alike, and every null
                // wrapper hashes to zero.
                return CultureInfo != null ? CultureInfo.GetHashCode() : 0;
            }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormOption()
        {
            InitializeComponent();

            // Cultureリストを作成する
            List<CultureInfoWrapper> cultureInfoWrappers = new List<CultureInfoWrapper>();
            // Placed first so the user can pick no culture, which Main reads as keeping the system
            // culture.
            cultureInfoWrappers.Add(new CultureInfoWrapper(null));  // null
            foreach (CultureInfo cultureInfo in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                cultureInfoWrappers.Add(new CultureInfoWrapper(cultureInfo));
            }
            comboBoxCulture.DataSource = cultureInfoWrappers;

            // 設定を反映する
            comboBoxCulture.SelectedItem = new CultureInfoWrapper(Properties.Settings.Default.Culture);
        }

        #endregion
        #region ハンドラ

        /// <summary>
        /// 最近使用したファイルのクリアボタン
        /// </summary>
        private void buttonClearRecentFiles_Click(object sender, EventArgs e)
        {
            if (MessageBoxUtil.ShowYesNoDialog(Properties.Resources.Message_ClearRecentFiles) != DialogResult.Yes)
            {
                return;
            }
            // Takes effect in the settings object right away, even if the dialog is later
            // cancelled.
            Properties.Settings.Default.RecentPaths.Clear();
        }

        /// <summary>
        /// 設定ファイル初期化ボタン
        /// </summary>
        private void buttonResetSettings_Click(object sender, EventArgs e)
        {
            if (MessageBoxUtil.ShowYesNoDialog(Properties.Resources.Message_ResetSettings) != DialogResult.Yes)
            {
                return;
            }
            Properties.Settings.Default.Reset();
            // Set again after Reset and saved at once, so the next start does not run Upgrade and
            // bring back the old values.
            Properties.Settings.Default.Upgraded = true;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// フォーム、クローズイベント
        /// </summary>
        private void FormOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On Cancel the culture setting is left as it was, but the bound settings and any
            // clear or reset already carried out are not rolled back.
            if (DialogResult == DialogResult.OK)
            {
                // コンボボックスの値を設定に反映する
                CultureInfoWrapper cultureInfoWrapper = comboBoxCulture.SelectedItem as CultureInfoWrapper;
                // Choosing the leading entry stores null, so the culture setting is cleared.
                Properties.Settings.Default.Culture = (cultureInfoWrapper != null ? cultureInfoWrapper.CultureInfo : null);
            }
        }

        #endregion
    }
}
