/*
 * Drives the series windows end to end through their controls. Each test gets a fresh folder from
 * Helper.WorkDir and loads the data with Helper.Load. It then fills controls and clicks buttons by
 * control name. Finally it reads the resulting XML entry back with Helper.Node or looks up open
 * forms with Helper.Open. Message boxes are checked through the captions gathered in
 * Helper.Captions, and Helper.Pump is called after clicks that raise a message box or close a form
 * so queued window messages run before the asserts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Animeverwalter.Tests
{
    public class SeriesTests
    {
        [Fact]
        public void AddAnime_appends_every_field_in_its_place_and_creates_the_folders()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            string cover = Path.Combine(dir, "bild.png");
            // The cover is a copy of the bundled placeholder, so the save has a real file to copy
            // into Resources/Covers under its own name, bild.png.
            File.Copy(Path.Combine(dir, "Resources", "nocover.png"), cover);
            AddAnime add = new AddAnime();
            add.Show();
            Helper.Set(add, "textBox_name", "Naruto");
            Helper.Set(add, "textBox_original", "ナルト");
            Helper.Get<ComboBox>(add, "comboBox_typ").SelectedItem = "Serie";
            CheckedListBox genres = Helper.Get<CheckedListBox>(add, "checkedListBox_genre");
            genres.SetItemChecked(genres.Items.IndexOf("Action"), true);
            genres.SetItemChecked(genres.Items.IndexOf("Comedy"), true);
            Helper.Set(add, "textBox_info", "Ein Ninja");
            Helper.Set(add, "textBox_producer", "Pierrot");
            Helper.Set(add, "textBox_publisher", "Viz");
            Helper.Set(add, "textBox_year", "2002");
            Helper.Set(add, "textBox_cover", cover);
            // The folder is typed without a trailing separator; the stored Pfad gets one appended,
            // as the expected value below shows.
            Helper.Set(add, "textBox_pfad", Path.Combine(dir, "Serien", "Naruto"));
            Helper.Click(add, "button_save");

            XmlElement node = Helper.Node("Naruto");
            // Expected Pfad, for example ...\Serien\Naruto\ on Windows, always ending in the
            // directory separator.
            string folder = Path.Combine(dir, "Serien", "Naruto") + Path.DirectorySeparatorChar;
            string copy = Path.Combine(dir, "Resources", "Covers", "bild.png");
            // The element order is asserted as well, so the save must write exactly these twelve
            // children in this order.
            Assert.Equal(new[] { "Name", "Originalname", "Typ", "Genre", "Info", "Cover", "Pfad", "Producer", "Publisher", "Bewertung", "Jahr", "Lesezeichen" },
                node.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            // Checked genres are joined with ", " in list order. Cover holds the copied path, not
            // the source file. Rating starts at "0" and the bookmark is empty.
            Assert.Equal(new[] { "Naruto", "ナルト", "Serie", "Action, Comedy", "Ein Ninja", copy, folder, "Pierrot", "Viz", "0", "2002", "" },
                node.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText));
            Assert.True(File.Exists(copy));
            // A Specials subfolder is created inside the series folder here; the next test turns
            // this off with createspecials "0".
            Assert.True(Directory.Exists(folder + "Specials"));
            // A successful save closes and disposes the form.
            Assert.True(add.IsDisposed);
        }

        [Fact]
        public void AddAnime_without_a_folder_uses_the_save_path_and_refuses_an_empty_name()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            // The static dbLoader fields are set directly, so the save path and the specials
            // switch apply without going through the settings window.
            dbLoader.savepath = Path.Combine(dir, "Ablage");
            dbLoader.createspecials = "0";
            using (AddAnime add = new AddAnime())
            {
                add.Show();
                // With an empty name the save is refused with a "Fehlende Eingabe" message box,
                // and no Anime element reaches the data file.
                Helper.Click(add, "button_save");
                Helper.Pump();
                Assert.Contains("Fehlende Eingabe", Helper.Captions);
                Assert.DoesNotContain("<Anime>", File.ReadAllText(dbLoader.path_data));

                // The same form instance is reused after the refusal and now saves.
                Helper.Set(add, "textBox_name", "Monster");
                Helper.Click(add, "button_save");
            }
            // With no folder typed, Pfad becomes savepath + name + separator.
            Assert.Equal(Path.Combine(dir, "Ablage", "Monster") + Path.DirectorySeparatorChar, Helper.Node("Monster")["Pfad"].InnerText);
            // No cover chosen leaves Cover empty instead of copying anything.
            Assert.Equal("", Helper.Node("Monster")["Cover"].InnerText);
            // With createspecials "0" no Specials folder is made.
            Assert.False(Directory.Exists(Path.Combine(dir, "Ablage", "Monster", "Specials")));
        }

        [Fact]
        public void Anime_edits_the_fields_and_keeps_rating_and_bookmark()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            // Helper.Series adds an entry whose values, as the asserts show, include "<name>
            // Original" and the genre Action.
            Helper.Series("Naruto", Path.Combine(dir, "Naruto"));
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            // Rating and bookmark are set in the file by hand so the test can check that the edit
            // save carries over non-default values.
            doc.SelectSingleNode("//Anime/Bewertung").InnerText = "4";
            doc.SelectSingleNode("//Anime/Lesezeichen").InnerText = "2";
            doc.Save(dbLoader.path_data);

            // The edit window is built from the series name and fills its controls from that
            // entry.
            Anime edit = new Anime("Naruto");
            edit.Show();
            Assert.Equal("Naruto Original", Helper.Get<TextBox>(edit, "textBox_original").Text);
            Assert.Equal(new[] { "Action" }, Helper.Get<CheckedListBox>(edit, "checkedListBox_genre").CheckedItems.Cast<string>());
            Helper.Set(edit, "textBox_name", "Naruto Shippuden");
            Helper.Set(edit, "textBox_year", "2007");
            Helper.Get<ComboBox>(edit, "comboBox_typ").SelectedItem = "Film";
            Helper.Click(edit, "button_save");

            XmlElement node = Helper.Node("Naruto Shippuden");
            Assert.Equal("2007", node["Jahr"].InnerText);
            Assert.Equal("Film", node["Typ"].InnerText);
            Assert.Equal("Action", node["Genre"].InnerText);
            Assert.Equal("4", node["Bewertung"].InnerText);
            Assert.Equal("2", node["Lesezeichen"].InnerText);
            // Pfad is left as it was, since the folder was not changed.
            Assert.Equal(Path.Combine(dir, "Naruto") + Path.DirectorySeparatorChar, node["Pfad"].InnerText);
            // After the rename the old name no longer matches an entry, and the constructor then
            // throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => new Anime("Naruto"));
        }

        [Fact]
        public void Animeliste_lists_every_series_edits_and_deletes_the_chosen_one()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            foreach (string name in new[] { "Naruto", "Monster", "Bleach" })
                Helper.Series(name, Path.Combine(dir, name));
            Datei.Animeliste list = new Datei.Animeliste();
            list.Show();
            ListBox names = Helper.Get<ListBox>(list, "listBox1");
            // The list box shows the names sorted, not in the order they were added.
            Assert.Equal(new[] { "Bleach", "Monster", "Naruto" }, names.Items.Cast<string>());

            // With nothing selected, edit and delete both show "Fehlerhafte Auswahl"; captions are
            // cleared in between so each check sees only its own click.
            Helper.Click(list, "tool_edit");
            Helper.Pump();
            Assert.Contains("Fehlerhafte Auswahl", Helper.Captions);
            Helper.Captions.Clear();
            Helper.Click(list, "tool_deleteseries");
            Assert.Contains("Fehlerhafte Auswahl", Helper.Captions);
            // The refused delete left all three entries.
            Assert.Equal(3, names.Items.Count);

            names.SelectedItem = "Monster";
            Helper.Click(list, "tool_edit");
            // Editing opens an Anime window for the selected series.
            Assert.Equal("Monster", Helper.Get<TextBox>(Helper.Open<Anime>(), "textBox_name").Text);

            // Deleting removes the entry from both the list box and the data file, and leaves the
            // others in place.
            Helper.Click(list, "tool_deleteseries");
            Assert.Equal(new[] { "Bleach", "Naruto" }, names.Items.Cast<string>());
            Assert.Null(Helper.Node("Monster"));
            Assert.NotNull(Helper.Node("Naruto"));

            Helper.Click(list, "tool_series_export");
            Assert.NotNull(Helper.Open<AnimelistExport>());
            // Closes the windows opened by the menu so they don't reach later tests.
            Helper.CloseAll();
        }

        [Fact]
        public void Backup_then_restore_brings_back_the_files()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            Helper.Series("Naruto", Path.Combine(dir, "Naruto"));
            string[] files = { dbLoader.path_data, dbLoader.path_genre, dbLoader.path_settings };
            // The file contents before the backup, kept for comparison after the restore.
            string[] saved = files.Select(File.ReadAllText).ToArray();
            using (Datei.Animeliste list = new Datei.Animeliste())
            {
                Helper.Click(list, "tool_backup");
                // All three files are overwritten with text that isn't XML.
                foreach (string file in files)
                    File.WriteAllText(file, "kaputt");
                // Restoring the series brings back only the data file; the genre file stays
                // broken.
                Helper.Click(list, "tool_recoverseries");
                Assert.Equal(saved[0], File.ReadAllText(files[0]));
                Assert.Equal("kaputt", File.ReadAllText(files[1]));
                // The full restore brings back all three files.
                Helper.Click(list, "tool_recoverbackup");
            }
            Assert.Equal(saved, files.Select(File.ReadAllText));
        }

        [Fact]
        public void Animebrowser_search_narrows_the_list_and_opens_the_series()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            foreach (string name in new[] { "Naruto", "Monster", "Narutaru" })
                Helper.Series(name, Path.Combine(dir, name));
            // One empty episode file in Monster's folder, which the episode list must show.
            File.WriteAllText(Path.Combine(dir, "Monster", "Ep01.mkv"), "");
            Animebrowser browser = new Animebrowser();
            browser.Show();
            ListBox names = Helper.Get<ListBox>(browser, "listBox_animes");
            Assert.Equal(3, names.Items.Count);
            // dbLoader.form_browser holds the browser's window handle as an int.
            Assert.Equal(browser.Handle.ToInt32(), dbLoader.form_browser);
            // Search matches a substring regardless of case, and the results stay sorted.
            Helper.Set(browser, "textBox_search", "NARU");
            Assert.Equal(new[] { "Narutaru", "Naruto" }, names.Items.Cast<string>());
            // "mon" leaves only Monster, at index 0.
            Helper.Set(browser, "textBox_search", "mon");
            names.SelectedIndex = 0;
            Helper.Click(browser, "button_open");
            Helper.Pump();

            Animeepisodes series = Helper.Open<Animeepisodes>();
            Assert.Equal("Monster Original", Helper.Get<Label>(series, "label_original").Text);
            Assert.Equal(new[] { "Ep01.mkv" }, Helper.Get<ListBox>(series, "listBox_episodes").Items.Cast<string>());
            // Opening a series disposes the browser.
            Assert.True(browser.IsDisposed);

            // Closing the series window opens the browser again; with one open it is brought forward.
            series.Close();
            Helper.Pump();
            Animebrowser again = Helper.Open<Animebrowser>();
            Assert.NotNull(again);
            Animeepisodes second = new Animeepisodes("Naruto");
            second.Show();
            Helper.Pump();
            second.Close();
            Helper.Pump();
            // Closing the second series window while a browser is already open must not add
            // another one.
            Assert.Single(Application.OpenForms.OfType<Animebrowser>());
            Helper.CloseAll();
        }
    }
}
