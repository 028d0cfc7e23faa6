namespace QuickPixelizer.Properties
{
    /// <summary>
    /// リソース
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QuickPixelizer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>最近使用したファイルのクリアの確認</summary>
        internal static string Message_ClearRecentFiles
        {
            get { return ResourceManager.GetString("Message_ClearRecentFiles"); }
        }

        /// <summary>変更の破棄の確認</summary>
        internal static string Message_DiscardChanges
        {
            get { return ResourceManager.GetString("Message_DiscardChanges"); }
        }

        /// <summary>使えないカルチャ ({0} はその名前)</summary>
        internal static string Message_InvalidCultureFormat
        {
            get { return ResourceManager.GetString("Message_InvalidCultureFormat"); }
        }

        /// <summary>開けないファイル ({0} はそのパス)</summary>
        internal static string Message_OpenFailedFormat
        {
            get { return ResourceManager.GetString("Message_OpenFailedFormat"); }
        }

        /// <summary>設定の初期化の確認</summary>
        internal static string Message_ResetSettings
        {
            get { return ResourceManager.GetString("Message_ResetSettings"); }
        }
    }
}
