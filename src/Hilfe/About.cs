/*
 * Shows a fixed dialog with the program name and a version line built from dbLoader.v; the close
 * button is also the cancel button, so Escape closes it.
 */
using System;
using System.Windows.Forms;

namespace Animeverwalter.Hilfe
{
    /// <summary>
    /// Zeigt Namen und Version des Programms.
    /// </summary>
    public class About : Form
    {
        private Label label_name;
        private Label label_version;
        private Button button_close;

        private System.ComponentModel.IContainer components = null;

        public About()
        {
            InitializeComponent();
            // label_version has no text in the designer code and is filled only here, after
            // InitializeComponent has created it.
            label_version.Text = "Version " + dbLoader.v;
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
            this.label_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(12, 15);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(127, 18);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "Animeverwalter";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(13, 45);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(45, 13);
            this.label_version.TabIndex = 1;
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.Location = new System.Drawing.Point(152, 75);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(90, 31);
            this.button_close.TabIndex = 2;
            this.button_close.Text = "Schliessen";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.ClientSize = new System.Drawing.Size(254, 118);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Über Animeverwalter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
