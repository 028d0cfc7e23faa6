using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using NUnit.Framework;
using QuickPixelizer.Properties;

namespace QuickPixelizer.Tests
{
    /// <summary>
    /// 設定のテスト
    /// </summary>
    [TestFixture]
    public class SettingsTests
    {
        [Test]
        public void EverySettingSurvivesARestart()
        {
            // 初回起動: 設定ファイルがなく、Upgrade の後に既定値を読んだだけで保存する
            foreach (string path in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
            {
                if (path.Contains("QuickPixelizer.Tests"))
                {
                    File.Delete(path);
                }
            }
            Settings settings = new Settings();
            settings.Upgrade();
            Color maskColor = settings.MaskColor;
            int maxUndoCount = settings.MaxUndoCount;
            settings.RecentPaths.Add("/tmp/a.png");
            settings.Save();

            Settings restarted = new Settings();
            Assert.AreEqual(maskColor, restarted.MaskColor);
            Assert.AreEqual(maxUndoCount, restarted.MaxUndoCount);
            CollectionAssert.AreEqual(new[] { "/tmp/a.png" }, restarted.RecentPaths);

            restarted.Upgraded = true;
            restarted.Culture = new CultureInfo("fr-FR");
            restarted.RecentPathCountMax = 3;
            restarted.ExportJpegQuality = 42;
            restarted.MaxUndoCount = 7;
            restarted.MaskColor = Color.FromArgb(64, 0, 0, 255);
            restarted.Save();

            Settings again = new Settings();
            Assert.IsTrue(again.Upgraded);
            Assert.AreEqual("fr-FR", again.Culture.Name);
            CollectionAssert.AreEqual(new[] { "/tmp/a.png" }, again.RecentPaths);
            Assert.AreEqual(3, again.RecentPathCountMax);
            Assert.AreEqual(42, again.ExportJpegQuality);
            Assert.AreEqual(7, again.MaxUndoCount);
            Assert.AreEqual(Color.FromArgb(64, 0, 0, 255).ToArgb(), again.MaskColor.ToArgb());
            // 読み込んだだけの値も、もう一度保存して残る
            again.Save();
            Assert.AreEqual(42, new Settings().ExportJpegQuality);
            again.Reset();
        }
    }
}
