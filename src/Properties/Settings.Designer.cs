namespace QuickPixelizer.Properties
{
    /// <summary>
    /// ユーザー設定
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// 既定のインスタンス
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// アップグレード済みかどうか
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Upgraded
        {
            get { return ((bool)(this["Upgraded"])); }
            set { this["Upgraded"] = value; }
        }

        /// <summary>
        /// カルチャ ("(Default)" は未選択で、Name が空のカルチャになる)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public global::System.Globalization.CultureInfo Culture
        {
            get { return ((global::System.Globalization.CultureInfo)(this["Culture"])); }
            set { this["Culture"] = value; }
        }

        /// <summary>
        /// 最近使用したファイルのパス (新しい順)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection RecentPaths
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["RecentPaths"])); }
            set { this["RecentPaths"] = value; }
        }

        /// <summary>
        /// 最近使用したファイルの最大数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RecentPathCountMax
        {
            get { return ((int)(this["RecentPathCountMax"])); }
            set { this["RecentPathCountMax"] = value; }
        }

        /// <summary>
        /// JPEG出力品質 (0-100)
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public int ExportJpegQuality
        {
            get { return ((int)(this["ExportJpegQuality"])); }
            set { this["ExportJpegQuality"] = value; }
        }

        /// <summary>
        /// アンドゥの最大回数
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MaxUndoCount
        {
            get { return ((int)(this["MaxUndoCount"])); }
            set { this["MaxUndoCount"] = value; }
        }

        /// <summary>
        /// マスクの色
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128, 255, 0, 0")]
        public global::System.Drawing.Color MaskColor
        {
            get { return ((global::System.Drawing.Color)(this["MaskColor"])); }
            set { this["MaskColor"] = value; }
        }
    }
}
