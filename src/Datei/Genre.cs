/*
 * Manages the genre entries in the XML file whose path is copied from dbLoader.path_genre into the
 * static field path_genre when the form is built. On load it lists the text of every root child.
 * The buttons and the context menu call the same add, delete, delete-all and close methods.
 * Deleting edits the file, saves it and rebuilds the list through readGenres. Adding empties the
 * list, opens a Popup for "Genre" and closes this window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Animeverwalter.Datei
{
	public class Genre : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button_addgenre;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button button_deletegenre;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem genreHinzufügenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem markiertesGenreLöschenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem schliessenToolStripMenuItem;
		private System.Windows.Forms.Button button_deleteall;
       public ListBox listBox_genres;
       private Label label1;
       /// <summary>
       /// The field is static, so every new Genre window sets it again and all instances share it.
       /// Every file operation in this class reads it.
       /// </summary>
       public static String path_genre;
		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Genre));
			this.button_addgenre = new System.Windows.Forms.Button();
			this.button_deletegenre = new System.Windows.Forms.Button();
			this.button_close = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_deleteall = new System.Windows.Forms.Button();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.genreHinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.markiertesGenreLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schliessenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.listBox_genres = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_addgenre
			// 
			this.button_addgenre.Location = new System.Drawing.Point(318, 13);
			this.button_addgenre.Name = "button_addgenre";
			this.button_addgenre.Size = new System.Drawing.Size(120, 38);
			this.button_addgenre.TabIndex = 1;
			this.button_addgenre.Text = "Genre hinzufügen";
			this.toolTip1.SetToolTip(this.button_addgenre, "Fügt ein neues Genre der Datenbank hinzu.");
			this.button_addgenre.UseVisualStyleBackColor = true;
			this.button_addgenre.Click += new System.EventHandler(this.button_addgenre_Click);
			// 
			// button_deletegenre
			// 
			this.button_deletegenre.Location = new System.Drawing.Point(318, 74);
			this.button_deletegenre.Name = "button_deletegenre";
			this.button_deletegenre.Size = new System.Drawing.Size(120, 37);
			this.button_deletegenre.TabIndex = 2;
			this.button_deletegenre.Text = "Genre löschen";
			this.toolTip1.SetToolTip(this.button_deletegenre, "Löscht das markierte Genre aus der Datebank.");
			this.button_deletegenre.UseVisualStyleBackColor = true;
			this.button_deletegenre.Click += new System.EventHandler(this.button_deletegenre_Click);
			// 
			// button_close
			// 
			this.button_close.Location = new System.Drawing.Point(318, 198);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(120, 38);
			this.button_close.TabIndex = 4;
			this.button_close.Text = "Schliessen";
			this.toolTip1.SetToolTip(this.button_close, "Schliesst das Fenster.");
			this.button_close.UseVisualStyleBackColor = true;
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			this.toolTip1.ToolTipTitle = "Info:";
			// 
			// button_deleteall
			// 
			this.button_deleteall.Location = new System.Drawing.Point(318, 131);
			this.button_deleteall.Name = "button_deleteall";
			this.button_deleteall.Size = new System.Drawing.Size(120, 38);
			this.button_deleteall.TabIndex = 6;
			this.button_deleteall.Text = "Alle Genres löschen";
			this.toolTip1.SetToolTip(this.button_deleteall, "Löscht alle vorhandenen Genres. Benutzen Sie diese Funktion zu Ihrer Sicherheit n" +
        "ur, um das Standardarchiv mit Ihrem zu ersetzen.");
			this.button_deleteall.UseVisualStyleBackColor = true;
			this.button_deleteall.Click += new System.EventHandler(this.button_deleteall_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genreHinzufügenToolStripMenuItem,
            this.markiertesGenreLöschenToolStripMenuItem,
            this.schliessenToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(208, 70);
			// 
			// genreHinzufügenToolStripMenuItem
			// 
			this.genreHinzufügenToolStripMenuItem.Name = "genreHinzufügenToolStripMenuItem";
			this.genreHinzufügenToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.genreHinzufügenToolStripMenuItem.Text = "Genre hinzufügen";
			this.genreHinzufügenToolStripMenuItem.Click += new System.EventHandler(this.genreHinzufügenToolStripMenuItem_Click);
			// 
			// markiertesGenreLöschenToolStripMenuItem
			// 
			this.markiertesGenreLöschenToolStripMenuItem.Name = "markiertesGenreLöschenToolStripMenuItem";
			this.markiertesGenreLöschenToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.markiertesGenreLöschenToolStripMenuItem.Text = "Markiertes Genre löschen";
			this.markiertesGenreLöschenToolStripMenuItem.Click += new System.EventHandler(this.markiertesGenreLöschenToolStripMenuItem_Click);
			// 
			// schliessenToolStripMenuItem
			// 
			this.schliessenToolStripMenuItem.Name = "schliessenToolStripMenuItem";
			this.schliessenToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.schliessenToolStripMenuItem.Text = "Schliessen";
			this.schliessenToolStripMenuItem.Click += new System.EventHandler(this.schliessenToolStripMenuItem_Click);
			// 
			// listBox_genres
			// 
			this.listBox_genres.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox_genres.FormattingEnabled = true;
			this.listBox_genres.Location = new System.Drawing.Point(12, 12);
			this.listBox_genres.Name = "listBox_genres";
			this.listBox_genres.Size = new System.Drawing.Size(272, 381);
			this.listBox_genres.Sorted = true;
			this.listBox_genres.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(290, 260);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "label1";
			// 
			// Genre
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(450, 404);
			this.Controls.Add(this.listBox_genres);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_close);
			this.Controls.Add(this.button_deleteall);
			this.Controls.Add(this.button_addgenre);
			this.Controls.Add(this.button_deletegenre);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(466, 442);
			this.Name = "Genre";
			this.Text = "Genres verwalten";
			this.Load += new System.EventHandler(this.Genre_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion

		/// <summary>
		/// path_genre is set here, before Load runs when the form is shown, so Genre_Load reads the
		/// current dbLoader path.
		/// </summary>
		public Genre()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			path_genre = dbLoader.path_genre;
		}

		
		
		//
		// Grund-Form mit Funktionen
		//
		private void Genre_Load(object sender, System.EventArgs e)
		{
          // The path is built from the current working directory, not from the program's folder.
          if (File.Exists(Directory.GetCurrentDirectory()+"/Genre.temp")) File.Delete(Directory.GetCurrentDirectory()+"/Genre.temp");  
          label1.Text = "Bei Problemen nach Änderungen \n " + path_genre + "\n löschen. Beim nächsten Programmstart\n wird diese automatisch neu erstellt";
          
          XmlDocument doc = new XmlDocument(); //Erstellt neues XML-Doc
          
				// Here the whole InnerText of each root child is listed, which joins all of its
				// descendant text. readGenres lists only the text of the first child. For a Genre
				// element with a single Name child, both give the same string.
				doc.Load(path_genre);
				XmlNode current = doc.DocumentElement;

				foreach(XmlNode node in current.ChildNodes)
				{
					listBox_genres.Items.Add(node.InnerText);
				}
		}

        private void listBox_genres_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
	#region Button Events
        private void button_addgenre_Click(object sender, System.EventArgs e)
		{
          addGenre();
		}

		private void button_deletegenre_Click(object sender, System.EventArgs e)
		{
          deleteGenre();
		}

		private void button_deleteall_Click(object sender, System.EventArgs e)
		{
           deleteAll();
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
          closeForm();
		}
        #endregion    

	#region Contextmenu Events
		private void genreHinzufügenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
          addGenre();
		}

		private void markiertesGenreLöschenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
          deleteGenre();
		}

		private void schliessenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
          closeForm();
		}
        #endregion

	#region Methoden
        /// <summary>
        /// The list is emptied and this window closed, so genres are shown again only when a new
        /// Genre window loads.
        /// </summary>
        private void addGenre()
        {
            listBox_genres.Items.Clear(); //Löscht Listbox zwecks Neueintragung.
            Popup pop = new Popup("Genre");
            pop.Show();
            this.Close();
        }

        private void deleteGenre()
        {
            // SelectedItem is null when nothing is selected, and then nothing is deleted.
            if (listBox_genres.SelectedItem == null)
            {
                MessageBox.Show("Fehler: Kein Genre ausgewählt.", "Fehlerhafte Auswahl");
                return;
            }
            // The match is on the Name text of Genre elements directly under the Genrelist root;
            // only the first match is removed.
            String val = listBox_genres.SelectedItem.ToString();
            //Selektiire aus XML
            XmlDocument doc = new XmlDocument();
            doc.Load(path_genre);

            XmlNode current = doc.DocumentElement;
            XmlNode childnode = null;
            foreach (XmlNode node in current.SelectNodes("/Genrelist/Genre"))
            {
                XmlNode nameNode = node.SelectSingleNode("Name");
                if (nameNode != null && nameNode.InnerText == val) { childnode = node; break; }
            }
            // childnode stays null when no Name matches, for example when another genre window
            // deleted it already; then only the list is read again.
            if (childnode != null)
                current.RemoveChild(childnode);

            // The file is saved even when nothing was removed, and the list is then rebuilt from
            // disk.
            doc.Save(path_genre);

            listBox_genres.Items.Clear(); //Muss noch gelöscht werden, da bereits ein Eintrag in Listbx nach Laden.
            readGenres();
        }

        private void deleteAll()
        {
            // Only Yes goes on; No, Cancel or closing the dialog keep the file as it is.
            DialogResult result = MessageBox.Show("Sind Sie sicher, dass Sie alle Genres löschen wollen?", "Bestätigung", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path_genre);

                XmlNode current = doc.DocumentElement;
                // RemoveAll clears all child nodes and attributes of the root, but the root
                // element itself stays, so later loads find an empty genre list.
                current.RemoveAll();

                doc.Save(path_genre);
                listBox_genres.Items.Clear(); //Löscht Listbox zwecks Neueintragung.
                readGenres();
            }
        }

        private void closeForm()
        {
            listBox_genres.Items.Clear();
            this.Close();
        }
	#endregion
        #region collection Manipulation
        /// <summary>
        /// Appends one item per root child and does not clear the list; both callers clear it
        /// first.
        /// </summary>
        private void readGenres()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path_genre);
                XmlNode current = doc.DocumentElement;

                foreach (XmlNode node in current.ChildNodes)
                {
                    // FirstChild is taken whatever its element name is. A child with no children
                    // gives null here, which is caught below. Items added before that point stay
                    // in the list.
                    listBox_genres.Items.Add(node.FirstChild.InnerText);
                }
            }
            catch (NullReferenceException)
            {
                // Only the null case is caught; an unreadable file or a failed XML parse still
                // throws out of this method.
                MessageBox.Show("Bitte stellen Sie sicher, dass " + path_genre + " nicht beschädigt ist.", "Fehlnder Eintrag", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
                    
        }
        #endregion

    }
}
