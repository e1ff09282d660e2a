/*
 * Shows the series names from the XML file at dbLoader.path_data in a sorted list, with a
 * right-click menu for editing, exporting, deleting, backing up and restoring. Selecting an entry
 * stores its text in the field name, which the edit and delete handlers then read. Deleting edits
 * the XML file, saves it and reloads the list from disk. Backup copies the anime, genre and
 * settings files into dbLoader.backup under fixed names. Restoring copies them back after an OK
 * confirmation, either all three files or only the anime list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using System.Drawing.Drawing2D;

namespace Animeverwalter.Datei
{
	public class Animeliste : System.Windows.Forms.Form
	{
		/// <summary>
		/// Name of the selected series, set by listBox1_SelectedIndexChanged and null once the
		/// selection is cleared; tool_edit_Click and deleteAnime use it to pick the series.
		/// </summary>
		private string name;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tool_edit;
		private System.Windows.Forms.ToolStripMenuItem tool_beenden;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.ToolStripMenuItem tool_series_export;
		private System.Windows.Forms.ToolStripMenuItem tool_deleteseries;
		private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tool_backup;
		private System.Windows.Forms.ToolStripMenuItem tool_recoverbackup;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripMenuItem tool_recoverseries;
		

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Animeliste()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Fills the list once, when the form is first shown.
		/// </summary>
		private void Animeliste_Load(object sender, System.EventArgs e)
		{
			readAnimeList();
		}

		private void tool_edit_Click(object sender, System.EventArgs e)
		{
          // Any exception from building or showing the Anime window ends in the "no series
          // selected" message.
          try
			{
			if(name != "" || name != null)
			{
				Anime anime = new Anime(name);
				anime.Show();
			}
			}
			catch
			{
				MessageBox.Show("Fehler: Keine Serie ausgewählt.","Fehlerhafte Auswahl");
			}
		}

		private void tool_beenden_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void tool_series_export_Click(object sender, System.EventArgs e)
		{
			// The export window is shown first and this list is closed afterwards, so only the
			// export window stays open.
			AnimelistExport animeexport = new AnimelistExport();
			animeexport.Show();
			this.Close();
			
		}

		private void tool_deleteseries_Click(object sender, System.EventArgs e)
		{
				deleteAnime();
		}

		private void listBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
			// SelectedItem becomes null when the selection is cleared, for example when
			// deleteAnime empties the list; then no series is chosen any more.
			name = listBox1.SelectedItem.ToString();
			}
			catch(NullReferenceException)
			{
             name = null;
			}
		}

		
		#region Methoden

		//Alle Animes anzeigen
		private void readAnimeList()
		{
			// The XML is loaded fresh on every call, and items are added without clearing the
			// list, so callers must empty listBox1 first.
			XmlDocument doc = new XmlDocument();
			doc.Load(dbLoader.path_data);
			XmlNode current = doc.DocumentElement;

			for(int i=0; i < current.ChildNodes.Count-1; i++)
			{
			    // Name elements are taken by position across the whole document, not from a
			    // particular parent node.
			    XmlNodeList nodelist = doc.GetElementsByTagName("Name");
			    string datenload = nodelist[i].InnerText;
	            listBox1.Items.Add(datenload);	
			}
					
		}

		//Anime löschen
		private void deleteAnime()
		{
			// Reads the file again, finds the Anime element under the Animelist root whose Name
			// matches the selection, removes it, saves and rebuilds the list.
			XmlDocument doc = new XmlDocument();
			doc.Load(dbLoader.path_data);	

			XmlNode current = doc.DocumentElement;
			XmlNode childnode = null;
			foreach(XmlNode node in current.SelectNodes("/Animelist/Anime"))
			{
				XmlNode nameNode = node.SelectSingleNode("Name");
				// Only the first matching Anime is removed; if nothing matches, nothing is deleted.
				if(nameNode != null && nameNode.InnerText == name) { childnode = node; break; }
			}
			// This is null when name is null or no Name matches, for example after the selection
			// was cleared; the file is then left unchanged.
			if(childnode == null)
			{
				MessageBox.Show("Fehler: Keine Serie ausgewählt.","Fehlerhafte Auswahl");
				return;
			}
			// RemoveChild on the root works because the XPath only returns Anime elements that are
			// direct children of the root.
			current.RemoveChild(childnode);
			
			// Saving must come before the rebuild, because readAnimeList reads the file and not
			// this in-memory document.
			doc.Save(dbLoader.path_data);
            listBox1.Items.Clear();//Liste leeren
			readAnimeList();//Liste neu einlesen
		}

		#endregion

		private void tool_backup_Click(object sender, EventArgs e)
		{
			try
			{
			// The paths are joined with +, so dbLoader.backup must end with a separator; for
			// example, "Backup/" + "Animelist.xml". Passing true overwrites the files, so only the
			// latest backup is kept.
			if(!Directory.Exists(dbLoader.backup)) Directory.CreateDirectory(dbLoader.backup); //Erstellt Ordner
			File.Copy(dbLoader.path_data , dbLoader.backup +"Animelist.xml", true);
			File.Copy(dbLoader.path_genre , dbLoader.backup +"Genrelist.xml", true);
			File.Copy(dbLoader.path_settings, dbLoader.backup + "Settings.xml", true);
			MessageBox.Show("Backup angefertigt!");
			}
			catch(Exception ex)
			{
				// Copies that finished before an error stay done; for example, if the genre copy
				// fails, the anime backup has already been replaced.
				MessageBox.Show(ex.ToString());
			}
		}

		private void tool_recoverbackup_Click(object sender, EventArgs e)
		{
		DialogResult result = MessageBox.Show("Die momentanen Datenbanken werden dadurch überschrieben. Fortfahren?","Hinweis",MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			
		// Cancel or closing the dialog leaves every file untouched.
		if(result == DialogResult.OK)
		{
			
			try
			{
				// The files are restored in order, and an error part way leaves the earlier files
				// restored and the later ones unchanged.
				File.Copy(dbLoader.backup + "Animelist.xml", dbLoader.path_data, true);
				File.Copy(dbLoader.backup + "Genrelist.xml", dbLoader.path_genre, true);
				File.Copy(dbLoader.backup + "Settings.xml", dbLoader.path_settings, true);
				MessageBox.Show("Backup komplett wiederhergestellt!");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		}
        #region Button_recover_clicks
        /// <summary>
        /// Restores only the anime list file; the genre and settings files are not touched.
        /// </summary>
        private void tool_recoverseries_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Die momentane Serienliste wird dadurch überschrieben. Fortfahren?", "Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

            if (result == DialogResult.OK)
            {

                try
                {
                    File.Copy(dbLoader.backup + "Animelist.xml", dbLoader.path_data, true);
                    MessageBox.Show("Backup komplett wiederhergestellt!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        #endregion Button_recover_clicks
		
		
	    protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The context menu is attached to listBox1, so it opens by right-clicking the list; the
		/// three backup items are placed in the Backup submenu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Animeliste));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tool_edit = new System.Windows.Forms.ToolStripMenuItem();
			this.tool_series_export = new System.Windows.Forms.ToolStripMenuItem();
			this.tool_deleteseries = new System.Windows.Forms.ToolStripMenuItem();
			this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tool_backup = new System.Windows.Forms.ToolStripMenuItem();
			this.tool_recoverbackup = new System.Windows.Forms.ToolStripMenuItem();
			this.tool_beenden = new System.Windows.Forms.ToolStripMenuItem();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tool_recoverseries = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_edit,
            this.tool_series_export,
            this.tool_deleteseries,
            this.backupToolStripMenuItem,
            this.tool_beenden});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(225, 136);
			// 
			// tool_edit
			// 
			this.tool_edit.AutoToolTip = true;
			this.tool_edit.Name = "tool_edit";
			this.tool_edit.Size = new System.Drawing.Size(224, 22);
			this.tool_edit.Text = "Bearbeiten";
			this.tool_edit.ToolTipText = "Bearbeite die Kurzinfo der Animeserien";
			this.tool_edit.Click += new System.EventHandler(this.tool_edit_Click);
			// 
			// tool_series_export
			// 
			this.tool_series_export.Name = "tool_series_export";
			this.tool_series_export.Size = new System.Drawing.Size(224, 22);
			this.tool_series_export.Text = "Serienliste exportieren";
			this.tool_series_export.Click += new System.EventHandler(this.tool_series_export_Click);
			// 
			// tool_deleteseries
			// 
			this.tool_deleteseries.Name = "tool_deleteseries";
			this.tool_deleteseries.Size = new System.Drawing.Size(224, 22);
			this.tool_deleteseries.Text = "Serie aus Datenbank löschen";
			this.tool_deleteseries.Click += new System.EventHandler(this.tool_deleteseries_Click);
			// 
			// backupToolStripMenuItem
			// 
			this.backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_backup,
            this.tool_recoverbackup,
            this.tool_recoverseries});
			this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
			this.backupToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.backupToolStripMenuItem.Text = "Backup";
			// 
			// tool_backup
			// 
			this.tool_backup.Name = "tool_backup";
			this.tool_backup.Size = new System.Drawing.Size(216, 22);
			this.tool_backup.Text = "Backup anfertigen";
			this.tool_backup.Click += new System.EventHandler(this.tool_backup_Click);
			// 
			// tool_recoverbackup
			// 
			this.tool_recoverbackup.Name = "tool_recoverbackup";
			this.tool_recoverbackup.Size = new System.Drawing.Size(216, 22);
			this.tool_recoverbackup.Text = "Backup wiederherstellen";
			this.tool_recoverbackup.Click += new System.EventHandler(this.tool_recoverbackup_Click);
			// 
			// tool_beenden
			// 
			this.tool_beenden.AutoToolTip = true;
			this.tool_beenden.Name = "tool_beenden";
			this.tool_beenden.Size = new System.Drawing.Size(224, 22);
			this.tool_beenden.Text = "Verwaltung schliessen";
			this.tool_beenden.ToolTipText = "Verwaltung beenden";
			this.tool_beenden.Click += new System.EventHandler(this.tool_beenden_Click);
			// 
			// listBox1
			// 
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(13, 13);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(344, 407);
			this.listBox1.Sorted = true;
			this.listBox1.TabIndex = 1;
			this.toolTip1.SetToolTip(this.listBox1, "Rechtsklick öffnet das Menü");
			this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// tool_recoverseries
			// 
			this.tool_recoverseries.Name = "tool_recoverseries";
			this.tool_recoverseries.Size = new System.Drawing.Size(216, 22);
			this.tool_recoverseries.Text = "Serienliste wiederherstellen";
			this.tool_recoverseries.Click += new System.EventHandler(this.tool_recoverseries_Click);
			// 
			// Animeliste
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(381, 431);
			this.Controls.Add(this.listBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Animeliste";
			this.Text = "Animeliste";
			this.Load += new System.EventHandler(this.Animeliste_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	}
