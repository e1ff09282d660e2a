/*
 * Exports the series database, an XML file whose path comes from dbLoader.path_data, as a plain
 * text list or as an HTML page with copied cover images. The user chooses a format with the radio
 * buttons and the attributes with the check boxes, and the export button asks for a target folder.
 * Both writers read the current check box states on every row, so the dialog's state at the moment
 * of export decides the output. Each writer walks the root's children from index 1 on, reading
 * fields by fixed child position, and closes with a series count and a recursive file count of
 * each series' episode folder.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Animeverwalter
{
    public partial class AnimelistExport : Form
    {
        public AnimelistExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting the text format here fires its CheckedChanged handler, so the cover box starts
        /// out disabled.
        /// </summary>
        private void AnimelistExport_Load(object sender, EventArgs e)
        {
            label_info.Text = "Wählen Sie die Informationen aus, welche exportiert werden sollen:";
            radioButton_export_txt.Checked = true;
        }

        /// <summary>
        /// Runs on both checking and unchecking, since it ignores the sender's state; disabling the
        /// box does not clear a tick already set.
        /// </summary>
        private void radioButton_export_txt_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_export_cover.Enabled = false;
        }

        private void radioButton_export_html_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_export_cover.Enabled = true;
        }

        /// <summary>
        /// Sets all nine attribute boxes to the master box's state, the cover box included even
        /// while it is disabled.
        /// </summary>
        private void checkBox_selectall_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_selectall.Checked == true)
            {
                checkBox_export_cover.Checked = true;
                checkBox_export_genre.Checked = true;
                checkBox_export_info.Checked = true;
                checkBox_export_name.Checked = true;
                checkBox_export_original.Checked = true;
                checkBox_export_producer.Checked = true;
                checkBox_export_publisher.Checked = true;
                checkBox_export_typ.Checked = true;
                checkBox_export_year.Checked = true;
            }
            else
            {
                checkBox_export_cover.Checked = false;
                checkBox_export_genre.Checked = false;
                checkBox_export_info.Checked = false;
                checkBox_export_name.Checked = false;
                checkBox_export_original.Checked = false;
                checkBox_export_producer.Checked = false;
                checkBox_export_publisher.Checked = false;
                checkBox_export_typ.Checked = false;
                checkBox_export_year.Checked = false;
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_export_Click(object sender, EventArgs e)
        {
            export();
        }

        /// <summary>
        /// Cancelling the folder dialog leaves the form open and writes nothing; on OK the chosen
        /// format is written into the selected folder and the form closes.
        /// </summary>
        private void export()
        {
            string savefilepath;

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                savefilepath = folderBrowserDialog1.SelectedPath;

                // Only one radio button in the form can be checked, so at most one of the two
                // writers runs.
                if (radioButton_export_txt.Checked == true)
                {
                    exportAsTxt(savefilepath);
                }

                if (radioButton_export_html.Checked == true)
                {
                    exportAsHtml(savefilepath);
                }

                this.Close();
            }            
        }

        /// <summary>
        /// Writes one line per series with the ticked attributes in a fixed order, then a separator
        /// and the totals.
        /// </summary>
        private void exportAsTxt(string savefilepath)
        {
            string name = "";
            string original_name = "";
            string typ = "";
            string genre = "";
            string info = "";
            string producer = "";
            string publisher = "";
            string year = "";
            // Each attribute string is assigned only while its box is ticked, and the boxes cannot
            // change during the loop, so an unticked attribute stays empty on every line.
            int animecounter = 0;
            int episodecounter = 0;

            // Overwrites any existing Animeliste.txt in the folder and writes it as UTF-16.
            StreamWriter writer = new StreamWriter(savefilepath+"\\Animeliste.txt", false, System.Text.Encoding.Unicode);

            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);

            XmlNode root = doc.DocumentElement;            
            // Starts at 1, so the root's first child is never exported as a series.
            for (int i = 1; i < root.ChildNodes.Count; i++)
            {
                XmlNode row = root.ChildNodes[i];

                // Child positions are fixed: 0 name, 1 original name, 2 type, 3 genres, 4
                // description, 6 episode folder, 7 producer, 8 publisher, 10 year.
                if (checkBox_export_name.Checked == true)
                    name = "Name: " + row.ChildNodes[0].InnerText;
                if (checkBox_export_original.Checked == true)
                    original_name = " ["+row.ChildNodes[1].InnerText+"]; ";
                if (checkBox_export_typ.Checked == true)
                    typ = "Art: "+row.ChildNodes[2].InnerText+"; ";
                if (checkBox_export_genre.Checked == true)
                    genre = "Genres: "+row.ChildNodes[3].InnerText+"; ";
                if (checkBox_export_info.Checked == true)
                    info = "Kurzbeschreibung: "+row.ChildNodes[4].InnerText+"; ";
                if (checkBox_export_producer.Checked == true)
                    producer = "Producer: "+row.ChildNodes[7].InnerText+"; ";
                if (checkBox_export_publisher.Checked == true)
                    publisher = "Publisher: "+row.ChildNodes[8].InnerText+"; ";
                if (checkBox_export_year.Checked == true)
                    year = "Erscheinungsjahr: "+row.ChildNodes[10].InnerText;

                // Series count is the child count minus the skipped first child, e.g. 5 children
                // give 4; with one child or none the loop does not run and the count stays 0.
                animecounter = root.ChildNodes.Count-1;
                // Counts every file in the episode folder and its subfolders; Directory.GetFiles
                // throws if that folder does not exist.
                string[] episodes = Directory.GetFiles(row.ChildNodes[6].InnerText, "*", SearchOption.AllDirectories);
                episodecounter += episodes.Length;

                // With every box ticked a line reads like "Name: X [Y]; Art: TV; Genres: ...;
                // Erscheinungsjahr: 2001"; without the name the line starts with " [Y]; ".
                writer.WriteLine(name+original_name+typ+genre+info+producer+publisher+year);
            }
            writer.WriteLine("-----------");
            writer.WriteLine("Anzahl der Serien: "+animecounter+" # Gesamtanzahl der Episoden: "+episodecounter);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Builds an Animelist folder holding Animeliste.html, a copied background image and one
        /// copied cover per series, and writes one bordered table per series.
        /// </summary>
        private void exportAsHtml(string savefilepath)
        {
            string name = "";
            string original_name = "";
            string typ = "";
            string genre = "";
            string info = "";
            string cover_path = "";
            string producer = "";
            string publisher = "";
            string year = "";
            int animecounter = 0;
            int episodecounter = 0;

            string windowsUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            string[] windowsUserSplit = windowsUser.Split(new Char[] { '\\' });

            Directory.CreateDirectory(savefilepath + "\\Animelist");
            StreamWriter writer = new StreamWriter(savefilepath + "\\Animelist\\Animeliste.html", false, System.Text.Encoding.Unicode);

            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);

            XmlNode root = doc.DocumentElement;
            // The cover and background folders must exist before the File.Copy calls below write
            // into them.
            Directory.CreateDirectory(savefilepath + "\\Animelist\\Resources\\Covers");
            Directory.CreateDirectory(savefilepath + "\\Animelist\\Resources\\Export");
            // The background is read relative to the current working directory, not the program's
            // folder, and any older copy is overwritten.
            File.Copy((Directory.GetCurrentDirectory() + "\\Resources\\Export\\bg.png"), (savefilepath + "\\Animelist\\Resources\\Export\\bg.png"), true);
            writer.WriteLine("<html>");
            writer.WriteLine("<head>");
            writer.WriteLine("<title>"+windowsUserSplit[windowsUserSplit.Length - 1]+"'s Serienliste</title>");
            writer.WriteLine("<style>");
            // The page links the background by the relative path it was copied to, so the exported
            // folder stays self-contained.
            writer.WriteLine("body{width:1000px; font:12px Verdana; color:white; background:url(Resources/Export/bg.png) repeat;}");
            writer.WriteLine("#content{width:80%; padding-left:300px;}");
            writer.WriteLine("#anime{background:grey; border:1px white solid; margin-top:10px;}");
            writer.WriteLine("#footer{clear:both; float:left; display:block;}"); 
            writer.WriteLine("</style>");
            writer.WriteLine("</head>");
            writer.WriteLine("<body>");
            writer.WriteLine("<div id='content'>");
            for (int i = 1; i < root.ChildNodes.Count; i++)
            {
                XmlNode row = root.ChildNodes[i];

                if (checkBox_export_name.Checked == true)
                    name = row.ChildNodes[0].InnerText;
                if (checkBox_export_original.Checked == true)
                    original_name = " ["+row.ChildNodes[1].InnerText+"]";
                if (checkBox_export_typ.Checked == true)
                    typ = "Art: " + row.ChildNodes[2].InnerText;
                if (checkBox_export_genre.Checked == true)
                    genre = "Genres: "+row.ChildNodes[3].InnerText;
                if (checkBox_export_info.Checked == true)
                    info = "Kurzbeschreibung: \n"+row.ChildNodes[4].InnerText;
                // Child 5 holds the cover file path; when the box is unticked cover_path stays
                // empty for every row, so no cover is copied and no image cell is written.
                if (checkBox_export_cover.Checked == true)
                    cover_path = row.ChildNodes[5].InnerText;
                if (checkBox_export_producer.Checked == true)
                    producer = "Producer: " + row.ChildNodes[7].InnerText;
                if (checkBox_export_publisher.Checked == true)
                    publisher = "Publisher: "+row.ChildNodes[8].InnerText;
                if (checkBox_export_year.Checked == true)
                    year = "Erscheinungsjahr: "+row.ChildNodes[10].InnerText;

                animecounter = root.ChildNodes.Count-1;

                // The extension is the text after the last dot, e.g. "cover.jpg" gives "jpg"; the
                // copy is named row number + "." + extension, which is unique and a valid file name
                // whatever the title. A path with no dot yields the whole path.
                string[] cover_ending = cover_path.Split('.');
                string cover_extension = cover_ending[cover_ending.Length - 1];
                // The copy is named by loop index i, the same name the img tag below uses, so the
                // two must stay in step.
                if(cover_path != "")
                    File.Copy(cover_path, (savefilepath + "\\Animelist\\Resources\\Covers\\" + i + "." + cover_extension), true);

                // Same recursive file count as the text export, with the same exception when the
                // folder is missing.
                string[] episodes = Directory.GetFiles(row.ChildNodes[6].InnerText, "*", SearchOption.AllDirectories);
                episodecounter += episodes.Length;

                writer.WriteLine("<div id='anime'>");  
                writer.WriteLine("<table border='0' width='600' cellspacing='0' cellpadding='0'><tr>");
                // Rows without a cover get no image cell, so their text cell sits at the table's
                // left edge.
                if (cover_path != "")
                    writer.WriteLine("<td><img src='Resources/Covers/" + i + "." + cover_extension + "' width='280' height='280'></td>");
                writer.WriteLine("<td>");
                writer.WriteLine("<h3>" + name + original_name + "</h3><br>");
                writer.WriteLine(typ + "<br>");
                writer.WriteLine(genre + "<br>");
                writer.WriteLine(producer + "<br>");
                writer.WriteLine(publisher + "<br>");
                writer.WriteLine(year + "<br>");
                writer.WriteLine(info);
                writer.WriteLine("</td></tr>");
                writer.WriteLine("</table>");
                writer.WriteLine("</div>");
            }
            // The totals come after the last series block but stay inside the content div, which
            // is closed right after.
            writer.WriteLine("<div id='footer'>");
            writer.WriteLine("Anzahl der Serien: " + animecounter + " # Gesamtanzahl der Episoden: " + episodecounter);
            writer.WriteLine("</div>");
            writer.WriteLine("</div>");
            writer.WriteLine("</body>");
            writer.WriteLine("</html>");
            writer.Flush();
            writer.Close();
        }
    }
}
