namespace QuickPixelizer.Properties
{
    /// <summary>
    /// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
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

        /// <summary>
        /// Clear the list of recent files? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_ClearRecentFiles
        {
            get { return ResourceManager.GetString("Message_ClearRecentFiles"); }
        }

        /// <summary>
        /// The picture has been changed. ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_DiscardChanges
        {
            get { return ResourceManager.GetString("Message_DiscardChanges"); }
        }

        /// <summary>
        /// The language "{0}" cannot be used. ... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_InvalidCultureFormat
        {
            get { return ResourceManager.GetString("Message_InvalidCultureFormat"); }
        }

        /// <summary>
        /// "{0}" cannot be opened as a picture. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_OpenFailedFormat
        {
            get { return ResourceManager.GetString("Message_OpenFailedFormat"); }
        }

        /// <summary>
        /// Reset all settings to their defaults? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Message_ResetSettings
        {
            get { return ResourceManager.GetString("Message_ResetSettings"); }
        }

        /// <summary>
        /// Version 1.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Version
        {
            get { return ResourceManager.GetString("Title_Version"); }
        }
    }
}
