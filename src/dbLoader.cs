/*
 * Serves as the startup splash form and as the holder of static state shared with other forms. The
 * constructor sets the version strings and data paths under the current directory, creates the
 * anime list, genre list, settings file and cover folder when any is missing, loads the settings
 * into static strings and then runs the automatic update check. The static update() repeats the
 * server version comparison on demand and may open a download page or start the updater. Further
 * static helpers find an open form by its type and bring a stored window handle to the front.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Net;

namespace Animeverwalter
{
    public class dbLoader : Form
    {

        /// <summary>
        /// Set by both update checks when the server reports a higher version number than vu, and
        /// cleared when it does not.
        /// </summary>
        public static bool needupdate;
        /// <summary>
        /// Lets settings() show the missing save path notice at most once per process, because the
        /// flag is static and is never reset after being set to true.
        /// </summary>
        public static bool msgoff;
        /// <summary>
        /// Gates update(): while this is false, update() contacts no server and changes nothing.
        /// </summary>
        public static bool manualcheck;

        public static string version;
        /// <summary>
        /// Three-part display form with dots, for example "1.2.3".
        /// </summary>
        public static string v;

        public static string noimage;
        public static string addanimepic;
        
        public static string altstart;
        public static string starterdesign;
        public static string draganddrop;
        public static string autoupdate;
        public static string savepath;
        public static string specials;
        public static string createspecials;

        public static string path_data;
        public static string path_genre;
        public static string path_settings;
        public static string path_cover;
        public static string temp;
        public static string backup;

        /// <summary>
        /// Major, minor and build digits joined with no separator, so 1.2.3 becomes "123". It is
        /// parsed as a number to compare against the server value.
        /// </summary>
        static string vu;

        /// <summary>
        /// Window handles read by FormInVordergrund: form_start for selector 1 and form_browser for
        /// selector 2.
        /// </summary>
        public static int form_start;
        public static int form_browser;

        [DllImport("User32.dll")]
        static extern long SetForegroundWindow(int hwnd);

        public dbLoader()
        {
            InitializeComponent();

            // Image.FromFile throws if Resources\Animeverwalter.jpg is missing, so the splash
            // cannot be built without that file.
            BackgroundImage = Image.FromFile(Path.Combine(Directory.GetCurrentDirectory(), "Resources", "Animeverwalter.jpg"));

            Version currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            version = currentVersion.ToString();
            v = currentVersion.Major + "." + currentVersion.Minor + "." + currentVersion.Build;
            vu = currentVersion.Major + "" + currentVersion.Minor + "" + currentVersion.Build;
            msgoff = false;
            manualcheck = false;

            // Every data path is rooted at the current working directory, so the program expects
            // to be started from its own folder.
            path_data = Directory.GetCurrentDirectory() + "\\Animelist.xml";
            path_genre = Directory.GetCurrentDirectory() + "\\Genrelist.xml";
            path_settings = Directory.GetCurrentDirectory() + "\\Settings.xml";
            // Ends with a separator, so a cover file name can be appended directly.
            path_cover = Path.Combine(Directory.GetCurrentDirectory(), "Resources", "Covers") + Path.DirectorySeparatorChar;
            noimage = Path.Combine(Directory.GetCurrentDirectory(), "Resources", "nocover.png");
            temp = Directory.GetCurrentDirectory() + "\\Temp";
            backup = Directory.GetCurrentDirectory() + "\\Backup\\";

            if (!File.Exists(path_data))
            {
                createAnimelist();
            }

            if (!File.Exists(path_genre))
            {
                createGenrelist();
            }

            if (!File.Exists(path_settings))
            {
                createSettings();
            }

            if (!Directory.Exists(path_cover))
            {
                Directory.CreateDirectory(path_cover);
            }

            // settings() must run before checkupdate(), because checkupdate reads the autoupdate
            // value that settings() loads.
            settings();
            checkupdate();
        }

        #region Update
        void checkupdate()
        {
            string url = "http://updates.example/projects/animeverwalter/version.html";
            try
            {
                #region Delete temporary files

                // The copy must come before the Temp folder is deleted. A new Updater.exe left in
                // Temp is moved into the program folder, overwriting the old one, and only then is
                // Temp removed.
                if (File.Exists(temp + "\\Updater.exe"))
                {
                    File.Copy(temp + "\\Updater.exe", Directory.GetCurrentDirectory() + "\\Updater.exe", true);
                }

                if (Directory.Exists(temp))
                {
                    Directory.Delete(temp, true);
                }

                if (File.Exists(Directory.GetCurrentDirectory() + "\\update.txt"))
                {
                    File.Delete(Directory.GetCurrentDirectory() + "\\update.txt");
                }

                #endregion

                // Only the exact text "1" enables the check. A missing setting leaves autoupdate
                // null, so no request is made.
                if (autoupdate == "1")
                {
                    WebRequest request = WebRequest.Create(url);
                    WebResponse response = request.GetResponse();
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string webversion = reader.ReadLine();
                    reader.Close();

                    // The server's first line is split at '<', and the part before it is read as a
                    // version number. For example, "124<..." gives 124, which is greater than vu
                    // 123, so an update is flagged.
                    string[] splittet = webversion.Split('<');

                    if (Convert.ToInt64(splittet[0]) > Convert.ToInt64(vu))
                    {
                        needupdate = true;
                        MessageBox.Show("Es ist eine neue Version verfügbar. Sie können diese in den Einstellungen herunterladen.", "Neue Version verfügbar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        needupdate = false;
                    }
                }
            }
            catch
            {
                // Any failure lands here, whether a network error or an unparsable reply. Choosing
                // Retry calls checkupdate again, which repeats the cleanup and the request.
                if (MessageBox.Show("Es konnte keine Verbindung zum Webserver hergestellt werden. Entweder ist der Server zurzeit nicht erreichbar oder Sie sind nicht mit dem Internet verbunden.", "Verbindung konnte nicht hergestellt werden", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    checkupdate();
                }
            }
        }

        /// <summary>
        /// Manual counterpart of checkupdate. It reads the same reply, and its second '&lt;' field
        /// decides how the update is obtained.
        /// </summary>
        public static void update()
        {
            string url = "http://updates.example/projects/animeverwalter/version.html";

            try
            {
                if (manualcheck)
                {
                    WebRequest request = WebRequest.Create(url);
                    WebResponse response = request.GetResponse();
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string webversion = reader.ReadLine();
                    reader.Close();

                    string[] splittet = webversion.Split('<');


                    if (Convert.ToInt64(splittet[0]) > Convert.ToInt64(vu))
                    {
                        needupdate = true;
                        // When the second field is "true", the new version brings new files, so
                        // the download page is opened in the browser and the UI thread exits. Any
                        // other value starts the local Updater.exe and exits the application. With
                        // no '<' in the reply, splittet[1] throws and the retry prompt appears.
                        if (splittet[1] == "true")
                        {
                            if (MessageBox.Show("Es ist eine neue Version verfügbar, welche neue Dateien enthält. Wollen Sie diese herunterladen?", "Neue Version verfügbar", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start("http://downloads.example/projects/animeverwalter/?page=download");
                                Application.ExitThread();
                            }
                        }
                        else
                        {
                            if (MessageBox.Show("Es ist eine neue Version verfügbar. Jetzt herunterladen?", "Neue Version verfügbar", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\Updater.exe");
                                Application.Exit();
                            }
                        }
                    }
                    else
                    {
                        needupdate = false;
                    }
                }
            }
            catch
            {
                // As in checkupdate, Retry recurses into update(), so each retry is a full fresh
                // attempt.
                if (MessageBox.Show("Es konnte keine Verbindung zum Webserver hergestellt werden. Entweder ist der Server zurzeit nicht erreichbar oder Sie sind nicht mit dem Internet verbunden.", "Verbindung konnte nicht hergestellt werden", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    update();
                }
            }
        }
        #endregion

        #region Dateierstellung
        /// <summary>
        /// The writer's relative path "Animelist.xml" resolves against the current directory, the
        /// same folder as path_data. The root element is written first, then the file is reloaded
        /// to add an empty Latest element. Only this file is written as UTF-16, while the others
        /// use the system default encoding.
        /// </summary>
        void createAnimelist()
        {
            XmlTextWriter writer = new XmlTextWriter("Animelist.xml", System.Text.Encoding.Unicode);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Animelist");
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load(path_data);
            XmlNode root = doc.DocumentElement;
            XmlElement latest = doc.CreateElement("Latest");
            latest.InnerText = "";
            root.AppendChild(latest);
            doc.Save(path_data);
        }

        /// <summary>
        /// Seeds the genre file with 19 default genres, each stored as a Genre element holding a
        /// Name child, in the order listed.
        /// </summary>
        void createGenrelist()
        {
            XmlTextWriter writer = new XmlTextWriter("Genrelist.xml", System.Text.Encoding.Default);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Genrelist");
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load(path_genre);
            XmlNode root = doc.DocumentElement;

            string[] Genres =
            {
                "Adventure",
                "Action",
                "Anime",
                "Asia",                
                "Comedy",
                "Drama",
                "Ecchi",
                "Fantasy",
                "Historical",
                "Horror",
                "Martial Arts",
                "Music",
                "Mystery",
                "Mystery Puzzle",
                "Romance",
                "Sci-Fi",
                "School",
                "Thriller",
                "Tragic"
            };

            foreach (string Genre in Genres)
            {
                XmlElement genreElement = doc.CreateElement("Genre");
                XmlElement nameElement = doc.CreateElement("Name");
                nameElement.InnerText = Genre;
                genreElement.AppendChild(nameElement);
                root.AppendChild(genreElement);
            }

            doc.Save(path_genre);
        }

        /// <summary>
        /// Writes the default settings as one element each, with "1" meaning on and "0" meaning
        /// off. SavePath and StarterDesign start empty, so the first settings() call shows the save
        /// path notice.
        /// </summary>
        void createSettings()
        {
            XmlTextWriter writer = new XmlTextWriter("Settings.xml", System.Text.Encoding.Default);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Settings");
            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load(path_settings);
            XmlNode root = doc.DocumentElement;
            XmlElement setting1 = doc.CreateElement("ShowBackgroundImages");
            XmlElement setting2 = doc.CreateElement("StarterDesign");
            XmlElement setting3 = doc.CreateElement("AlternateStartForm");
            XmlElement setting4 = doc.CreateElement("AllowDragAndDrop");
            XmlElement setting5 = doc.CreateElement("AutoUpdate");
            XmlElement setting6 = doc.CreateElement("AutoGenrerateFiles");
            XmlElement setting7 = doc.CreateElement("SavePath");
            XmlElement setting8 = doc.CreateElement("Specials");
            XmlElement setting9 = doc.CreateElement("CreateSpecials");

            setting1.InnerText = "1";
            setting2.InnerText = "";
            setting3.InnerText = "0";
            setting4.InnerText = "1";
            setting5.InnerText = "1";
            setting6.InnerText = "1";
            setting7.InnerText = "";
            setting8.InnerText = "Specials";
            setting9.InnerText = "1";

            root.AppendChild(setting1);
            root.AppendChild(setting2);
            root.AppendChild(setting3);
            root.AppendChild(setting4);
            root.AppendChild(setting5);
            root.AppendChild(setting6);
            root.AppendChild(setting7);
            root.AppendChild(setting8);
            root.AppendChild(setting9);

            doc.Save(path_settings);
        }
        #endregion

        #region Einstellungen
        /// <summary>
        /// Public and static, so it can be called again after the settings file changes. Each value
        /// is the inner text of the first element with that tag.
        /// </summary>
        public static void settings()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path_settings);

                XmlNodeList addpic = doc.GetElementsByTagName("ShowBackgroundImages");
                // If a tag is missing, the indexer yields null and InnerText throws. That jumps to
                // the error message and leaves this and every later field with its previous value.
                addanimepic = addpic[0].InnerText;

                XmlNodeList starter = doc.GetElementsByTagName("StarterDesign");
                starterdesign = starter[0].InnerText;

                XmlNodeList alts = doc.GetElementsByTagName("AlternateStartForm");
                altstart = alts[0].InnerText;

                XmlNodeList dad = doc.GetElementsByTagName("AllowDragAndDrop");
                draganddrop = dad[0].InnerText;

                XmlNodeList au = doc.GetElementsByTagName("AutoUpdate");
                autoupdate = au[0].InnerText;

                XmlNodeList path = doc.GetElementsByTagName("SavePath");
                savepath = path[0].InnerText;

                XmlNodeList s = doc.GetElementsByTagName("Specials");
                specials = s[0].InnerText;

                XmlNodeList cs = doc.GetElementsByTagName("CreateSpecials");
                createspecials = cs[0].InnerText;

                // Only an empty SavePath triggers the notice. msgoff keeps it from appearing again
                // on later reloads.
                if (savepath == "")
                {
                    if (!msgoff)
                    {
                        MessageBox.Show("Es wurde noch kein Standard-Speicherpfad festgelegt. Auch wenn es nur optional ist, wird empfohlen, diesen in den Einstellungen festzulegen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        msgoff = true;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten. Bitte stellen Sie sicher, dass '" + path_settings + "' nicht beschädigt ist.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Compares exact runtime types, so a subclass of FormType does not match. Returns the
        /// first matching open form, or null when there is none.
        /// </summary>
        public static Form AlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms) if (OpenForm.GetType() == FormType) return OpenForm;
            return null;
        }

        /// <summary>
        /// Selector 1 uses form_start and 2 uses form_browser. Any other value passes a handle of 0
        /// to SetForegroundWindow.
        /// </summary>
        public static void FormInVordergrund(int form)
        {
            int hwnd = 0;
            if (form == 1)
            {
                hwnd = form_start;
            }
            if (form == 2)
            {
                hwnd = form_browser;
            }
            SetForegroundWindow(hwnd);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer cleanup: the component container is disposed only on an explicit
        /// dispose, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a borderless 600 by 300 splash window. It opens centered, stays on
        /// top, has no taskbar entry or icon, and shows the wait cursor while loading runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // dbLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dbLoader";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

        }
    }
}
