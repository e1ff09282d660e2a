/*
 * Lets the user pick a series by name from the data file and opens it in an Animeepisodes window.
 * On Load all Name elements are read once into names. Each change of the search text filters that
 * array again into the sorted list box without rereading the file. Opening by button, Enter or
 * double-click needs a selected entry, and the browser closes afterwards.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Animeverwalter
{
    /// <summary>
    /// Listet alle Serien, lässt sie durchsuchen und öffnet die gewählte im Serienfenster.
    /// </summary>
    public class Animebrowser : Form
    {
        private Label label_search;
        private TextBox textBox_search;
        private ListBox listBox_animes;
        private Button button_open;
        private Button button_close;
        private string[] names;

        private System.ComponentModel.IContainer components = null;

        public Animebrowser()
        {
            InitializeComponent();
            // Reading Handle forces the window handle to be created in the constructor; its value
            // is stored as an int in dbLoader.form_browser.
            dbLoader.form_browser = this.Handle.ToInt32();
        }

        private void Animebrowser_Load(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlNodeList nodelist = doc.SelectNodes("/Animelist/Anime/Name");
            names = new string[nodelist.Count];
            for (int i = 0; i < nodelist.Count; i++)
                names[i] = nodelist[i].InnerText;
            search();
        }

        /// <summary>
        /// Zeigt die Serien, deren Name den Suchtext enthält (Groß- und Kleinschreibung egal).
        /// </summary>
        private void search()
        {
            // An empty search text matches every name, since Contains("") is true. A search for
            // "bc" matches "xAbCy" because both strings are lowercased first.
            listBox_animes.Items.Clear();
            foreach (string anime in names)
                if (anime.ToLower().Contains(textBox_search.Text.ToLower()))
                    listBox_animes.Items.Add(anime);
        }

        private void textBox_search_TextChanged(object sender, EventArgs e)
        {
            search();
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            if (listBox_animes.SelectedItem == null)
            {
                MessageBox.Show("Keine Serie ausgewählt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The list holds the stored names unchanged, so the selected text can serve as the
            // series name.
            Animeepisodes epi = new Animeepisodes(listBox_animes.SelectedItem.ToString());
            epi.Show();
            Close();
        }

        private void listBox_animes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Reuses the open handler, including its check for a missing selection.
            button_open_Click(sender, e);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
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
            this.label_search = new System.Windows.Forms.Label();
            this.textBox_search = new System.Windows.Forms.TextBox();
            this.listBox_animes = new System.Windows.Forms.ListBox();
            this.button_open = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_search
            // 
            this.label_search.AutoSize = true;
            this.label_search.Location = new System.Drawing.Point(12, 15);
            this.label_search.Name = "label_search";
            this.label_search.Size = new System.Drawing.Size(41, 13);
            this.label_search.TabIndex = 0;
            this.label_search.Text = "Suche:";
            // 
            // textBox_search
            // 
            this.textBox_search.Location = new System.Drawing.Point(60, 12);
            this.textBox_search.Name = "textBox_search";
            this.textBox_search.Size = new System.Drawing.Size(297, 20);
            this.textBox_search.TabIndex = 1;
            this.textBox_search.TextChanged += new System.EventHandler(this.textBox_search_TextChanged);
            // 
            // listBox_animes
            // 
            this.listBox_animes.FormattingEnabled = true;
            this.listBox_animes.Location = new System.Drawing.Point(12, 41);
            this.listBox_animes.Name = "listBox_animes";
            this.listBox_animes.Size = new System.Drawing.Size(345, 342);
            this.listBox_animes.Sorted = true;
            this.listBox_animes.TabIndex = 2;
            this.listBox_animes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_animes_MouseDoubleClick);
            // 
            // button_open
            // 
            this.button_open.Location = new System.Drawing.Point(12, 392);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(90, 31);
            this.button_open.TabIndex = 3;
            this.button_open.Text = "Öffnen";
            this.button_open.UseVisualStyleBackColor = true;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(267, 392);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(90, 31);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "Schliessen";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // Animebrowser
            // 
            this.AcceptButton = this.button_open;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 435);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.listBox_animes);
            this.Controls.Add(this.textBox_search);
            this.Controls.Add(this.label_search);
            this.MaximizeBox = false;
            this.Name = "Animebrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Animebrowser";
            this.Load += new System.EventHandler(this.Animebrowser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
