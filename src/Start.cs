/*
 * Runs the start window of a Windows Forms program, plus a small input dialog and a copy-progress
 * window, all working on XML files whose paths come from static dbLoader fields. Start shows a
 * dbLoader window, builds its controls, copies the data path and version from dbLoader, applies an
 * optional background image and publishes its window handle; a timer then hides the dbLoader
 * window from a worker thread by invoking on the UI thread. Most of its buttons open another form,
 * and one reads the Latest element of the data file to reopen an episode window. Popup either
 * rewrites the SavePath setting or appends a Genre entry, chosen by the string passed to its
 * constructor. Kopiervorgang copies a '°'-separated file list into a folder, one file per worker
 * task, and advances a progress bar after each.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Animeverwalter
{

    public class Start : Form
    {//Start ist das Hauptformular und startet Schnittstellen
        private Button button_add;
        private Label label_verwaltung;
        private Button button_playlatest;
        private Label label1;
        private ToolTip toolTip_verwaltung;
        private Button button_verwalten;
        private Button button_genre;
        private Button button_settings;
        private Label label_settings;
        private Label label_add;
        private Button button_exit;
        private Label label_genre;
        private Button button_playlist;
        private Label label_playlist;
        private Button button_about;
        /// <summary>
        /// Copied once from dbLoader.path_data in the constructor and read by playLatest; later
        /// changes to dbLoader.path_data are not seen here.
        /// </summary>
        public static string path_data;
        /// <summary>
        /// Holds the dbLoader window shown by startImage, so that OnTimedEvent can hide that same
        /// instance.
        /// </summary>
        private dbLoader d;
        private Start start;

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

        /// <summary>
        /// Initialisiert alle Bestandteile(Buttons, Labels, Listen...) der Formulars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
            this.button_add = new System.Windows.Forms.Button();
            this.label_verwaltung = new System.Windows.Forms.Label();
            this.button_playlatest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip_verwaltung = new System.Windows.Forms.ToolTip(this.components);
            this.button_verwalten = new System.Windows.Forms.Button();
            this.button_settings = new System.Windows.Forms.Button();
            this.label_settings = new System.Windows.Forms.Label();
            this.label_add = new System.Windows.Forms.Label();
            this.button_genre = new System.Windows.Forms.Button();
            this.label_genre = new System.Windows.Forms.Label();
            this.button_playlist = new System.Windows.Forms.Button();
            this.label_playlist = new System.Windows.Forms.Label();
            this.button_about = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_add
            // 
            this.button_add.Location = new System.Drawing.Point(40, 67);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(60, 50);
            this.button_add.TabIndex = 0;
            this.toolTip_verwaltung.SetToolTip(this.button_add, "Einen neuen Anime zufügen.");
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // label_verwaltung
            // 
            this.label_verwaltung.AutoSize = true;
            this.label_verwaltung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_verwaltung.Location = new System.Drawing.Point(123, 205);
            this.label_verwaltung.Name = "label_verwaltung";
            this.label_verwaltung.Size = new System.Drawing.Size(129, 16);
            this.label_verwaltung.TabIndex = 0;
            this.label_verwaltung.Text = "Animes verwalten";
            this.toolTip_verwaltung.SetToolTip(this.label_verwaltung, "Öffnet eine Liste aller hinzugefügten Animes.");
            // 
            // button_playlatest
            // 
            this.button_playlatest.Location = new System.Drawing.Point(380, 67);
            this.button_playlatest.Name = "button_playlatest";
            this.button_playlatest.Size = new System.Drawing.Size(60, 50);
            this.button_playlatest.TabIndex = 2;
            this.button_playlatest.UseVisualStyleBackColor = true;
            this.button_playlatest.Click += new System.EventHandler(this.button_playlatest_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(466, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Letztes Lesezeichen abspielen";
            // 
            // toolTip_verwaltung
            // 
            this.toolTip_verwaltung.IsBalloon = true;
            // 
            // button_verwalten
            // 
            this.button_verwalten.Location = new System.Drawing.Point(40, 189);
            this.button_verwalten.Name = "button_verwalten";
            this.button_verwalten.Size = new System.Drawing.Size(60, 50);
            this.button_verwalten.TabIndex = 2;
            this.toolTip_verwaltung.SetToolTip(this.button_verwalten, "Öffnet eine Liste aller hinzugefügten Animes. Bietet Optionen zur Bearbeitung von" +
        " deren Attributen an.");
            this.button_verwalten.UseVisualStyleBackColor = true;
            this.button_verwalten.Click += new System.EventHandler(this.button_verwalten_Click);
            // 
            // button_settings
            // 
            this.button_settings.Location = new System.Drawing.Point(380, 307);
            this.button_settings.Name = "button_settings";
            this.button_settings.Size = new System.Drawing.Size(60, 50);
            this.button_settings.TabIndex = 7;
            this.toolTip_verwaltung.SetToolTip(this.button_settings, "Öffnet das Einstelungsmenü.");
            this.button_settings.UseVisualStyleBackColor = true;
            this.button_settings.Click += new System.EventHandler(this.button_settings_Click);
            // 
            // label_settings
            // 
            this.label_settings.AutoSize = true;
            this.label_settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_settings.Location = new System.Drawing.Point(466, 327);
            this.label_settings.Name = "label_settings";
            this.label_settings.Size = new System.Drawing.Size(101, 16);
            this.label_settings.TabIndex = 8;
            this.label_settings.Text = "Einstellungen";
            this.toolTip_verwaltung.SetToolTip(this.label_settings, "Öffnet das Einstellungsmenü.");
            // 
            // label_add
            // 
            this.label_add.AutoSize = true;
            this.label_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_add.Location = new System.Drawing.Point(126, 86);
            this.label_add.Name = "label_add";
            this.label_add.Size = new System.Drawing.Size(157, 16);
            this.label_add.TabIndex = 9;
            this.label_add.Text = "Neuen Anime zufügen";
            this.toolTip_verwaltung.SetToolTip(this.label_add, "Einen neuen Anime hinzufügen.");
            // 
            // button_genre
            // 
            this.button_genre.Location = new System.Drawing.Point(40, 307);
            this.button_genre.Name = "button_genre";
            this.button_genre.Size = new System.Drawing.Size(60, 50);
            this.button_genre.TabIndex = 5;
            this.toolTip_verwaltung.SetToolTip(this.button_genre, "Verwalten und bearbeiten Sie die Genres.");
            this.button_genre.UseVisualStyleBackColor = true;
            this.button_genre.Click += new System.EventHandler(this.button_genre_Click);
            // 
            // label_genre
            // 
            this.label_genre.AutoSize = true;
            this.label_genre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_genre.Location = new System.Drawing.Point(123, 327);
            this.label_genre.Name = "label_genre";
            this.label_genre.Size = new System.Drawing.Size(128, 16);
            this.label_genre.TabIndex = 11;
            this.label_genre.Text = "Genres verwalten";
            this.toolTip_verwaltung.SetToolTip(this.label_genre, "Verwalten und bearbeiten Sie die Genres.");
            // 
            // button_playlist
            // 
            this.button_playlist.Location = new System.Drawing.Point(380, 189);
            this.button_playlist.Name = "button_playlist";
            this.button_playlist.Size = new System.Drawing.Size(60, 50);
            this.button_playlist.TabIndex = 12;
            this.toolTip_verwaltung.SetToolTip(this.button_playlist, "Öffnet den Animebrowser. Bietet Optionen zum Suchen und Abspielen von Animes.");
            this.button_playlist.UseVisualStyleBackColor = true;
            this.button_playlist.Click += new System.EventHandler(this.button_playlist_Click);
            // 
            // label_playlist
            // 
            this.label_playlist.AutoSize = true;
            this.label_playlist.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_playlist.Location = new System.Drawing.Point(469, 207);
            this.label_playlist.Name = "label_playlist";
            this.label_playlist.Size = new System.Drawing.Size(106, 16);
            this.label_playlist.TabIndex = 13;
            this.label_playlist.Text = "Animebrowser";
            this.toolTip_verwaltung.SetToolTip(this.label_playlist, "Öffnet den Animebrowser. Bietet Optionen zum Suchen und Abspielen von Animes.");
            // 
            // button_about
            // 
            this.button_about.Location = new System.Drawing.Point(752, 416);
            this.button_about.Name = "button_about";
            this.button_about.Size = new System.Drawing.Size(20, 23);
            this.button_about.TabIndex = 14;
            this.button_about.Text = "?";
            this.toolTip_verwaltung.SetToolTip(this.button_about, "Über das Programm");
            this.button_about.UseVisualStyleBackColor = true;
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(650, 405);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(95, 35);
            this.button_exit.TabIndex = 10;
            this.button_exit.Text = "Schliessen";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(784, 452);
            this.Controls.Add(this.button_about);
            this.Controls.Add(this.label_playlist);
            this.Controls.Add(this.button_playlist);
            this.Controls.Add(this.label_genre);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.label_add);
            this.Controls.Add(this.label_settings);
            this.Controls.Add(this.button_settings);
            this.Controls.Add(this.button_genre);
            this.Controls.Add(this.button_verwalten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_playlatest);
            this.Controls.Add(this.label_verwaltung);
            this.Controls.Add(this.button_add);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 490);
            this.MinimumSize = new System.Drawing.Size(600, 290);
            this.Name = "Start";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Animeverwalter - Starter";
            this.Load += new System.EventHandler(this.Start_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent fills this container and hands it to the tooltip, so Dispose
        /// releases the tooltip with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor, lässt Bestandteile(Label, Listen, Buttons...) anzeigen, initialisiert Datenbank etc.
        /// </summary>
        public Start()
        {
            // Runs before InitializeComponent, so the dbLoader window is already visible and the
            // 3-second timer is already running while this form builds its controls.
            startImage();//zeigt Logo vor Startvorgang an
            InitializeComponent();

            path_data = dbLoader.path_data;//Pfad zur Datenbank
            this.Text = "Animeverwalter v." + dbLoader.v;
            settings();
            // Reading Handle creates the native window if it does not exist yet, so the handle is
            // valid here before the form is shown; OnTimedEvent's Invoke also depends on it.
            dbLoader.form_start = this.Handle.ToInt32();
        }

        private void Start_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Neuer Anime hinzufügen
        /// </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            // Each click creates a new, non-modal instance, so several copies of a window can be
            // open at once; the other opening buttons behave the same way.
            AddAnime add = new AddAnime();
            add.Show();
        }

        /// <summary>
        /// Animeverwaltung öffnen.
        /// </summary>
        private void button_verwalten_Click(object sender, EventArgs e)
        {
            Datei.Animeliste verw = new Datei.Animeliste();
            verw.Show();
        }

        /// <summary>
        ///  Letzten abgespeicherten Anime/Serie abspielen.
        /// </summary>
        private void button_playlatest_Click(object sender, EventArgs e)
        {
            playLatest();
        }

        /// <summary>
        /// Genre verwalten.
        /// </summary>
        private void button_genre_Click(object sender, EventArgs e)
        {
            Datei.Genre gen = new Datei.Genre();
            gen.Show();
        }

        /// <summary>
        /// Animebrowser(eigene mediaplayer-Variante) öffnen.
        /// </summary>
        private void button_playlist_Click(object sender, EventArgs e)
        {
            Animebrowser browser = new Animebrowser();
            browser.Show();
        }

        /// <summary>
        /// Einstellungen öffnen.
        /// </summary>
        private void button_settings_Click(object sender, EventArgs e)
        {
            Optionen.Einstellungen se = new Optionen.Einstellungen();
            se.Show();
        }

        /// <summary>
        /// Programm beenden.
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form of the application, not only this one.
            Application.Exit();
        }

        /// <summary>
        /// Infos und Hilfe zu Animeverwalter öffnen.
        /// </summary>
        private void button_about_Click(object sender, EventArgs e)
        {
            Hilfe.About a = new Hilfe.About();
            a.Show();
        }



        /// <summary>
        /// Letztes od. zuletzt abgespielte(s) Medium(Anime, Serie, Film) abspielen.
        /// </summary>
        private void playLatest()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external resources referenced by the XML file are not fetched
            // while loading.
            doc.XmlResolver = null;
            // The file is reloaded on every click, so a bookmark saved after the program started
            // is still found.
            doc.Load(path_data);
            string latest = doc.GetElementsByTagName("Latest")[0].InnerText;
            // An empty Latest element means no bookmark has been stored yet, so only a warning is
            // shown.
            if (latest == "")
                System.Windows.Forms.MessageBox.Show("Es wurde noch kein Lesezeichen abgespeichert", "Kein Lesezeichen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
            {
                // Any exception from building or showing the episode window is caught here and
                // replaced by a generic message.
                try
                {
                    Animeepisodes epi = new Animeepisodes(latest);//Einzelanimefenster öffnen
                    epi.Show();
                }
                catch { MessageBox.Show("Es is ein Problem bei der Übermittlung aufgetreten."); }
            }
        }
        #region LogobeiStart
        //Zeigt das Start-Logo an und startet den Timer, der es wieder ausblendet
        public void startImage()
        {
            d = new dbLoader();//Neues Start-Logo.
            d.Show();

            // AutoReset keeps its default of true, so Elapsed fires every 3000 ms on a thread-pool
            // thread and d.Hide runs each time, not just once.
            System.Timers.Timer aTimer = new System.Timers.Timer();
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);//OnTimedEvent, wird nachdem Intervall erfüllt ist aufgerufen. 

            aTimer.Interval = 3000; // Das Intervall beträgt 3 Sekunden.
            aTimer.Enabled = true;
        }

        /// <summary>
        /// Design, Hintergrundgestaltung konfigurieren.
        /// </summary>
        private void settings()
        {
            //Wenn ein Design existiert, Designpath (Path deshalb, weil nur der Pfad in setting.xml gespeichert wird) eintragen
            if (dbLoader.starterdesign != "" && File.Exists(dbLoader.starterdesign))
            {
                    // A missing file leaves the default colour. The image is read from a copy in
                    // memory, so the file is not kept open while the image is in use.
                    this.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(dbLoader.starterdesign)));
                    this.BackgroundImageLayout = ImageLayout.Stretch;
            }else
            {
                // Without a stored design path or with a missing file, no image is set and the
                // default control colour is used.
                this.BackColor = Control.DefaultBackColor;
            }
        }

        /// <summary>
        /// macht Logo unsichtbar
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            MethodInvoker ivk = delegate//Invoke, weil der Timer in einem anderen Thread läuft als die Formulare.
            {
                d.Hide();//Startlogo nach 3 Sekunden ausblenden
            };
            // Invoke blocks the timer thread until d.Hide has finished on the UI thread that owns
            // the form.
            this.Invoke(ivk);
        }

        /// <summary>
        /// Keeps the start window above all windows that are not topmost until TopMost is set back
        /// to false.
        /// </summary>
        public void StartInVordergrund()
        {
            this.TopMost = true;
        }
        #endregion
    }

    /// <summary>
    /// Popup bzw enthält Formular, in denen Eingabefelder für Änderungen vorhanden sind(z.B.: Pfad änern) 
    /// </summary>
    public class Popup : Form
    {
        private TextBox textBox_insert;
        private Label label_insert;
        private Button button_fertig;
        private Button button_exit;
        private Button button_browse;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Chooses the mode: "Save" edits the save path, "Genre" adds a genre; any other string
        /// keeps the default label and Fertig then does nothing.
        /// </summary>
        private string value;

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

        /// <summary>
        /// Initialisiert Bestandteile des Formulars
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_insert = new System.Windows.Forms.TextBox();
            this.label_insert = new System.Windows.Forms.Label();
            this.button_fertig = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_browse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // textBox_insert
            // 
            this.textBox_insert.Location = new System.Drawing.Point(12, 44);
            this.textBox_insert.Name = "textBox_insert";
            this.textBox_insert.Size = new System.Drawing.Size(241, 20);
            this.textBox_insert.TabIndex = 0;
            // 
            // label_insert
            // 
            this.label_insert.AutoEllipsis = true;
            this.label_insert.AutoSize = true;
            this.label_insert.Location = new System.Drawing.Point(9, 9);
            this.label_insert.Name = "label_insert";
            this.label_insert.Size = new System.Drawing.Size(223, 13);
            this.label_insert.TabIndex = 1;
            this.label_insert.Text = "Fügen Sie hier den gewünschten Namen ein: ";
            // 
            // button_fertig
            // 
            this.button_fertig.Location = new System.Drawing.Point(12, 84);
            this.button_fertig.Name = "button_fertig";
            this.button_fertig.Size = new System.Drawing.Size(90, 31);
            this.button_fertig.TabIndex = 2;
            this.button_fertig.Text = "Fertig";
            this.button_fertig.UseVisualStyleBackColor = true;
            this.button_fertig.Click += new System.EventHandler(this.button_fertig_Click);
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(163, 84);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(90, 31);
            this.button_exit.TabIndex = 3;
            this.button_exit.Text = "Abbrechen";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(273, 44);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(97, 23);
            this.button_browse.TabIndex = 4;
            this.button_browse.Text = "Durchsuchen";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // Popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 141);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_fertig);
            this.Controls.Add(this.label_insert);
            this.Controls.Add(this.textBox_insert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Popup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Popup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Besitzt den Parameter pValue. pValue enhält einen der folgenden Strings: Genre, Save(Pfad) 
        /// </summary>
        public Popup(string pValue)
        {
            InitializeComponent();
            this.value = pValue;
        }


        /// <summary>
        /// Lädt die Beschriftung je nach Anwendungsgebiet (Savepath/Genre).
        /// </summary>
        private void Popup_Load(object sender, EventArgs e)
        {
            // The browse button starts disabled and is enabled again only in "Save" mode, where a
            // folder is expected.
            button_browse.Enabled = false;//Feature nur beim Savepath(Save) verfügbar
            if(value == "Save")
            {
                button_browse.Enabled = true;
                label_insert.Text = "Fügen Sie hier den gewünschten Pfad an,\n wo alle Serien gespeichert werden sollen:";
            }
            if(value == "Genre")
            {
                label_insert.Text = "Tragen Sie hier einen Genrenamen ein";
            }
        }


        /// <summary>
        /// Öffnet einen Browser (vergleichbar mit Windows-Explorer), um einen Ordner auszuwählen
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_insert.Text = folderBrowserDialog1.SelectedPath;
            }
        }



        /// <summary>
        /// Schließt das Popup
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {
            // The warning appears only in "Save" mode while dbLoader.savepath is still empty; the
            // popup closes either way.
            if (value == "Save" && dbLoader.savepath == "")
                MessageBox.Show("Ohne diese Eingabe wird das Programm möglicherweise nicht richtig funktionieren. Sie können dies jedoch in den Optionen ändern.", "Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            this.Close();
 
        }

        /// <summary>
        /// Eintrag abschließen. Wählt Methode je nach Anwendungsgebiet (Savepath/Genre).
        /// </summary>
        private void button_fertig_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected; text of spaces is saved as entered. In an unknown
            // mode the popup stays open with nothing saved.
            if (textBox_insert.Text != "")
            {
                if (value == "Save")//für Savepath
                    save();
                if (value == "Genre")//für Genre
                    saveGenre();
            }
            else
                MessageBox.Show("Bitte tragen Sie den gewünschten Wert ein.");
        }



        /// <summary>
        /// Speichert Menü-Einträge in Einstellungen .
        /// </summary>
        private void save()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();//Verändert die Programmeinstellungen.
            doc.XmlResolver = null;
            doc.Load(dbLoader.path_settings);
            // Only the first SavePath element is overwritten; the file is written back before the
            // popup closes.
            System.Xml.XmlNodeList nodelist = doc.GetElementsByTagName("SavePath");
            nodelist[0].InnerText = textBox_insert.Text;//Speicherpfad
            doc.Save(dbLoader.path_settings);
            this.Close();
        }

        /// <summary>
        /// Speichert Genre.
        /// </summary>
        private void saveGenre()
        {

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            doc.Load(dbLoader.path_genre);
            System.Xml.XmlNode root = doc.DocumentElement;//Wurzelelement der XML-Datei
            // Builds Genre with one Name child and appends it as the last child of the root. No
            // existing names are checked, so entering the same name twice gives two entries.
            System.Xml.XmlElement genreElement = doc.CreateElement("Genre");//erstellt neues Tag 'Genre'
            System.Xml.XmlElement nameElement;//Kindelement 'Name' von Genre, wird dann gefüllt


            nameElement = doc.CreateElement("Name");
            nameElement.InnerText = textBox_insert.Text;
            genreElement.AppendChild(nameElement);
            root.AppendChild(genreElement);

            doc.Save(dbLoader.path_genre);
            // A new Datei.Genre window is opened once the file is saved, and then the popup
            // closes.
            Datei.Genre a = new Datei.Genre();
            a.Show();
            Close();
        }
    }

    /// <summary>
    /// Kopiervorgang wird ein Formular mit einer Fortschrittsanzeige geöffnet welcher alle angegebenen Dateien im Hintergrund kopiert. 
    /// </summary>
    public class Kopiervorgang : Form
    {
        /// <summary>
        /// The caller's paths split at '°'; one entry per source file when no path contains that
        /// character.
        /// </summary>
        private string[] files;
        private string dest;
        /// <summary>
        /// Count of files the caller expects. Example: three files, one path containing '°', give
        /// four pieces; 4 differs from 3, so the error message is shown and nothing is copied.
        /// </summary>
        private int anzahl;
        /// <summary>
        /// Set by finished; decides whether the background button only hides the window or closes
        /// it.
        /// </summary>
        private bool fertig;
        
        private ProgressBar progressBar1;
        private Label label1;
        private Button background;
        private Button cancel;
        private CheckBox checkBox1;

        private System.ComponentModel.IContainer components = null;


        public Kopiervorgang(string sourceFiles, string destination, int anz)
        {
            this.InitializeComponent();
            files = sourceFiles.Split('°');//alle ausgewählten Dateien
            dest = destination;//Zielordner
            anzahl = anz;
            fertig = false;
        }

        /// <summary>
        /// Each file is copied on a worker thread; Load returns at the first await, so the window
        /// is shown and its buttons work while the copy goes on.
        /// </summary>
        private async void Kopiervorgang_Load(object sender, EventArgs e)
        {
            label1.Text = "Dateien werden kopiert nach " + dest;
            background.Text = "Abbrechen";
            checkBox1.Text = "Fenster nach Abschluss des Kopiervorganges schliessen";

            // This if covers the whole try/catch below, and its else belongs to the if, not to the
            // try.
            if(anzahl == files.Length)
            try
            {
                progressBar1.Visible = true;
                // Minimum and Value both start at 0, so the bar is full after the last file.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = files.Length;
                progressBar1.Value = 0;
                progressBar1.Step = 1;
                //Laden der Fortschrittsanzeige

                for (int i = 0; i < files.Length; i++)
                {
                    string fileName = Path.GetFileName(files[i]);
                    // The target keeps the source file name inside dest; for example a source file
                    // ep1.mkv becomes dest combined with ep1.mkv. The copy overwrites an existing
                    // file of that name.
                    string destFile = System.IO.Path.Combine(dest, fileName);
                    // The copy runs on a thread-pool thread; after the await, execution continues
                    // on the UI thread, where the progress bar can be updated.
                    await System.Threading.Tasks.Task.Run(() => System.IO.File.Copy(files[i], destFile, true));
                    // Closing the window stops the copy after the current file.
                    if (IsDisposed)
                        return;

                    progressBar1.PerformStep();//je nachdem, auf welcher Datei der Kopiervorgang ist, wir das entsprechend im Indikator angezeigt, bei 5 Dateien besteht die Progressbar folglich aus 5 gleich großen Teilen bzw. hat 5 Schritte.
                }
                // Reached only when every file was copied without an exception.
                finished();
            }
            catch (Exception ex)
            {
                // An exception ends the loop at the failing file; files copied before it stay in
                // place, the bar keeps their count, and finished is not called.
                MessageBox.Show(ex.ToString());
            }
            else
            {
                MessageBox.Show("Stellen Sie bitte sicher, dass '°' nicht in der Zeichenkette des Pfades vorkommt. Benennen Sie die entsprechende Stelle um oder kopieren Sie die Dateien manuell.", "Ungültiges Zeichen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // Also triggered by Esc, since cancel is the form's CancelButton; closing disposes the
            // form and the copy loop returns after its current file.
            Close();
        }

        private void background_Click(object sender, EventArgs e)
        {
            // Before the copy has finished, the window is only hidden, so it is not disposed and
            // copying goes on; afterwards the same button closes it.
            if(!fertig)
            this.Hide();
            else
            Close();
        }

        private void finished()
        {
            fertig = true;
            label1.ResetText();
            label1.Text = "Fertig..";
            background.ResetText();
            background.Text = "Beenden";

            // The checkbox is read only at this moment, so ticking it at any time during the copy
            // still closes the window at the end.
            if(checkBox1.Checked)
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.background = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(270, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            // 
            // background
            // 
            this.background.Location = new System.Drawing.Point(105, 85);
            this.background.Name = "background";
            this.background.Size = new System.Drawing.Size(86, 23);
            this.background.TabIndex = 2;
            this.background.Text = "In Hintergrund";
            this.background.UseVisualStyleBackColor = true;
            this.background.Click += new System.EventHandler(this.background_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(209, 85);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 3;
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 64);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Kopiervorgang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(302, 120);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.background);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kopiervorgang";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kopiervorgang";
            this.Load += new System.EventHandler(this.Kopiervorgang_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
