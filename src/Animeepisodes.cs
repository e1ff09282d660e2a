/*
 * Shows one series from the XML data file at dbLoader.path_data, finding its Anime node by the
 * Name element. On Load, loadXml fills the labels, cover and rating stars from the node's children
 * by position, then loadEpisodes lists every file in the stored folder. The buttons step through
 * that list, open the selected file, store its index as a bookmark, switch between the series
 * folder and its specials subfolder, or write a 1 to 5 star rating back to the file. The field
 * savepath always holds the folder listed last, so playing and dropping files act on whichever
 * folder is shown. Closing the form opens the browser form or brings an existing one forward.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Animeverwalter
{
    public partial class Animeepisodes : Form
    {
        /// <summary>
        /// Value of the Name element that every XPath query in this form matches; set once by the
        /// constructor.
        /// </summary>
        private string name;
        /// <summary>
        /// Set on each selection change to savepath followed by the selected index, e.g.
        /// "D:\Serie\" and index 3 give "D:\Serie\3".
        /// </summary>
        private string episode;
        /// <summary>
        /// Rating as text, read from child 9 or set by writeRating; showRating only draws the
        /// values "0" to "5".
        /// </summary>
        private string rating;
        private string savepath;
        /// <summary>
        /// Text of the series node's last child, read by loadXml; loadEpisodes uses it as the
        /// starting list index for either folder.
        /// </summary>
        private string lesezeichen;
        /// <summary>
        /// True while the specials folder is listed; button_specials_Click flips it and the button
        /// caption together.
        /// </summary>
        private bool show;
        /// <summary>
        /// Star count from the clicked star button, persisted by writeRating.
        /// </summary>
        private int r;
        /// <summary>
        /// Full paths from the last listing; the next button uses its length as the upper bound.
        /// </summary>
        private string[] files;
        private string[] epi;
        private string[] epi2;

        /// <summary>
        /// Browser form created on closing when none is open.
        /// </summary>
        private Animebrowser a;


        /// <summary>
        /// Only stores the name; the data file is read later in Load, so the name must match a Name
        /// element by then.
        /// </summary>
        public Animeepisodes(string pName)
        {
            InitializeComponent();
            name = pName;
        }

        /// <summary>
        /// Builds an XPath string literal for any text. "Kai" gives 'Kai', "O'Neil" gives "O'Neil"
        /// in double quotes, and a'b"c, which holds both quote kinds, gives concat('a', "'",
        /// 'b"c'), because XPath literals have no escape character. Null is treated as empty.
        /// </summary>
        internal static string xpathLiteral(string value)
        {
            if (value == null)
                value = "";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        private void Animeepisodes_Load(object sender, EventArgs e)
        {
            show = false;
            // Drops are enabled only when the setting is exactly "1"; the DragDrop handler checks
            // the same setting again.
            if (dbLoader.draganddrop == "1")
                listBox_episodes.AllowDrop = true;
            else
                listBox_episodes.AllowDrop = false;
            loadXml();
            // The title shows the series folder, as loadXml has set savepath through loadEpisodes.
            this.Text = savepath;
            
        }

        private void listBox_episodes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            play();
        }

        private void listBox_episodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                episode = savepath + listBox_episodes.SelectedIndex.ToString();
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("Keine Serie ausgewählt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void button_lesezeichen_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNode root = doc.DocumentElement;
            // SelectSingleNode returns null when no Anime has this Name, and the next line then
            // throws.
            XmlNode node = root.SelectSingleNode("/Animelist/Anime[Name=" + xpathLiteral(name) + "]");
            // The bookmark is stored in the node's last child as a list index; with nothing
            // selected SelectedIndex is -1 and "-1" is written.
            node.LastChild.InnerText = listBox_episodes.SelectedIndex.ToString();
            // The document element's first child receives the series name on every bookmark save.
            root.FirstChild.InnerText = name;
            doc.Save(dbLoader.path_data);
        }


        private void button_specials_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNode root = doc.DocumentElement;
            // Relative query from the document element, matching the same Anime children as the
            // absolute queries elsewhere in this form.
            XmlNode node = root.SelectSingleNode("Anime[Name=" + xpathLiteral(name) + "]");
            string specials = "";
            if (show == false)
            {
                button_specials.Text = "Episoden anzeigen";
                // Child 6 holds the series folder, and the specials subfolder name from dbLoader
                // is added to it with a trailing directory separator. If the stored folder is
                // "D:\\Serie\\" and specials is "Specials", the listing shows "D:\\Serie\\Specials\\".
                specials = node.ChildNodes[6].InnerText + dbLoader.specials + Path.DirectorySeparatorChar;
                show = true;
            }
            else
            {
                button_specials.Text = "OVAs und Specials anzeigen";
                specials = node.ChildNodes[6].InnerText;
                show = false;
            }
            // loadEpisodes also moves savepath to this folder and reapplies the bookmark index. If
            // the bookmark is 12 but the specials folder holds 3 files, setting the index throws
            // and the inner catch shows the specials message.
            loadEpisodes(specials);
        }

        private void button_previous_Click(object sender, EventArgs e)
        {
            // Stops at the first entry; with no selection (-1) nothing moves either.
            if (listBox_episodes.SelectedIndex > 0)
            {
                listBox_episodes.SelectedIndex -= 1;
            }
        }

        private void button_aktuell_Click(object sender, EventArgs e)
        {
            play();
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            // files.Length equals the item count after a successful listing, so this stops at the
            // last entry.
            if (listBox_episodes.SelectedIndex < files.Length - 1)
            {
                listBox_episodes.SelectedIndex += 1;
            }
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            // Opens the edit form without waiting; this form does not reload the series
            // afterwards.
            Anime a = new Anime(name);
            a.Show();
        }

        private void button_back_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_MouseHover(object sender, EventArgs e)
        {
            // Star images are loaded by a relative path, resolved against the current working
            // directory. Hovering star N lights stars 1 to N; leaving any star restores the saved
            // rating through showRating.
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            showRating();
        }

        private void button2_MouseHover(object sender, EventArgs e)
        {
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            showRating();
        }

        private void button3_MouseHover(object sender, EventArgs e)
        {
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
        }

        private void button3_MouseLeave(object sender, EventArgs e)
        {
            showRating();
        }

        private void button4_MouseHover(object sender, EventArgs e)
        {
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
        }

        private void button4_MouseLeave(object sender, EventArgs e)
        {
            showRating();
        }

        private void button5_MouseHover(object sender, EventArgs e)
        {
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
            button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_hover.png");
        }

        private void button5_MouseLeave(object sender, EventArgs e)
        {
            showRating();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each click handler lights the stars up to its own, then writeRating saves and
            // redraws all five. After hovering star 5 and clicking star 2, stars 3 to 5 still show
            // the hover image until showRating resets them.
            r = 1;
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            writeRating();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            r = 2;
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            writeRating();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            r = 3;
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            writeRating();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            r = 4;
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            writeRating();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            r = 5;
            button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            writeRating();
        }

        private void writeRating()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNode node = doc.SelectSingleNode("/Animelist/Anime[Name=" + xpathLiteral(name) + "]");
            // Child 9 holds the rating by position, as in loadXml.
            node.ChildNodes[9].InnerText = r.ToString();
            doc.Save(dbLoader.path_data);
            rating = r.ToString();
            showRating();
        }

        private void loadXml()
        {
            // Children are read by position, not by element name: 0 name, 1 original name, 2
            // second name, 3 genre, 4 info, 5 cover path, 6 folder, 7 producer, 8 publisher, 9
            // rating, 10 year, last bookmark.
            string name_2;
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNode root = doc.DocumentElement;
            XmlNode anime = root.SelectSingleNode("/Animelist/Anime[Name=" + xpathLiteral(name) + "]");
            string bild;
            // A non-empty second name is shown in brackets under the name, e.g. "Naruto" and
            // "NARUTO" give "Naruto\n[NARUTO]".
            if(anime.ChildNodes[2].InnerText != "")
                name_2 = "[" + anime.ChildNodes[2].InnerText + "]";
            else
                name_2 = "";
            label1.Text = "Bewertung";
            label_name.Text = anime.ChildNodes[0].InnerText + "\n" + name_2;
            label_original.Text = anime.ChildNodes[1].InnerText;
            label_genre.Text = anime.ChildNodes[3].InnerText;
            textBox_info.Text = anime.ChildNodes[4].InnerText;
            savepath = anime.ChildNodes[6].InnerText;
            label_producer.Text = anime.ChildNodes[7].InnerText;
            label_publisher.Text = anime.ChildNodes[8].InnerText;
            rating = anime.ChildNodes[9].InnerText;
            label_year.Text = anime.ChildNodes[10].InnerText;
            // The bookmark must be read before loadEpisodes runs, as that method applies it.
            lesezeichen = anime.LastChild.InnerText;
            // An empty cover path falls back to the placeholder image from dbLoader, so
            // the cover is always read from a path.
            if(anime.ChildNodes[5].InnerText  != "")
            {
                bild = anime.ChildNodes[5].InnerText;
            }
            else
            {
                bild = dbLoader.noimage;
            }
            // Read from a copy in memory, so the cover file is not kept open while it is shown.
            pictureBox1_cover.BackgroundImage = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(bild)));
            pictureBox1_cover.BackgroundImageLayout =
            ImageLayout.Tile;
            showRating();
            // Listing comes last, since it needs savepath and lesezeichen set above.
            loadEpisodes(savepath);
        }

        private void showRating()
        {
            if (rating == "0")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
            }
            else if (rating == "1")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
            }
            else if (rating == "2")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
            }
            else if (rating == "3")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
            }
            else if (rating == "4")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern.png");
            }
            else if (rating == "5")
            {
                button1.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button2.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button3.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button4.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
                button5.BackgroundImage = System.Drawing.Image.FromFile(@"Resources/Stern_a.png");
            }
            else{rating = "0";}   
        }

        /// <summary>
        /// Lists every file under the folder, subfolders included. The field savepath follows the
        /// listed folder, so play() and a drop use the specials folder while specials are shown.
        /// </summary>
        private void loadEpisodes(string savepath)
        {
            // The field is set before listing, so it follows the requested folder even when
            // listing fails.
            this.savepath = savepath;
            try
            {
                listBox_episodes.Items.Clear();
                // Subfolders are included, so the specials subfolder's files also appear in the
                // main folder's list.
                files = Directory.GetFiles(savepath, "*", SearchOption.AllDirectories);
                if (files.Length < 1)
                {
                    // The button the user picks is ignored; the list stays empty.
                    MessageBox.Show("Es existieren keine Dateien in diesem Ordner", "Fehlende Dateien", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                }
                else
                {
                    try
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            // The folder prefix is stripped to get a relative entry, e.g.
                            // "D:\Serie\Specials\OVA.mkv" with "D:\Serie\" becomes
                            // "Specials\OVA.mkv". The list box sorts its items, so list indexes
                            // follow alphabetical order, not the order in files.
                            string datei = files[i].Replace(savepath, "");
                            listBox_episodes.Items.Add(datei);
                        }
                        if (lesezeichen != "")
                        {
                            // A non-numeric or out-of-range bookmark throws here and lands in the
                            // catch below.
                            listBox_episodes.SelectedIndex = Convert.ToInt16(lesezeichen);
                        }
                        else
                        {
                            listBox_episodes.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Es exisitiert kein vom Nutzer festgelegter Ordner für Specials");
                    }
                }
            }
            catch
            {
                // The folder could not be listed, so files is emptied along with the list.
                files = new string[0];
                MessageBox.Show("Es ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void play()
        {
            // The list entry is relative, so the field savepath is put in front of it.
            // Process.Start then opens the file with its associated program. With nothing
            // selected, SelectedItem is null and nothing is played.
            if (listBox_episodes.SelectedItem != null)
                Process.Start(savepath + listBox_episodes.SelectedItem.ToString());
        }

        private void listBox_episodes_DragOver(object sender, DragEventArgs e)
        {
            // Any file drop shows the move cursor; whether drops are taken at all depends on
            // AllowDrop set in Load.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listBox_episodes_DragDrop(object sender, DragEventArgs e)
        {
            if (dbLoader.draganddrop == "1")
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // The dropped paths are joined with "°" into one string and passed with their
                    // count and the currently listed folder to Kopiervorgang, which copies them
                    // there. The list is not reloaded here.
                    string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                    int dateien_anzahl = FileList.Length;
                    string datei = String.Join("°", FileList);
                    Kopiervorgang k = new Kopiervorgang(datei, savepath, dateien_anzahl);
                    k.Show();
                }
            }
        }

        private void Animeepisodes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // AlreadyOpen returns null when no browser form exists; otherwise
            // dbLoader.FormInVordergrund is called rather than opening a second browser.
            if (dbLoader.AlreadyOpen(typeof(Animebrowser)) == null)
            {
                a = new Animebrowser();
                a.Show();
            }
            else
            {
                dbLoader.FormInVordergrund(2);
            }
        }
    }
}
