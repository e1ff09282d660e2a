/*
 * Checks the list export window's text and HTML output and the genre window's add and delete
 * actions, reading results back from the files written. The export fixture holds two series with
 * one and two episode files, each with a cover whose bytes differ from the other's. Genre tests
 * compare against the genre file, which starts with 19 entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Animeverwalter.Tests
{
    public class ExportGenreTests
    {
        static AnimelistExport ExportOfTwoSeries(string dir)
        {
            string cover = Path.Combine(dir, "Resources", "Covers", "naruto.png");
            // Naruto's cover is a copy of nocover.png and Monster's a copy of Stern.png, so the
            // exported bytes show which cover went to which numbered file.
            File.Copy(Path.Combine(dir, "Resources", "nocover.png"), cover);
            File.Copy(Path.Combine(dir, "Resources", "Stern.png"), Path.Combine(dir, "Resources", "Covers", "monster.png"));
            Helper.Series("Naruto", Path.Combine(dir, "Naruto"), cover);
            Helper.Series("Monster", Path.Combine(dir, "Monster"), Path.Combine(dir, "Resources", "Covers", "monster.png"));
            File.WriteAllText(Path.Combine(dir, "Naruto", "Ep01.mkv"), "");
            File.WriteAllText(Path.Combine(dir, "Monster", "Ep01.mkv"), "");
            File.WriteAllText(Path.Combine(dir, "Monster", "Ep02.mkv"), "");
            AnimelistExport export = new AnimelistExport();
            export.Show();
            // Select-all makes the export include both series.
            Helper.Get<CheckBox>(export, "checkBox_selectall").Checked = true;
            Directory.CreateDirectory(Path.Combine(dir, "Export"));
            return export;
        }

        [Fact]
        public void Text_export_writes_a_line_a_series_and_the_counts()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            using (AnimelistExport export = ExportOfTwoSeries(dir))
                Helper.Call(export, "exportAsTxt", Path.Combine(dir, "Export"));
            // The export is read as UTF-16 (Encoding.Unicode).
            string[] lines = File.ReadAllLines(Path.Combine(dir, "Export", "Animeliste.txt"), Encoding.Unicode);
            // One line per series, in the order they were added, then a separator and the totals:
            // 2 series and 1 + 2 = 3 episodes.
            Assert.Equal(new[] {
                "Name: Naruto [Naruto Original]; Art: Anime; Genres: Action; Kurzbeschreibung: Info Naruto; Producer: Prod; Publisher: Pub; Erscheinungsjahr: 2002",
                "Name: Monster [Monster Original]; Art: Anime; Genres: Action; Kurzbeschreibung: Info Monster; Producer: Prod; Publisher: Pub; Erscheinungsjahr: 2002",
                "-----------",
                "Anzahl der Serien: 2 # Gesamtanzahl der Episoden: 3" }, lines);
        }

        [Fact]
        public void Html_export_writes_the_page_with_copied_covers()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            string page = Path.Combine(dir, "Export", "Animelist");
            using (AnimelistExport export = ExportOfTwoSeries(dir))
            {
                Helper.Get<RadioButton>(export, "radioButton_export_html").Checked = true;
                // Without names each cover still gets a file of its own.
                Helper.Get<CheckBox>(export, "checkBox_export_name").Checked = false;
                Helper.Call(export, "exportAsHtml", Path.Combine(dir, "Export"));
                // Covers are numbered by the series' position, so the second series, Monster, gets
                // 2.png.
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "Resources", "Covers", "monster.png")), File.ReadAllBytes(Path.Combine(page, "Resources", "Covers", "2.png")));
                Helper.Get<CheckBox>(export, "checkBox_export_name").Checked = true;
                Helper.Call(export, "exportAsHtml", Path.Combine(dir, "Export"));
            }
            string html = File.ReadAllText(Path.Combine(page, "Animeliste.html"), Encoding.Unicode);
            // The page title is built from the current user name.
            Assert.Contains("<title>" + Environment.UserName + "'s Serienliste</title>", html);
            Assert.Contains("<img src='Resources/Covers/1.png'", html);
            Assert.Contains("<img src='Resources/Covers/2.png'", html);
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "Resources", "nocover.png")), File.ReadAllBytes(Path.Combine(page, "Resources", "Covers", "1.png")));
            Assert.True(File.Exists(Path.Combine(page, "Resources", "Export", "bg.png")));
            Assert.Contains("<h3>Monster [Monster Original]</h3><br>", html);
            Assert.Contains("Art: Anime<br>", html);
            Assert.Contains("Anzahl der Serien: 2 # Gesamtanzahl der Episoden: 3", html);
        }

        static string[] GenreFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_genre);
            // Reads the file fresh, so it returns the genre names as saved, in document order.
            return doc.SelectNodes("/Genrelist/Genre/Name").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void Adding_a_genre_through_the_popup_appends_it()
        {
            Helper.WorkDir();
            Helper.Load();
            Datei.Genre genres = new Datei.Genre();
            genres.Show();
            Helper.Click(genres, "button_addgenre");
            // The add button closes the genre window and opens a Popup for the new name.
            Assert.True(genres.IsDisposed);
            Popup popup = Helper.Open<Popup>();
            Helper.Set(popup, "textBox_insert", "Mecha");
            Helper.Click(popup, "button_fertig");
            Assert.Equal("Mecha", GenreFile().Last());
            // The 19 starting genres plus Mecha.
            Assert.Equal(20, GenreFile().Length);
            // After the popup, a new genre window is open and lists the added genre.
            Assert.Contains("Mecha", Helper.Open<Datei.Genre>().listBox_genres.Items.Cast<string>());
            Helper.CloseAll();
        }

        [Fact]
        public void Deleting_the_marked_genre_and_all_genres_rewrites_the_list()
        {
            Helper.WorkDir();
            Helper.Load();
            using (Datei.Genre genres = new Datei.Genre())
            using (Datei.Genre other = new Datei.Genre())
            {
                genres.Show();
                other.Show();
                // Deleting with nothing selected shows the "Fehlerhafte Auswahl" message and
                // leaves the file unchanged.
                Helper.Click(genres, "button_deletegenre");
                Assert.Contains("Fehlerhafte Auswahl", Helper.Captions);
                Assert.Equal(19, GenreFile().Length);

                genres.listBox_genres.SelectedItem = "Drama";
                Helper.Click(genres, "button_deletegenre");
                Assert.DoesNotContain("Drama", GenreFile());
                Assert.Equal(18, genres.listBox_genres.Items.Count);
                // A window opened before still lists it; deleting it there reads the list again.
                other.listBox_genres.SelectedItem = "Drama";
                Helper.Click(other, "button_deletegenre");
                Assert.Equal(18, other.listBox_genres.Items.Count);

                // The same through the list's context menu.
                genres.listBox_genres.SelectedItem = "Horror";
                // The context menu's second item runs the same delete as the button.
                genres.listBox_genres.ContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(17, GenreFile().Length);
                Assert.DoesNotContain("Horror", GenreFile());

                // The dialog timer answers the confirmation. No leaves all 17 genres, Yes empties
                // both the file and the list.
                Helper.Answer = DialogResult.No;
                Helper.Click(genres, "button_deleteall");
                Assert.Equal(17, GenreFile().Length);
                Helper.Answer = DialogResult.Yes;
                Helper.Click(genres, "button_deleteall");
                Assert.Empty(GenreFile());
                Assert.Empty(genres.listBox_genres.Items);
            }
        }
    }
}
