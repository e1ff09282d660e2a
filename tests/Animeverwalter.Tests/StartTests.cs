/*
 * Covers start-up. A first launch in an empty folder creates the default data files, and the
 * automatic update check runs against the version reported by Helper.UpdateServer. When no server
 * is reachable a retry prompt appears. The About window and the exit button are covered too.
 * Building and disposing a dbLoader runs the load and the update check without opening any window.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Animeverwalter.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_creates_the_data_files_with_defaults_and_titles_the_window()
        {
            string dir = Helper.WorkDir();
            // The server reports "100", the same version as the 1.0.0 in the title, so no update
            // is offered.
            Helper.UpdateServer("100");
            // No Helper.Load here, so the Start constructor itself must create the files.
            using (Start start = new Start())
            {
                Assert.Equal("Animeverwalter v.1.0.0", start.Text);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "Animelist.xml"));
            // A new data file starts with one empty Latest element.
            Assert.Equal("Latest", doc.DocumentElement.FirstChild.Name);
            Assert.Equal("", doc.DocumentElement.FirstChild.InnerText);
            doc.Load(Path.Combine(dir, "Genrelist.xml"));
            // Nineteen default genres; index 10 pins their order.
            Assert.Equal(19, doc.SelectNodes("/Genrelist/Genre/Name").Count);
            Assert.Equal("Martial Arts", doc.SelectNodes("/Genrelist/Genre/Name")[10].InnerText);
            doc.Load(Path.Combine(dir, "Settings.xml"));
            // Defaults joined by "|": StarterDesign and SavePath empty, AlternateStartForm "0",
            // Specials "Specials", all others "1".
            Assert.Equal("1||0|1|1|1||Specials|1", string.Join("|", new[] { "ShowBackgroundImages", "StarterDesign", "AlternateStartForm", "AllowDragAndDrop", "AutoUpdate", "AutoGenrerateFiles", "SavePath", "Specials", "CreateSpecials" }.Select(n => doc.DocumentElement[n].InnerText)));
            Assert.True(Directory.Exists(Path.Combine(dir, "Resources", "Covers")));
            // The first launch shows exactly one message box, captioned "Hinweis".
            Assert.Equal(new[] { "Hinweis" }, Helper.Captions);
            Assert.Equal("Specials", dbLoader.specials);
        }

        [Fact]
        public void Automatic_update_check_tells_a_newer_version_from_the_same()
        {
            Helper.WorkDir();
            Helper.UpdateServer("101");
            // The instance is made only for its constructor's load and update check, then
            // disposed.
            new dbLoader().Dispose();
            Assert.True(dbLoader.needupdate);
            Assert.Contains("Neue Version verfügbar", Helper.Captions);

            // 1.2.34567 is newer, too, though its number is too big for a short.
            Helper.Captions.Clear();
            Helper.UpdateServer("1234567");
            new dbLoader().Dispose();
            Assert.Contains("Neue Version verfügbar", Helper.Captions);
            // The large number must not be mistaken for a failed connection.
            Assert.DoesNotContain("Verbindung konnte nicht hergestellt werden", Helper.Captions);

            Helper.Captions.Clear();
            Helper.UpdateServer("100");
            new dbLoader().Dispose();
            Assert.False(dbLoader.needupdate);
            Assert.DoesNotContain("Neue Version verfügbar", Helper.Captions);
        }

        [Fact]
        public void Update_check_without_a_server_offers_a_retry_and_no_check_when_switched_off()
        {
            Helper.WorkDir();
            Helper.Load();
            // The proxy on a closed port makes the check fail; answering Cancel to the retry
            // prompt ends it.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            Helper.Answer = DialogResult.Cancel;
            Helper.Captions.Clear();
            new dbLoader().Dispose();
            Assert.Contains("Verbindung konnte nicht hergestellt werden", Helper.Captions);

            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_settings);
            // With AutoUpdate "0" no check is made, so no connection error appears.
            doc.DocumentElement["AutoUpdate"].InnerText = "0";
            doc.Save(dbLoader.path_settings);
            Helper.Captions.Clear();
            new dbLoader().Dispose();
            Assert.DoesNotContain("Verbindung konnte nicht hergestellt werden", Helper.Captions);
        }

        [Fact]
        public void About_shows_name_and_version()
        {
            Helper.WorkDir();
            Helper.Load();
            using (Hilfe.About about = new Hilfe.About())
            {
                Assert.Equal("Animeverwalter", Helper.Get<Label>(about, "label_name").Text);
                // The version label carries the same 1.0.0 as the start window title.
                Assert.Equal("Version 1.0.0", Helper.Get<Label>(about, "label_version").Text);
            }
        }

        [Fact]
        public void Schliessen_ends_the_program()
        {
            Helper.WorkDir();
            Helper.Load();
            bool closed = false;
            // Application.Exit closes every form and posts a quit message, which the Pump below takes
            // off the queue so that later tests' dialogs stay open.
            Thread thread = new Thread(() =>
            {
                // Answering is called on the new thread before any form is created there.
                Helper.Answering();
                Start start = new Start();
                start.Show();
                Helper.Click(start, "button_exit");
                // The start window counts as closed whether it was disposed or only hidden.
                closed = start.IsDisposed || !start.Visible;
            });
            // Windows Forms windows need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Helper.Pump();
            Assert.True(closed);
        }
    }
}
