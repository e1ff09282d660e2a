/*
 * Adds or edits one series entry in the XML data file at dbLoader.path_data through a WinForms
 * dialog. The constructor first fills the genre list from dbLoader.path_genre. The subclass Anime
 * then copies an existing entry's child elements into the controls and records its name, which
 * makes saving overwrite that entry instead of appending a new Anime element. Saving also creates
 * the series folder, optionally a specials subfolder, and copies a newly chosen cover. Child
 * elements are addressed by position, so loading and saving both depend on the twelve-element
 * order that is created for new entries.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Animeverwalter
{
    /// <summary>
    /// Formular zum Zufügen einer neuen Serie. Anime erbt es, um eine vorhandene Serie zu bearbeiten.
    /// </summary>
    public class AddAnime : Form
    {
        private Label label_name;
        private TextBox textBox_name;
        private Label label_original;
        private TextBox textBox_original;
        private Label label_typ;
        private ComboBox comboBox_typ;
        private Label label_genre;
        private CheckedListBox checkedListBox_genre;
        private Label label_info;
        private TextBox textBox_info;
        private Label label_producer;
        private TextBox textBox_producer;
        private Label label_publisher;
        private TextBox textBox_publisher;
        private Label label_year;
        private TextBox textBox_year;
        private Label label_cover;
        private TextBox textBox_cover;
        private Button button_cover;
        private Label label_pfad;
        private TextBox textBox_pfad;
        private Button button_pfad;
        private Button button_save;
        private Button button_cancel;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Name der bearbeiteten Serie; null, solange eine neue Serie zugefügt wird.
        /// </summary>
        private string name;

        private System.ComponentModel.IContainer components = null;

        public AddAnime()
        {
            InitializeComponent();
            readGenres();
        }

        /// <summary>
        /// Lädt die Felder der Serie pName. Gibt es keine Serie dieses Namens, wird eine Ausnahme geworfen.
        /// </summary>
        protected void loadAnime(string pName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            // The children are read by index: 0 to 8 fill the fields up to Publisher and 10 fills
            // the year, while 9 and 11 have no control on this form.
            XmlNode node = doc.SelectSingleNode("/Animelist/Anime[Name=" + Animeepisodes.xpathLiteral(pName) + "]");
            textBox_name.Text = node.ChildNodes[0].InnerText;
            textBox_original.Text = node.ChildNodes[1].InnerText;
            comboBox_typ.Text = node.ChildNodes[2].InnerText;
            // button_save_Click stores the genres as one string joined with ", ", so splitting on
            // the same separator restores them. A genre that is no longer in the genre file gives
            // IndexOf -1 and is skipped.
            foreach (string genre in node.ChildNodes[3].InnerText.Split(new string[] { ", " }, StringSplitOptions.None))
            {
                int i = checkedListBox_genre.Items.IndexOf(genre);
                if (i >= 0)
                    checkedListBox_genre.SetItemChecked(i, true);
            }
            textBox_info.Text = node.ChildNodes[4].InnerText;
            textBox_cover.Text = node.ChildNodes[5].InnerText;
            textBox_pfad.Text = node.ChildNodes[6].InnerText;
            textBox_producer.Text = node.ChildNodes[7].InnerText;
            textBox_publisher.Text = node.ChildNodes[8].InnerText;
            textBox_year.Text = node.ChildNodes[10].InnerText;
            // From here on, button_save_Click updates this entry instead of appending a new one.
            name = pName;
            Text = "Serie bearbeiten";
        }

        /// <summary>
        /// Takes the text of the first child of each element under the root as one genre. This runs
        /// in the base constructor, so in Anime the items already exist when loadAnime ticks them.
        /// </summary>
        private void readGenres()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_genre);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                checkedListBox_genre.Items.Add(node.FirstChild.InnerText);
        }

        private void button_cover_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                textBox_cover.Text = openFileDialog1.FileName;
        }

        private void button_pfad_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textBox_pfad.Text = folderBrowserDialog1.SelectedPath;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Schreibt die Felder in die Serie: eine neue wird an Animelist.xml angehängt, eine bearbeitete
        /// behält Bewertung und Lesezeichen.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // An empty folder falls back to dbLoader.savepath plus the series name, e.g. savepath
            // D:\Serien and name Foo give D:\Serien\Foo. If savepath is empty as well, the check
            // below stops the save.
            string pfad = textBox_pfad.Text;
            if (pfad == "" && dbLoader.savepath != "")
                pfad = Path.Combine(dbLoader.savepath, textBox_name.Text);
            if (textBox_name.Text == "" || pfad == "")
            {
                MessageBox.Show("Bitte geben Sie einen Namen und einen Ordner für die Serie an.", "Fehlende Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Appending the separator turns D:\Serien\Foo into D:\Serien\Foo\, so
            // dbLoader.specials can be concatenated directly below and the path is stored in one
            // form.
            if (!pfad.EndsWith(Path.DirectorySeparatorChar.ToString()))
                pfad += Path.DirectorySeparatorChar;
            // CreateDirectory does nothing for a folder that already exists, so saving an existing
            // series again does not fail here.
            Directory.CreateDirectory(pfad);
            if (dbLoader.createspecials == "1")
                Directory.CreateDirectory(pfad + dbLoader.specials);

            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNode node;
            // A new entry gets all twelve children in the order loadAnime reads them. Only
            // Bewertung, index 9, is preset to "0"; Lesezeichen stays empty.
            if (name == null)
            {
                node = doc.CreateElement("Anime");
                foreach (string child in new string[] { "Name", "Originalname", "Typ", "Genre", "Info", "Cover", "Pfad", "Producer", "Publisher", "Bewertung", "Jahr", "Lesezeichen" })
                    node.AppendChild(doc.CreateElement(child));
                node.ChildNodes[9].InnerText = "0";
                doc.DocumentElement.AppendChild(node);
            }
            else
                node = doc.SelectSingleNode("/Animelist/Anime[Name=" + Animeepisodes.xpathLiteral(name) + "]");

            // Ein neu gewähltes Cover wird in den Cover-Ordner kopiert und mit dem Pfad der Kopie gespeichert.
            string cover = textBox_cover.Text;
            // For a new entry the stored cover is empty, so any given cover is copied. For an
            // edit, an unchanged path, which is already the copy, is not copied again. The copy
            // overwrites a file of the same name in the cover folder.
            if (cover != "" && cover != node.ChildNodes[5].InnerText)
            {
                string copy = dbLoader.path_cover + Path.GetFileName(cover);
                File.Copy(cover, copy, true);
                cover = copy;
            }
            // The list box is sorted and CheckedItems follows item order, so genres are saved
            // alphabetically.
            string[] genres = new string[checkedListBox_genre.CheckedItems.Count];
            checkedListBox_genre.CheckedItems.CopyTo(genres, 0);

            node.ChildNodes[0].InnerText = textBox_name.Text;
            node.ChildNodes[1].InnerText = textBox_original.Text;
            node.ChildNodes[2].InnerText = comboBox_typ.Text;
            node.ChildNodes[3].InnerText = String.Join(", ", genres);
            node.ChildNodes[4].InnerText = textBox_info.Text;
            node.ChildNodes[5].InnerText = cover;
            node.ChildNodes[6].InnerText = pfad;
            node.ChildNodes[7].InnerText = textBox_producer.Text;
            node.ChildNodes[8].InnerText = textBox_publisher.Text;
            node.ChildNodes[10].InnerText = textBox_year.Text;
            doc.Save(dbLoader.path_data);
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Gibt benutze Resourcen frei.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_original = new System.Windows.Forms.Label();
            this.textBox_original = new System.Windows.Forms.TextBox();
            this.label_typ = new System.Windows.Forms.Label();
            this.comboBox_typ = new System.Windows.Forms.ComboBox();
            this.label_genre = new System.Windows.Forms.Label();
            this.checkedListBox_genre = new System.Windows.Forms.CheckedListBox();
            this.label_info = new System.Windows.Forms.Label();
            this.textBox_info = new System.Windows.Forms.TextBox();
            this.label_producer = new System.Windows.Forms.Label();
            this.textBox_producer = new System.Windows.Forms.TextBox();
            this.label_publisher = new System.Windows.Forms.Label();
            this.textBox_publisher = new System.Windows.Forms.TextBox();
            this.label_year = new System.Windows.Forms.Label();
            this.textBox_year = new System.Windows.Forms.TextBox();
            this.label_cover = new System.Windows.Forms.Label();
            this.textBox_cover = new System.Windows.Forms.TextBox();
            this.button_cover = new System.Windows.Forms.Button();
            this.label_pfad = new System.Windows.Forms.Label();
            this.textBox_pfad = new System.Windows.Forms.TextBox();
            this.button_pfad = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(12, 15);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(38, 13);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "Name:";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(120, 12);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(340, 20);
            this.textBox_name.TabIndex = 1;
            // 
            // label_original
            // 
            this.label_original.AutoSize = true;
            this.label_original.Location = new System.Drawing.Point(12, 41);
            this.label_original.Name = "label_original";
            this.label_original.Size = new System.Drawing.Size(71, 13);
            this.label_original.TabIndex = 2;
            this.label_original.Text = "Originalname:";
            // 
            // textBox_original
            // 
            this.textBox_original.Location = new System.Drawing.Point(120, 38);
            this.textBox_original.Name = "textBox_original";
            this.textBox_original.Size = new System.Drawing.Size(340, 20);
            this.textBox_original.TabIndex = 3;
            // 
            // label_typ
            // 
            this.label_typ.AutoSize = true;
            this.label_typ.Location = new System.Drawing.Point(12, 67);
            this.label_typ.Name = "label_typ";
            this.label_typ.Size = new System.Drawing.Size(28, 13);
            this.label_typ.TabIndex = 4;
            this.label_typ.Text = "Typ:";
            // 
            // comboBox_typ
            // 
            this.comboBox_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_typ.FormattingEnabled = true;
            this.comboBox_typ.Items.AddRange(new object[] {
            "Anime",
            "Serie",
            "Film"});
            this.comboBox_typ.Location = new System.Drawing.Point(120, 64);
            this.comboBox_typ.Name = "comboBox_typ";
            this.comboBox_typ.Size = new System.Drawing.Size(121, 21);
            this.comboBox_typ.TabIndex = 5;
            this.comboBox_typ.SelectedIndex = 0;
            // 
            // label_genre
            // 
            this.label_genre.AutoSize = true;
            this.label_genre.Location = new System.Drawing.Point(12, 94);
            this.label_genre.Name = "label_genre";
            this.label_genre.Size = new System.Drawing.Size(44, 13);
            this.label_genre.TabIndex = 6;
            this.label_genre.Text = "Genres:";
            // 
            // checkedListBox_genre
            // 
            this.checkedListBox_genre.CheckOnClick = true;
            this.checkedListBox_genre.FormattingEnabled = true;
            this.checkedListBox_genre.Location = new System.Drawing.Point(120, 91);
            this.checkedListBox_genre.MultiColumn = true;
            this.checkedListBox_genre.Name = "checkedListBox_genre";
            this.checkedListBox_genre.Size = new System.Drawing.Size(340, 94);
            this.checkedListBox_genre.Sorted = true;
            this.checkedListBox_genre.TabIndex = 7;
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.Location = new System.Drawing.Point(12, 194);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(95, 13);
            this.label_info.TabIndex = 8;
            this.label_info.Text = "Kurzbeschreibung:";
            // 
            // textBox_info
            // 
            this.textBox_info.Location = new System.Drawing.Point(120, 191);
            this.textBox_info.Multiline = true;
            this.textBox_info.Name = "textBox_info";
            this.textBox_info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_info.Size = new System.Drawing.Size(340, 60);
            this.textBox_info.TabIndex = 9;
            // 
            // label_producer
            // 
            this.label_producer.AutoSize = true;
            this.label_producer.Location = new System.Drawing.Point(12, 260);
            this.label_producer.Name = "label_producer";
            this.label_producer.Size = new System.Drawing.Size(53, 13);
            this.label_producer.TabIndex = 10;
            this.label_producer.Text = "Producer:";
            // 
            // textBox_producer
            // 
            this.textBox_producer.Location = new System.Drawing.Point(120, 257);
            this.textBox_producer.Name = "textBox_producer";
            this.textBox_producer.Size = new System.Drawing.Size(340, 20);
            this.textBox_producer.TabIndex = 11;
            // 
            // label_publisher
            // 
            this.label_publisher.AutoSize = true;
            this.label_publisher.Location = new System.Drawing.Point(12, 286);
            this.label_publisher.Name = "label_publisher";
            this.label_publisher.Size = new System.Drawing.Size(53, 13);
            this.label_publisher.TabIndex = 12;
            this.label_publisher.Text = "Publisher:";
            // 
            // textBox_publisher
            // 
            this.textBox_publisher.Location = new System.Drawing.Point(120, 283);
            this.textBox_publisher.Name = "textBox_publisher";
            this.textBox_publisher.Size = new System.Drawing.Size(340, 20);
            this.textBox_publisher.TabIndex = 13;
            // 
            // label_year
            // 
            this.label_year.AutoSize = true;
            this.label_year.Location = new System.Drawing.Point(12, 312);
            this.label_year.Name = "label_year";
            this.label_year.Size = new System.Drawing.Size(92, 13);
            this.label_year.TabIndex = 14;
            this.label_year.Text = "Erscheinungsjahr:";
            // 
            // textBox_year
            // 
            this.textBox_year.Location = new System.Drawing.Point(120, 309);
            this.textBox_year.Name = "textBox_year";
            this.textBox_year.Size = new System.Drawing.Size(80, 20);
            this.textBox_year.TabIndex = 15;
            // 
            // label_cover
            // 
            this.label_cover.AutoSize = true;
            this.label_cover.Location = new System.Drawing.Point(12, 338);
            this.label_cover.Name = "label_cover";
            this.label_cover.Size = new System.Drawing.Size(38, 13);
            this.label_cover.TabIndex = 16;
            this.label_cover.Text = "Cover:";
            // 
            // textBox_cover
            // 
            this.textBox_cover.Location = new System.Drawing.Point(120, 335);
            this.textBox_cover.Name = "textBox_cover";
            this.textBox_cover.Size = new System.Drawing.Size(241, 20);
            this.textBox_cover.TabIndex = 17;
            // 
            // button_cover
            // 
            this.button_cover.Location = new System.Drawing.Point(367, 333);
            this.button_cover.Name = "button_cover";
            this.button_cover.Size = new System.Drawing.Size(93, 23);
            this.button_cover.TabIndex = 18;
            this.button_cover.Text = "Durchsuchen";
            this.button_cover.UseVisualStyleBackColor = true;
            this.button_cover.Click += new System.EventHandler(this.button_cover_Click);
            // 
            // label_pfad
            // 
            this.label_pfad.AutoSize = true;
            this.label_pfad.Location = new System.Drawing.Point(12, 364);
            this.label_pfad.Name = "label_pfad";
            this.label_pfad.Size = new System.Drawing.Size(39, 13);
            this.label_pfad.TabIndex = 19;
            this.label_pfad.Text = "Ordner:";
            // 
            // textBox_pfad
            // 
            this.textBox_pfad.Location = new System.Drawing.Point(120, 361);
            this.textBox_pfad.Name = "textBox_pfad";
            this.textBox_pfad.Size = new System.Drawing.Size(241, 20);
            this.textBox_pfad.TabIndex = 20;
            // 
            // button_pfad
            // 
            this.button_pfad.Location = new System.Drawing.Point(367, 359);
            this.button_pfad.Name = "button_pfad";
            this.button_pfad.Size = new System.Drawing.Size(93, 23);
            this.button_pfad.TabIndex = 21;
            this.button_pfad.Text = "Durchsuchen";
            this.button_pfad.UseVisualStyleBackColor = true;
            this.button_pfad.Click += new System.EventHandler(this.button_pfad_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(120, 397);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 31);
            this.button_save.TabIndex = 22;
            this.button_save.Text = "Speichern";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(370, 397);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 31);
            this.button_cancel.TabIndex = 23;
            this.button_cancel.Text = "Abbrechen";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Bilder|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Alle Dateien|*.*";
            this.openFileDialog1.Title = "Cover auswählen";
            // 
            // AddAnime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(474, 441);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_pfad);
            this.Controls.Add(this.textBox_pfad);
            this.Controls.Add(this.label_pfad);
            this.Controls.Add(this.button_cover);
            this.Controls.Add(this.textBox_cover);
            this.Controls.Add(this.label_cover);
            this.Controls.Add(this.textBox_year);
            this.Controls.Add(this.label_year);
            this.Controls.Add(this.textBox_publisher);
            this.Controls.Add(this.label_publisher);
            this.Controls.Add(this.textBox_producer);
            this.Controls.Add(this.label_producer);
            this.Controls.Add(this.textBox_info);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.checkedListBox_genre);
            this.Controls.Add(this.label_genre);
            this.Controls.Add(this.comboBox_typ);
            this.Controls.Add(this.label_typ);
            this.Controls.Add(this.textBox_original);
            this.Controls.Add(this.label_original);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AddAnime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Neuen Anime zufügen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Bearbeitet die Serie pName im Formular von AddAnime.
    /// </summary>
    public class Anime : AddAnime
    {
        /// <summary>
        /// The base constructor runs first and builds the controls and the genre list that
        /// loadAnime then fills.
        /// </summary>
        public Anime(string pName)
        {
            loadAnime(pName);
        }
    }
}
