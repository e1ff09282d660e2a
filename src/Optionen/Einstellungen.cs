/*
 * Edits the settings XML at dbLoader.path_settings. On Load, each tag in flags is read into the
 * check box at the same index in boxes, with "1" meaning checked, along with the specials folder,
 * the starter background and the save path. Saving writes those values back except the save path,
 * then calls dbLoader.settings() before closing. The save path is changed only through a Popup.
 * The update button asks dbLoader for a check and refreshes the status line.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Animeverwalter.Optionen
{
    /// <summary>
    /// Zeigt und ändert die Einstellungen in dbLoader.path_settings.
    /// </summary>
    public class Einstellungen : Form
    {
        private CheckBox checkBox_backgroundimages;
        private CheckBox checkBox_altstart;
        private CheckBox checkBox_draganddrop;
        private CheckBox checkBox_autoupdate;
        private CheckBox checkBox_autogenerate;
        private CheckBox checkBox_createspecials;
        private Label label_specials;
        private TextBox textBox_specials;
        private Label label_design;
        private TextBox textBox_design;
        private Button button_design;
        private Label label_savepath_txt;
        private Label label_savepath;
        private Button button_savepath;
        private Label label_update;
        private Button button_update;
        private Button button_save;
        private Button button_cancel;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Die Elemente der Einstellungsdatei, die mit "1"/"0" als Häkchen gezeigt werden, und ihre Häkchen.
        /// </summary>
        private string[] flags = { "ShowBackgroundImages", "AlternateStartForm", "AllowDragAndDrop", "AutoUpdate", "AutoGenrerateFiles", "CreateSpecials" };
        /// <summary>
        /// Parallel to flags: boxes[i] shows flags[i], so both arrays must keep the same length and
        /// order.
        /// </summary>
        private CheckBox[] boxes;

        private System.ComponentModel.IContainer components = null;

        public Einstellungen()
        {
            InitializeComponent();
            // Built after InitializeComponent, because the check box fields are null before it
            // runs.
            boxes = new CheckBox[] { checkBox_backgroundimages, checkBox_altstart, checkBox_draganddrop, checkBox_autoupdate, checkBox_autogenerate, checkBox_createspecials };
        }

        private void Einstellungen_Load(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_settings);
            for (int i = 0; i < flags.Length; i++)
                boxes[i].Checked = doc.GetElementsByTagName(flags[i])[0].InnerText == "1";
            textBox_specials.Text = doc.GetElementsByTagName("Specials")[0].InnerText;
            textBox_design.Text = doc.GetElementsByTagName("StarterDesign")[0].InnerText;
            label_savepath.Text = doc.GetElementsByTagName("SavePath")[0].InnerText;
            showUpdate();
        }

        private void showUpdate()
        {
            if (dbLoader.needupdate)
                label_update.Text = "Version " + dbLoader.v + " - eine neue Version ist verfügbar.";
            else
                label_update.Text = "Version " + dbLoader.v + " - keine neue Version bekannt.";
        }

        private void button_design_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                textBox_design.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Das Popup schreibt den Speicherpfad selbst.
        /// </summary>
        private void button_savepath_Click(object sender, EventArgs e)
        {
            Popup pop = new Popup("Save");
            pop.ShowDialog();
            // dbLoader.settings() is called before dbLoader.savepath is read, so the label takes
            // the value after the popup has run.
            dbLoader.settings();
            label_savepath.Text = dbLoader.savepath;
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            // manualcheck is set before update() is called; showUpdate then reads
            // dbLoader.needupdate for the status text.
            dbLoader.manualcheck = true;
            dbLoader.update();
            showUpdate();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // The file is loaded again instead of reusing the data from Load, so a save path the
            // popup wrote in the meantime survives. SavePath itself is not touched here.
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_settings);
            for (int i = 0; i < flags.Length; i++)
                doc.GetElementsByTagName(flags[i])[0].InnerText = boxes[i].Checked ? "1" : "0";
            doc.GetElementsByTagName("Specials")[0].InnerText = textBox_specials.Text;
            doc.GetElementsByTagName("StarterDesign")[0].InnerText = textBox_design.Text;
            doc.Save(dbLoader.path_settings);
            // Called after Save, so dbLoader reads the file as it was just written.
            dbLoader.settings();
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing; a save path already changed through the popup stays changed.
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
            this.checkBox_backgroundimages = new System.Windows.Forms.CheckBox();
            this.checkBox_altstart = new System.Windows.Forms.CheckBox();
            this.checkBox_draganddrop = new System.Windows.Forms.CheckBox();
            this.checkBox_autoupdate = new System.Windows.Forms.CheckBox();
            this.checkBox_autogenerate = new System.Windows.Forms.CheckBox();
            this.checkBox_createspecials = new System.Windows.Forms.CheckBox();
            this.label_specials = new System.Windows.Forms.Label();
            this.textBox_specials = new System.Windows.Forms.TextBox();
            this.label_design = new System.Windows.Forms.Label();
            this.textBox_design = new System.Windows.Forms.TextBox();
            this.button_design = new System.Windows.Forms.Button();
            this.label_savepath_txt = new System.Windows.Forms.Label();
            this.label_savepath = new System.Windows.Forms.Label();
            this.button_savepath = new System.Windows.Forms.Button();
            this.label_update = new System.Windows.Forms.Label();
            this.button_update = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // checkBox_backgroundimages
            // 
            this.checkBox_backgroundimages.AutoSize = true;
            this.checkBox_backgroundimages.Location = new System.Drawing.Point(12, 12);
            this.checkBox_backgroundimages.Name = "checkBox_backgroundimages";
            this.checkBox_backgroundimages.Size = new System.Drawing.Size(160, 17);
            this.checkBox_backgroundimages.TabIndex = 0;
            this.checkBox_backgroundimages.Text = "Hintergrundbilder anzeigen";
            this.checkBox_backgroundimages.UseVisualStyleBackColor = true;
            // 
            // checkBox_altstart
            // 
            this.checkBox_altstart.AutoSize = true;
            this.checkBox_altstart.Location = new System.Drawing.Point(12, 35);
            this.checkBox_altstart.Name = "checkBox_altstart";
            this.checkBox_altstart.Size = new System.Drawing.Size(170, 17);
            this.checkBox_altstart.TabIndex = 1;
            this.checkBox_altstart.Text = "Alternatives Startfenster";
            this.checkBox_altstart.UseVisualStyleBackColor = true;
            // 
            // checkBox_draganddrop
            // 
            this.checkBox_draganddrop.AutoSize = true;
            this.checkBox_draganddrop.Location = new System.Drawing.Point(12, 58);
            this.checkBox_draganddrop.Name = "checkBox_draganddrop";
            this.checkBox_draganddrop.Size = new System.Drawing.Size(140, 17);
            this.checkBox_draganddrop.TabIndex = 2;
            this.checkBox_draganddrop.Text = "Drag and Drop erlauben";
            this.checkBox_draganddrop.UseVisualStyleBackColor = true;
            // 
            // checkBox_autoupdate
            // 
            this.checkBox_autoupdate.AutoSize = true;
            this.checkBox_autoupdate.Location = new System.Drawing.Point(12, 81);
            this.checkBox_autoupdate.Name = "checkBox_autoupdate";
            this.checkBox_autoupdate.Size = new System.Drawing.Size(190, 17);
            this.checkBox_autoupdate.TabIndex = 3;
            this.checkBox_autoupdate.Text = "Beim Start nach Updates suchen";
            this.checkBox_autoupdate.UseVisualStyleBackColor = true;
            // 
            // checkBox_autogenerate
            // 
            this.checkBox_autogenerate.AutoSize = true;
            this.checkBox_autogenerate.Location = new System.Drawing.Point(12, 104);
            this.checkBox_autogenerate.Name = "checkBox_autogenerate";
            this.checkBox_autogenerate.Size = new System.Drawing.Size(180, 17);
            this.checkBox_autogenerate.TabIndex = 4;
            this.checkBox_autogenerate.Text = "Dateien automatisch erstellen";
            this.checkBox_autogenerate.UseVisualStyleBackColor = true;
            // 
            // checkBox_createspecials
            // 
            this.checkBox_createspecials.AutoSize = true;
            this.checkBox_createspecials.Location = new System.Drawing.Point(12, 127);
            this.checkBox_createspecials.Name = "checkBox_createspecials";
            this.checkBox_createspecials.Size = new System.Drawing.Size(200, 17);
            this.checkBox_createspecials.TabIndex = 5;
            this.checkBox_createspecials.Text = "Ordner für Specials erstellen";
            this.checkBox_createspecials.UseVisualStyleBackColor = true;
            // 
            // label_specials
            // 
            this.label_specials.AutoSize = true;
            this.label_specials.Location = new System.Drawing.Point(12, 156);
            this.label_specials.Name = "label_specials";
            this.label_specials.Size = new System.Drawing.Size(110, 13);
            this.label_specials.TabIndex = 6;
            this.label_specials.Text = "Ordner für Specials:";
            // 
            // textBox_specials
            // 
            this.textBox_specials.Location = new System.Drawing.Point(150, 153);
            this.textBox_specials.Name = "textBox_specials";
            this.textBox_specials.Size = new System.Drawing.Size(150, 20);
            this.textBox_specials.TabIndex = 7;
            // 
            // label_design
            // 
            this.label_design.AutoSize = true;
            this.label_design.Location = new System.Drawing.Point(12, 185);
            this.label_design.Name = "label_design";
            this.label_design.Size = new System.Drawing.Size(130, 13);
            this.label_design.TabIndex = 8;
            this.label_design.Text = "Hintergrund des Starters:";
            // 
            // textBox_design
            // 
            this.textBox_design.Location = new System.Drawing.Point(150, 182);
            this.textBox_design.Name = "textBox_design";
            this.textBox_design.Size = new System.Drawing.Size(200, 20);
            this.textBox_design.TabIndex = 9;
            // 
            // button_design
            // 
            this.button_design.Location = new System.Drawing.Point(356, 180);
            this.button_design.Name = "button_design";
            this.button_design.Size = new System.Drawing.Size(90, 23);
            this.button_design.TabIndex = 10;
            this.button_design.Text = "Durchsuchen";
            this.button_design.UseVisualStyleBackColor = true;
            this.button_design.Click += new System.EventHandler(this.button_design_Click);
            // 
            // label_savepath_txt
            // 
            this.label_savepath_txt.AutoSize = true;
            this.label_savepath_txt.Location = new System.Drawing.Point(12, 214);
            this.label_savepath_txt.Name = "label_savepath_txt";
            this.label_savepath_txt.Size = new System.Drawing.Size(75, 13);
            this.label_savepath_txt.TabIndex = 11;
            this.label_savepath_txt.Text = "Speicherpfad:";
            // 
            // label_savepath
            // 
            this.label_savepath.AutoEllipsis = true;
            this.label_savepath.Location = new System.Drawing.Point(150, 214);
            this.label_savepath.Name = "label_savepath";
            this.label_savepath.Size = new System.Drawing.Size(200, 13);
            this.label_savepath.TabIndex = 12;
            // 
            // button_savepath
            // 
            this.button_savepath.Location = new System.Drawing.Point(356, 209);
            this.button_savepath.Name = "button_savepath";
            this.button_savepath.Size = new System.Drawing.Size(90, 23);
            this.button_savepath.TabIndex = 13;
            this.button_savepath.Text = "Ändern";
            this.button_savepath.UseVisualStyleBackColor = true;
            this.button_savepath.Click += new System.EventHandler(this.button_savepath_Click);
            // 
            // label_update
            // 
            this.label_update.AutoSize = true;
            this.label_update.Location = new System.Drawing.Point(12, 248);
            this.label_update.Name = "label_update";
            this.label_update.Size = new System.Drawing.Size(0, 13);
            this.label_update.TabIndex = 14;
            // 
            // button_update
            // 
            this.button_update.Location = new System.Drawing.Point(12, 268);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(160, 23);
            this.button_update.TabIndex = 15;
            this.button_update.Text = "Nach Updates suchen";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(12, 310);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 31);
            this.button_save.TabIndex = 16;
            this.button_save.Text = "Speichern";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(356, 310);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 31);
            this.button_cancel.TabIndex = 17;
            this.button_cancel.Text = "Abbrechen";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Bilder|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Alle Dateien|*.*";
            this.openFileDialog1.Title = "Hintergrundbild auswählen";
            // 
            // Einstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(458, 353);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_update);
            this.Controls.Add(this.label_update);
            this.Controls.Add(this.button_savepath);
            this.Controls.Add(this.label_savepath);
            this.Controls.Add(this.label_savepath_txt);
            this.Controls.Add(this.button_design);
            this.Controls.Add(this.textBox_design);
            this.Controls.Add(this.label_design);
            this.Controls.Add(this.textBox_specials);
            this.Controls.Add(this.label_specials);
            this.Controls.Add(this.checkBox_createspecials);
            this.Controls.Add(this.checkBox_autogenerate);
            this.Controls.Add(this.checkBox_autoupdate);
            this.Controls.Add(this.checkBox_draganddrop);
            this.Controls.Add(this.checkBox_altstart);
            this.Controls.Add(this.checkBox_backgroundimages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Einstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.Einstellungen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
