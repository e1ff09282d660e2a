namespace Animeverwalter
{
    partial class AnimelistExport
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimelistExport));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_export_year = new System.Windows.Forms.CheckBox();
            this.checkBox_export_publisher = new System.Windows.Forms.CheckBox();
            this.checkBox_export_cover = new System.Windows.Forms.CheckBox();
            this.checkBox_export_info = new System.Windows.Forms.CheckBox();
            this.checkBox_export_producer = new System.Windows.Forms.CheckBox();
            this.checkBox_export_genre = new System.Windows.Forms.CheckBox();
            this.checkBox_export_typ = new System.Windows.Forms.CheckBox();
            this.checkBox_export_original = new System.Windows.Forms.CheckBox();
            this.checkBox_export_name = new System.Windows.Forms.CheckBox();
            this.label_info = new System.Windows.Forms.Label();
            this.radioButton_export_html = new System.Windows.Forms.RadioButton();
            this.radioButton_export_txt = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_close = new System.Windows.Forms.Button();
            this.button_export = new System.Windows.Forms.Button();
            this.checkBox_selectall = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_export_year);
            this.groupBox3.Controls.Add(this.checkBox_export_publisher);
            this.groupBox3.Controls.Add(this.checkBox_export_cover);
            this.groupBox3.Controls.Add(this.checkBox_export_info);
            this.groupBox3.Controls.Add(this.checkBox_export_producer);
            this.groupBox3.Controls.Add(this.checkBox_export_genre);
            this.groupBox3.Controls.Add(this.checkBox_export_typ);
            this.groupBox3.Controls.Add(this.checkBox_export_original);
            this.groupBox3.Controls.Add(this.checkBox_export_name);
            this.groupBox3.Location = new System.Drawing.Point(10, 113);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(354, 100);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Exportattribute";
            // 
            // checkBox_export_year
            // 
            this.checkBox_export_year.AutoSize = true;
            this.checkBox_export_year.Location = new System.Drawing.Point(235, 68);
            this.checkBox_export_year.Name = "checkBox_export_year";
            this.checkBox_export_year.Size = new System.Drawing.Size(107, 17);
            this.checkBox_export_year.TabIndex = 8;
            this.checkBox_export_year.Text = "Erscheinungsjahr";
            this.checkBox_export_year.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_publisher
            // 
            this.checkBox_export_publisher.AutoSize = true;
            this.checkBox_export_publisher.Location = new System.Drawing.Point(235, 44);
            this.checkBox_export_publisher.Name = "checkBox_export_publisher";
            this.checkBox_export_publisher.Size = new System.Drawing.Size(69, 17);
            this.checkBox_export_publisher.TabIndex = 7;
            this.checkBox_export_publisher.Text = "Publisher";
            this.checkBox_export_publisher.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_cover
            // 
            this.checkBox_export_cover.AutoSize = true;
            this.checkBox_export_cover.Location = new System.Drawing.Point(116, 68);
            this.checkBox_export_cover.Name = "checkBox_export_cover";
            this.checkBox_export_cover.Size = new System.Drawing.Size(54, 17);
            this.checkBox_export_cover.TabIndex = 6;
            this.checkBox_export_cover.Text = "Cover";
            this.checkBox_export_cover.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_info
            // 
            this.checkBox_export_info.AutoSize = true;
            this.checkBox_export_info.Location = new System.Drawing.Point(116, 44);
            this.checkBox_export_info.Name = "checkBox_export_info";
            this.checkBox_export_info.Size = new System.Drawing.Size(91, 17);
            this.checkBox_export_info.TabIndex = 5;
            this.checkBox_export_info.Text = "Beschreibung";
            this.checkBox_export_info.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_producer
            // 
            this.checkBox_export_producer.AutoSize = true;
            this.checkBox_export_producer.Location = new System.Drawing.Point(235, 19);
            this.checkBox_export_producer.Name = "checkBox_export_producer";
            this.checkBox_export_producer.Size = new System.Drawing.Size(69, 17);
            this.checkBox_export_producer.TabIndex = 4;
            this.checkBox_export_producer.Text = "Producer";
            this.checkBox_export_producer.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_genre
            // 
            this.checkBox_export_genre.AutoSize = true;
            this.checkBox_export_genre.Location = new System.Drawing.Point(116, 19);
            this.checkBox_export_genre.Name = "checkBox_export_genre";
            this.checkBox_export_genre.Size = new System.Drawing.Size(60, 17);
            this.checkBox_export_genre.TabIndex = 3;
            this.checkBox_export_genre.Text = "Genres";
            this.checkBox_export_genre.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_typ
            // 
            this.checkBox_export_typ.AutoSize = true;
            this.checkBox_export_typ.Location = new System.Drawing.Point(7, 68);
            this.checkBox_export_typ.Name = "checkBox_export_typ";
            this.checkBox_export_typ.Size = new System.Drawing.Size(44, 17);
            this.checkBox_export_typ.TabIndex = 2;
            this.checkBox_export_typ.Text = "Typ";
            this.checkBox_export_typ.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_original
            // 
            this.checkBox_export_original.AutoSize = true;
            this.checkBox_export_original.Location = new System.Drawing.Point(7, 44);
            this.checkBox_export_original.Name = "checkBox_export_original";
            this.checkBox_export_original.Size = new System.Drawing.Size(87, 17);
            this.checkBox_export_original.TabIndex = 1;
            this.checkBox_export_original.Text = "Originalname";
            this.checkBox_export_original.UseVisualStyleBackColor = true;
            // 
            // checkBox_export_name
            // 
            this.checkBox_export_name.AutoSize = true;
            this.checkBox_export_name.Location = new System.Drawing.Point(7, 20);
            this.checkBox_export_name.Name = "checkBox_export_name";
            this.checkBox_export_name.Size = new System.Drawing.Size(82, 17);
            this.checkBox_export_name.TabIndex = 0;
            this.checkBox_export_name.Text = "Serienname";
            this.checkBox_export_name.UseVisualStyleBackColor = true;
            // 
            // label_info
            // 
            this.label_info.AutoEllipsis = true;
            this.label_info.AutoSize = true;
            this.label_info.Location = new System.Drawing.Point(14, 81);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(35, 13);
            this.label_info.TabIndex = 3;
            this.label_info.Text = "label1";
            // 
            // radioButton_export_html
            // 
            this.radioButton_export_html.AutoSize = true;
            this.radioButton_export_html.Location = new System.Drawing.Point(17, 44);
            this.radioButton_export_html.Name = "radioButton_export_html";
            this.radioButton_export_html.Size = new System.Drawing.Size(104, 17);
            this.radioButton_export_html.TabIndex = 4;
            this.radioButton_export_html.TabStop = true;
            this.radioButton_export_html.Text = "Export als HTML";
            this.toolTip1.SetToolTip(this.radioButton_export_html, "Wird als komplette HTML-Seite exportiert. Etwas Design inklusive.");
            this.radioButton_export_html.UseVisualStyleBackColor = true;
            this.radioButton_export_html.CheckedChanged += new System.EventHandler(this.radioButton_export_html_CheckedChanged);
            // 
            // radioButton_export_txt
            // 
            this.radioButton_export_txt.AutoSize = true;
            this.radioButton_export_txt.Location = new System.Drawing.Point(17, 21);
            this.radioButton_export_txt.Name = "radioButton_export_txt";
            this.radioButton_export_txt.Size = new System.Drawing.Size(118, 17);
            this.radioButton_export_txt.TabIndex = 5;
            this.radioButton_export_txt.TabStop = true;
            this.radioButton_export_txt.Text = "Export als Textdatei";
            this.toolTip1.SetToolTip(this.radioButton_export_txt, "Datenbank wird als \"Animeliste.txt\" exportiert.");
            this.radioButton_export_txt.UseVisualStyleBackColor = true;
            this.radioButton_export_txt.CheckedChanged += new System.EventHandler(this.radioButton_export_txt_CheckedChanged);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(270, 246);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(94, 31);
            this.button_close.TabIndex = 6;
            this.button_close.Text = "Abbrechen";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_export
            // 
            this.button_export.Location = new System.Drawing.Point(126, 246);
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(94, 31);
            this.button_export.TabIndex = 7;
            this.button_export.Text = "Exportieren...";
            this.button_export.UseVisualStyleBackColor = true;
            this.button_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // checkBox_selectall
            // 
            this.checkBox_selectall.AutoSize = true;
            this.checkBox_selectall.Location = new System.Drawing.Point(15, 219);
            this.checkBox_selectall.Name = "checkBox_selectall";
            this.checkBox_selectall.Size = new System.Drawing.Size(165, 17);
            this.checkBox_selectall.TabIndex = 8;
            this.checkBox_selectall.Text = "Alle Informationen exportieren";
            this.checkBox_selectall.UseVisualStyleBackColor = true;
            this.checkBox_selectall.CheckedChanged += new System.EventHandler(this.checkBox_selectall_CheckedChanged);
            // 
            // AnimelistExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 289);
            this.Controls.Add(this.checkBox_selectall);
            this.Controls.Add(this.button_export);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.radioButton_export_txt);
            this.Controls.Add(this.radioButton_export_html);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AnimelistExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export der Seriendatenbank";
            this.Load += new System.EventHandler(this.AnimelistExport_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_export_year;
        private System.Windows.Forms.CheckBox checkBox_export_publisher;
        private System.Windows.Forms.CheckBox checkBox_export_cover;
        private System.Windows.Forms.CheckBox checkBox_export_info;
        private System.Windows.Forms.CheckBox checkBox_export_producer;
        private System.Windows.Forms.CheckBox checkBox_export_genre;
        private System.Windows.Forms.CheckBox checkBox_export_typ;
        private System.Windows.Forms.CheckBox checkBox_export_original;
        private System.Windows.Forms.CheckBox checkBox_export_name;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.RadioButton radioButton_export_html;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton radioButton_export_txt;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_export;
        private System.Windows.Forms.CheckBox checkBox_selectall;
    }
}
