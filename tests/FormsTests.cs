/*
 * Contains xUnit tests of the program's main MDI window, its settings and notice forms, and the
 * request signature. Each test gets a freshly shown main window from Ui.StartProgram through a
 * field initializer, and Dispose closes that window afterwards. Ui.Open clicks a menu item by its
 * index and returns the child form it opened. Ui.Click returns the message boxes a button raised,
 * each as "caption: text". The settings tests change SyncHelper's static values and the exe config
 * file, so tests must not run in parallel.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class FormsTests : IDisposable
    {
        private readonly MainForm2 main = Ui.StartProgram();

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>The value in the config file that the next start reads.</summary>
        private static string SavedSetting(string key)
        {
            // OpenExeConfiguration reads the file again rather than the cached
            // ConfigurationManager.AppSettings, so this returns what was actually written to disk.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        [Fact]
        public void StartShowsMaximizedMdiWindowWhoseMenuItemsOpenTheirForms()
        {
            Assert.True(main.IsMdiContainer);
            // Read before showing: with no window manager under Xvfb, a shown window reads back Normal.
            using (MainForm2 unshown = new MainForm2())
            {
                Assert.Equal(FormWindowState.Maximized, unshown.WindowState);
            }
            // Menu items 0, 1 and 2 open the settings form, the order form and the notice form,
            // and the other tests use these same indexes.
            Assert.Equal(3, main.MainMenuStrip.Items.Count);
            Ui.Open<SettingsForm>(main, 0);
            Ui.Open<MainForm>(main, 1);
            Ui.Open<WarningForm>(main, 2);
            // MdiChildren lists the children in the order they were opened.
            Assert.Equal(new[] { typeof(SettingsForm), typeof(MainForm), typeof(WarningForm) }, main.MdiChildren.Select(f => f.GetType()));
        }

        [Fact]
        public void SettingsSaveWritesConfigAndSyncHelperAndShowsAgain()
        {
            SettingsForm settings = Ui.Open<SettingsForm>(main, 0);
            Ui.Find<TextBox>(settings, "txt_Url").Text = "http://127.0.0.1:8080/";
            Ui.Find<TextBox>(settings, "txt_AppKey").Text = "key1";
            Ui.Find<TextBox>(settings, "txt_AppSecret").Text = "secret1";
            // Single() also asserts that saving showed exactly one message box.
            string message = Ui.Click(settings, "btn_OK").Single();

            Assert.StartsWith("提示: ", message);
            Assert.Equal(new[] { "http://127.0.0.1:8080/", "key1", "secret1" }, new[] { SyncHelper.ApiEndpoint, SyncHelper.AppKey, SyncHelper.AppSecret });
            Assert.Equal("secret1", SavedSetting("AppSecret"));

            // Cancel must dispose the form, and reopening the form must load the saved key, which
            // shows the save outlives the form instance.
            Ui.Find<Button>(settings, "But_Cancel").PerformClick();
            Assert.True(settings.IsDisposed);
            Assert.Equal("key1", Ui.Find<TextBox>(Ui.Open<SettingsForm>(main, 0), "txt_AppKey").Text);
        }

        [Fact]
        public void SettingsWithAnEmptyFieldWarnsAndSavesNothing()
        {
            // A known value is set first so the test can tell whether the refused save changed it.
            SyncHelper.AppKey = "before";
            SettingsForm settings = Ui.Open<SettingsForm>(main, 0);
            Ui.Find<TextBox>(settings, "txt_Url").Text = "http://127.0.0.1:8080/";
            Ui.Find<TextBox>(settings, "txt_AppKey").Text = "changed";
            Ui.Find<TextBox>(settings, "txt_AppSecret").Text = "";

            Assert.StartsWith("警告: ", Ui.Click(settings, "btn_OK").Single());
            Assert.Equal("before", SyncHelper.AppKey);
            // The test uses NotEqual rather than comparing to a fixed value, because the file may
            // still hold whatever an earlier test saved.
            Assert.NotEqual("changed", SavedSetting("AppKey"));
        }

        [Fact]
        public void AboutShowsTheNoticeAndItsButtonClosesIt()
        {
            WarningForm about = Ui.Open<WarningForm>(main, 2);
            // Only checks that the notice mentions AppSecret, not its full wording.
            Assert.Contains("AppSecret", Ui.Find<TextBox>(about, "txtWarning").Text);
            Ui.Find<Button>(about, "OKButton").PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void SignIsTheMd5OfTheSecretParamsMethodTimestampVersionAndKey()
        {
            // The key goes in venderId and the secret in venderKey; the signed string is the
            // secret, params, method "m", timestamp "t", version "v", the key, and the secret
            // again.
            ApiClient client = new ApiClient();
            client.venderId = "key";
            client.venderKey = "secret";
            client.version = "v";
            // md5("secret{\"name\":\"张三\"}mtvkeysecret"), worked out with another tool.
            Assert.Equal("5920f04f3fdbf86e337a80aa0e20dc04", client.Sign("{\"name\":\"张三\"}", "m", "t"));
        }
    }
}
