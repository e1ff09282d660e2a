/*
 * Checks the settings window and the text popup. Values changed in the window must reach both
 * Settings.xml and dbLoader's static fields. The save path is typed through a popup answered by
 * Helper.Respond, and a manual update check runs against Helper.UpdateServer. Cancelling a popup
 * must close only that popup.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Animeverwalter.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Saving_the_settings_writes_every_value_and_the_program_follows()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            string design = Path.Combine(dir, "design.jpg");
            File.Copy(Path.Combine(dir, "Resources", "Animeverwalter.jpg"), design);
            Optionen.Einstellungen settings = new Optionen.Einstellungen();
            settings.Show();
            Assert.True(Helper.Get<CheckBox>(settings, "checkBox_draganddrop").Checked);
            Assert.False(Helper.Get<CheckBox>(settings, "checkBox_altstart").Checked);
            // Each box is flipped with ^= true, so the expected values below are the inverse of
            // the loaded ones; the two asserts above pin two of the starting values.
            foreach (string box in new[] { "checkBox_backgroundimages", "checkBox_altstart", "checkBox_draganddrop", "checkBox_autoupdate", "checkBox_autogenerate", "checkBox_createspecials" })
                Helper.Get<CheckBox>(settings, box).Checked ^= true;
            Helper.Set(settings, "textBox_specials", "OVAs");
            Helper.Set(settings, "textBox_design", design);
            Helper.Click(settings, "button_save");

            // SavePath stays empty because no path was chosen in this test.
            Assert.Equal(new[] { "0", design, "1", "0", "0", "0", "", "OVAs", "0" }, new[] { "ShowBackgroundImages", "StarterDesign", "AlternateStartForm", "AllowDragAndDrop", "AutoUpdate", "AutoGenrerateFiles", "SavePath", "Specials", "CreateSpecials" }.Select(Helper.Setting));
            // The same save must update dbLoader's static fields without a reload.
            Assert.Equal(new[] { "0", design, "1", "0", "0", "OVAs", "0" }, new[] { dbLoader.addanimepic, dbLoader.starterdesign, dbLoader.altstart, dbLoader.draganddrop, dbLoader.autoupdate, dbLoader.specials, dbLoader.createspecials });
            Assert.True(settings.IsDisposed);

            // The next start checks for no update and shows the chosen background.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            Helper.Captions.Clear();
            using (Start start = new Start())
                Assert.NotNull(start.BackgroundImage);
            Assert.DoesNotContain("Verbindung konnte nicht hergestellt werden", Helper.Captions);

            // A background image that is gone leaves the plain window.
            File.Delete(design);
            using (Start start = new Start())
                Assert.Null(start.BackgroundImage);
        }

        [Fact]
        public void Save_path_popup_writes_the_save_path()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            string path = Path.Combine(dir, "Serien");
            // Helper.Respond gets the popup when it opens; here it types the path and clicks the
            // finish button.
            Helper.Respond = popup =>
            {
                Helper.Set(popup, "textBox_insert", path);
                Helper.Click(popup, "button_fertig");
            };
            using (Optionen.Einstellungen settings = new Optionen.Einstellungen())
            {
                settings.Show();
                Helper.Click(settings, "button_savepath");
                // The label shows the new path at once; the file and the static field are checked
                // after the window is disposed.
                Assert.Equal(path, Helper.Get<Label>(settings, "label_savepath").Text);
            }
            Assert.Equal(path, Helper.Setting("SavePath"));
            Assert.Equal(path, dbLoader.savepath);
        }

        [Fact]
        public void Check_by_hand_finds_a_newer_version()
        {
            Helper.WorkDir();
            Helper.Load();
            using (Optionen.Einstellungen settings = new Optionen.Einstellungen())
            {
                settings.Show();
                // The local server reports the program's own version at first, so the label says
                // there is no new version.
                Assert.Contains("keine neue Version", Helper.Get<Label>(settings, "label_update").Text);
                Helper.UpdateServer("101");
                // Answering No to the update offer keeps the updater from running, which the
                // missing Updater.log confirms.
                Helper.Answer = DialogResult.No;
                Helper.Click(settings, "button_update");
                Assert.True(dbLoader.needupdate);
                Assert.Contains("Neue Version verfügbar", Helper.Captions);
                Assert.Contains("eine neue Version ist verfügbar", Helper.Get<Label>(settings, "label_update").Text);
                Assert.False(File.Exists("Updater.log"));
            }
        }

        [Fact]
        public void Popup_Abbrechen_closes_only_the_popup()
        {
            Helper.WorkDir();
            Helper.Load();
            using (Datei.Genre genres = new Datei.Genre())
            {
                genres.Show();
                // The popup opens over the genre window; its exit button must dispose only the
                // popup and show a "Hinweis" message.
                Popup popup = new Popup("Save");
                popup.Show();
                Helper.Captions.Clear();
                Helper.Click(popup, "button_exit");
                Helper.Pump();
                Assert.True(popup.IsDisposed);
                Assert.False(genres.IsDisposed);
                Assert.Contains("Hinweis", Helper.Captions);
            }
        }
    }
}
