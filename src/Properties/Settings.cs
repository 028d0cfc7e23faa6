using System.Configuration;

namespace QuickPixelizer.Properties
{
    /// <summary>
    /// ユーザー設定
    /// </summary>
    internal sealed partial class Settings
    {
        #region 継承メソッド

        /// <summary>
        /// 保存する
        /// </summary>
        public override void Save()
        {
            // Mono saves a value still read from its default, or changed in place, as an empty
            // value. Assigning each value again makes it serialize what it holds.
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }

        #endregion
    }
}
