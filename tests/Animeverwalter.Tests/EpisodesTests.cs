/*
 * Drives the series window (Animeepisodes) and the start window's latest-bookmark button through
 * their click handlers, checking what gets played, rated, copied and saved. Each episode is a
 * small shell script that writes its own file name into a "played" file in the work directory.
 * Played then waits for that file, reads it and deletes it, so each check sees only the most
 * recent start. Every test first calls Helper.WorkDir and Helper.Load, adds the series, and ends
 * with Helper.CloseAll.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Animeverwalter.Tests
{
    public class EpisodesTests
    {
        /// <summary>
        /// A series whose episodes are scripts that note their name in "played" when started, since
        /// Mono starts an executable file but opens no document.
        /// </summary>
        static string SeriesWithEpisodes(string dir)
        {
            // The series gets two top-level episodes and one in the Specials subfolder, which the
            // window's two views separate.
            string folder = Path.Combine(dir, "Naruto");
            Helper.Series("Naruto", folder);
            Directory.CreateDirectory(Path.Combine(folder, "Specials"));
            foreach (string episode in new[] { "Ep01.sh", "Ep02.sh", Path.Combine("Specials", "OVA1.sh") })
            {
                string file = Path.Combine(folder, episode);
                // For "Specials/OVA1.sh", GetFileName yields "OVA1.sh", so the played file holds
                // only the bare name, with no folder.
                File.WriteAllText(file, "#!/bin/sh\necho " + Path.GetFileName(episode) + " > \"" + Path.Combine(dir, "played") + "\"\n");
                // WaitForExit makes sure each script is executable before any window tries to
                // start it.
                Process.Start(new ProcessStartInfo("chmod", "+x \"" + file + "\"") { UseShellExecute = false }).WaitForExit();
            }
            return folder;
        }

        static string Played(string dir)
        {
            // Polls up to 50 times with a 100 ms pump, so about five seconds, while the started
            // script runs in its own process.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "played")); i++)
                Helper.Pump(100);
            // If the file never appears, ReadAllText throws and the test fails. Trim drops the
            // newline that echo adds.
            string played = File.ReadAllText(Path.Combine(dir, "played")).Trim();
            // Deleting the file makes the next call wait for a new write instead of reading this
            // one again.
            File.Delete(Path.Combine(dir, "played"));
            return played;
        }

        [Fact]
        public void Series_window_plays_the_marked_episode_and_moves_between_episodes()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            SeriesWithEpisodes(dir);
            using (Animeepisodes series = new Animeepisodes("Naruto"))
            {
                series.Show();
                ListBox episodes = Helper.Get<ListBox>(series, "listBox_episodes");
                // The main view lists subfolder files by their path relative to the series folder.
                Assert.Equal(new[] { "Ep01.sh", "Ep02.sh", Path.Combine("Specials", "OVA1.sh") }, episodes.Items.Cast<string>());
                Assert.Equal(0, episodes.SelectedIndex);
                // Previous on the first entry keeps the index at 0.
                Helper.Click(series, "button_previous");
                Assert.Equal(0, episodes.SelectedIndex);
                Helper.Click(series, "button_next");
                Helper.Click(series, "button_aktuell");
                Assert.Equal("Ep02.sh", Played(dir));
                // Starting from index 1, the first next goes to 2, the last of three entries. The
                // second next leaves it at 2.
                Helper.Click(series, "button_next");
                Helper.Click(series, "button_next");
                Assert.Equal(2, episodes.SelectedIndex);
                Helper.Click(series, "button_previous");
                Assert.Equal(1, episodes.SelectedIndex);
            }
            Helper.CloseAll();
        }

        [Fact]
        public void Clicking_a_star_writes_the_rating()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            SeriesWithEpisodes(dir);
            using (Animeepisodes series = new Animeepisodes("Naruto"))
            {
                series.Show();
                // Both clicks re-read the data file through Helper.Node, so they check the saved
                // value, not the window. The second click overwrites the first rating.
                Helper.Get<Button>(series, "button3").PerformClick();
                Assert.Equal("3", Helper.Node("Naruto")["Bewertung"].InnerText);
                Helper.Get<Button>(series, "button5").PerformClick();
                Assert.Equal("5", Helper.Node("Naruto")["Bewertung"].InnerText);
            }
            Helper.CloseAll();
        }

        [Fact]
        public void Specials_view_lists_plays_and_takes_dropped_files_in_the_specials_folder()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            string folder = SeriesWithEpisodes(dir);
            string dropped = Path.Combine(dir, "Ep03.mkv");
            File.WriteAllText(dropped, "neu");
            // A file-drop payload with one path, key state and position 0, and all effects
            // allowed.
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            using (Animeepisodes series = new Animeepisodes("Naruto"))
            {
                series.Show();
                ListBox episodes = Helper.Get<ListBox>(series, "listBox_episodes");
                // In the specials view, entries show without the "Specials" folder prefix.
                Helper.Click(series, "button_specials");
                Assert.Equal(new[] { "OVA1.sh" }, episodes.Items.Cast<string>());
                Helper.Click(series, "button_aktuell");
                Assert.Equal("OVA1.sh", Played(dir));

                // With the setting at "0", a drop copies nothing. With "1", it copies into the
                // folder of the active view, here Specials.
                dbLoader.draganddrop = "0";
                Helper.Call(series, "listBox_episodes_DragDrop", episodes, drop);
                Helper.Pump();
                Assert.False(File.Exists(Path.Combine(folder, "Specials", "Ep03.mkv")));
                dbLoader.draganddrop = "1";
                Helper.Call(series, "listBox_episodes_DragDrop", episodes, drop);
                Helper.Pump();
                Assert.Equal("neu", File.ReadAllText(Path.Combine(folder, "Specials", "Ep03.mkv")));

                // Switching back to the main view lists the three scripts plus the dropped file,
                // and the selection is back on Ep01.sh.
                Helper.Click(series, "button_specials");
                Assert.Equal(4, episodes.Items.Count);
                Helper.Click(series, "button_aktuell");
                Assert.Equal("Ep01.sh", Played(dir));

                // The copy window answers while it copies: closing it stops after the current file.
                string big = Path.Combine(dir, "Ep04.mkv"), small = Path.Combine(dir, "Ep05.mkv");
                // 20,000,000 bytes keeps the copy running long enough for the cancel click to
                // arrive while it is still busy. The target is now the main folder, because the
                // specials view was switched off.
                File.WriteAllBytes(big, new byte[20000000]);
                File.WriteAllText(small, "neu");
                Helper.Call(series, "listBox_episodes_DragDrop", episodes, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { big, small }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move));
                Helper.Click(Helper.Open<Kopiervorgang>(), "cancel");
                // Waits up to about five seconds for the first file to reach its full length.
                for (int i = 0; i < 50 && new FileInfo(Path.Combine(folder, "Ep04.mkv")).Length < 20000000; i++)
                    Helper.Pump(100);
                Helper.Pump();
                Assert.Equal(20000000, new FileInfo(Path.Combine(folder, "Ep04.mkv")).Length);
                Assert.False(File.Exists(Path.Combine(folder, "Ep05.mkv")));

                // A missing specials folder leaves an empty list, on which next and play do nothing.
                Directory.Delete(Path.Combine(folder, "Specials"), true);
                // Cleared so that Contains sees only a caption raised by this click.
                Helper.Captions.Clear();
                Helper.Click(series, "button_specials");
                Assert.Contains("Fehler", Helper.Captions);
                Assert.Empty(episodes.Items);
                // Neither click may throw on the empty list.
                Helper.Click(series, "button_next");
                Helper.Click(series, "button_aktuell");
            }
            Helper.CloseAll();
        }

        [Fact]
        public void Bookmark_is_saved_and_played_from_the_start_window()
        {
            string dir = Helper.WorkDir();
            Helper.Load();
            SeriesWithEpisodes(dir);
            using (Start start = new Start())
            {
                // With no bookmark, the timer answers the "Kein Lesezeichen" message while Pump
                // runs, and no series window opens.
                Helper.Click(start, "button_playlatest");
                Helper.Pump();
                Assert.Contains("Kein Lesezeichen", Helper.Captions);
                Assert.Null(Helper.Open<Animeepisodes>());

                using (Animeepisodes series = new Animeepisodes("Naruto"))
                {
                    series.Show();
                    Helper.Get<ListBox>(series, "listBox_episodes").SelectedIndex = 1;
                    Helper.Click(series, "button_lesezeichen");
                }
                // The bookmark stores the selected index under the series, and the series name
                // under Latest on the document element.
                Assert.Equal("1", Helper.Node("Naruto")["Lesezeichen"].InnerText);
                Assert.Equal("Naruto", Helper.Node("Naruto").OwnerDocument.DocumentElement["Latest"].InnerText);

                Helper.Click(start, "button_playlatest");
                Helper.Pump();
                // The button reopens the bookmarked series with the saved index selected.
                Animeepisodes latest = Helper.Open<Animeepisodes>();
                Assert.Equal(1, Helper.Get<ListBox>(latest, "listBox_episodes").SelectedIndex);
                Assert.StartsWith("Naruto", Helper.Get<Label>(latest, "label_name").Text);
            }
            Helper.CloseAll();
        }
    }
}
