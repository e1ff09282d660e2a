namespace Animeverwalter
{
    partial class Animeepisodes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Animeepisodes));
            this.pictureBox1_cover = new System.Windows.Forms.PictureBox();
            this.label_name = new System.Windows.Forms.Label();
            this.label_original = new System.Windows.Forms.Label();
            this.label_genre = new System.Windows.Forms.Label();
            this.textBox_info = new System.Windows.Forms.TextBox();
            this.listBox_episodes = new System.Windows.Forms.ListBox();
            this.button_next = new System.Windows.Forms.Button();
            this.button_aktuell = new System.Windows.Forms.Button();
            this.button_previous = new System.Windows.Forms.Button();
            this.button_lesezeichen = new System.Windows.Forms.Button();
            this.button_specials = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button_edit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_back = new System.Windows.Forms.Button();
            this.label_publisher_txt = new System.Windows.Forms.Label();
            this.label_producer_txt = new System.Windows.Forms.Label();
            this.label_year_txt = new System.Windows.Forms.Label();
            this.label_original_txt = new System.Windows.Forms.Label();
            this.label_genres_txt = new System.Windows.Forms.Label();
            this.label_producer = new System.Windows.Forms.Label();
            this.label_publisher = new System.Windows.Forms.Label();
            this.label_year = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1_cover)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1_cover
            // 
            this.pictureBox1_cover.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1_cover.Name = "pictureBox1_cover";
            this.pictureBox1_cover.Size = new System.Drawing.Size(280, 280);
            this.pictureBox1_cover.TabIndex = 0;
            this.pictureBox1_cover.TabStop = false;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_name.Location = new System.Drawing.Point(300, 13);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(52, 18);
            this.label_name.TabIndex = 1;
            this.label_name.Text = "label1";
            // 
            // label_original
            // 
            this.label_original.AutoSize = true;
            this.label_original.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_original.Location = new System.Drawing.Point(402, 55);
            this.label_original.Name = "label_original";
            this.label_original.Size = new System.Drawing.Size(41, 15);
            this.label_original.TabIndex = 2;
            this.label_original.Text = "label1";
            // 
            // label_genre
            // 
            this.label_genre.AutoSize = true;
            this.label_genre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_genre.Location = new System.Drawing.Point(377, 82);
            this.label_genre.Name = "label_genre";
            this.label_genre.Size = new System.Drawing.Size(41, 15);
            this.label_genre.TabIndex = 3;
            this.label_genre.Text = "label1";
            // 
            // textBox_info
            // 
            this.textBox_info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_info.Location = new System.Drawing.Point(299, 225);
            this.textBox_info.Multiline = true;
            this.textBox_info.Name = "textBox_info";
            this.textBox_info.ReadOnly = true;
            this.textBox_info.Size = new System.Drawing.Size(361, 207);
            this.textBox_info.TabIndex = 4;
            this.textBox_info.TabStop = false;
            // 
            // listBox_episodes
            // 
            this.listBox_episodes.AllowDrop = true;
            this.listBox_episodes.FormattingEnabled = true;
            this.listBox_episodes.HorizontalScrollbar = true;
            this.listBox_episodes.Location = new System.Drawing.Point(666, 41);
            this.listBox_episodes.Name = "listBox_episodes";
            this.listBox_episodes.Size = new System.Drawing.Size(271, 394);
            this.listBox_episodes.Sorted = true;
            this.listBox_episodes.TabIndex = 5;
            this.listBox_episodes.TabStop = false;
            this.toolTip1.SetToolTip(this.listBox_episodes, "Wenn \"Drag and Drop\" aktiviert ist, ziehen Sie Dateien in diese ListBox, um sie in den aktuellen Ordner zu kopieren. Vorhandene Dateien werden überschrieben.");
            this.listBox_episodes.SelectedIndexChanged += new System.EventHandler(this.listBox_episodes_SelectedIndexChanged);
            this.listBox_episodes.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_episodes_DragDrop);
            this.listBox_episodes.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_episodes_DragOver);
            this.listBox_episodes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_episodes_MouseDoubleClick);
            // 
            // button_next
            // 
            this.button_next.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_next.Location = new System.Drawing.Point(252, 299);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(41, 47);
            this.button_next.TabIndex = 6;
            this.button_next.Text = ">";
            this.toolTip1.SetToolTip(this.button_next, "Nächste Episode markieren");
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_aktuell
            // 
            this.button_aktuell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_aktuell.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_aktuell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_aktuell.Image = global::Animeverwalter.Properties.Resources.wmp;
            this.button_aktuell.Location = new System.Drawing.Point(159, 299);
            this.button_aktuell.Name = "button_aktuell";
            this.button_aktuell.Size = new System.Drawing.Size(87, 87);
            this.button_aktuell.TabIndex = 7;
            this.button_aktuell.Text = "Episode abspielen";
            this.toolTip1.SetToolTip(this.button_aktuell, "Aktuell markierte Episode abspielen");
            this.button_aktuell.UseVisualStyleBackColor = true;
            this.button_aktuell.Click += new System.EventHandler(this.button_aktuell_Click);
            // 
            // button_previous
            // 
            this.button_previous.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_previous.Location = new System.Drawing.Point(112, 299);
            this.button_previous.Name = "button_previous";
            this.button_previous.Size = new System.Drawing.Size(41, 47);
            this.button_previous.TabIndex = 8;
            this.button_previous.Text = "<";
            this.toolTip1.SetToolTip(this.button_previous, "Vorherige Episode markieren");
            this.button_previous.UseVisualStyleBackColor = true;
            this.button_previous.Click += new System.EventHandler(this.button_previous_Click);
            // 
            // button_lesezeichen
            // 
            this.button_lesezeichen.Location = new System.Drawing.Point(13, 299);
            this.button_lesezeichen.Name = "button_lesezeichen";
            this.button_lesezeichen.Size = new System.Drawing.Size(93, 47);
            this.button_lesezeichen.TabIndex = 9;
            this.button_lesezeichen.Text = "Lesezeichen setzen";
            this.toolTip1.SetToolTip(this.button_lesezeichen, "Lesezeichen für die aktuell markierte Episode setzen");
            this.button_lesezeichen.UseVisualStyleBackColor = true;
            this.button_lesezeichen.Click += new System.EventHandler(this.button_lesezeichen_Click);
            // 
            // button_specials
            // 
            this.button_specials.Location = new System.Drawing.Point(12, 352);
            this.button_specials.Name = "button_specials";
            this.button_specials.Size = new System.Drawing.Size(141, 39);
            this.button_specials.TabIndex = 10;
            this.button_specials.Text = "OVA's und Specials anzeigen";
            this.toolTip1.SetToolTip(this.button_specials, "OVAS, OADs und Specials anzeigen");
            this.button_specials.UseVisualStyleBackColor = true;
            this.button_specials.Click += new System.EventHandler(this.button_specials_Click);
            // 
            // button5
            // 
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.Location = new System.Drawing.Point(535, 189);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(27, 28);
            this.button5.TabIndex = 16;
            this.button5.TabStop = false;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
            this.button5.MouseHover += new System.EventHandler(this.button5_MouseHover);
            // 
            // button4
            // 
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.Location = new System.Drawing.Point(499, 189);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(27, 28);
            this.button4.TabIndex = 15;
            this.button4.TabStop = false;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
            this.button4.MouseHover += new System.EventHandler(this.button4_MouseHover);
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Location = new System.Drawing.Point(463, 189);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(27, 28);
            this.button3.TabIndex = 14;
            this.button3.TabStop = false;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            this.button3.MouseHover += new System.EventHandler(this.button3_MouseHover);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Location = new System.Drawing.Point(427, 189);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(27, 28);
            this.button2.TabIndex = 13;
            this.button2.TabStop = false;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.MouseHover += new System.EventHandler(this.button2_MouseHover);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(391, 189);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 28);
            this.button1.TabIndex = 12;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.MouseHover += new System.EventHandler(this.button1_MouseHover);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(300, 195);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Bewertung:";
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(12, 398);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(141, 23);
            this.button_edit.TabIndex = 18;
            this.button_edit.Text = "Serie bearbeiten";
            this.toolTip1.SetToolTip(this.button_edit, "Die Attribute dieser Serie bearbeiten");
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // button_back
            // 
            this.button_back.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_back.Location = new System.Drawing.Point(218, 398);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(75, 23);
            this.button_back.TabIndex = 19;
            this.button_back.Text = "Zurück";
            this.toolTip1.SetToolTip(this.button_back, "Zurück zur Serienauswahl");
            this.button_back.UseVisualStyleBackColor = true;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // label_publisher_txt
            // 
            this.label_publisher_txt.AutoSize = true;
            this.label_publisher_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_publisher_txt.Location = new System.Drawing.Point(300, 145);
            this.label_publisher_txt.Name = "label_publisher_txt";
            this.label_publisher_txt.Size = new System.Drawing.Size(67, 13);
            this.label_publisher_txt.TabIndex = 20;
            this.label_publisher_txt.Text = "Publisher: ";
            // 
            // label_producer_txt
            // 
            this.label_producer_txt.AutoSize = true;
            this.label_producer_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_producer_txt.Location = new System.Drawing.Point(300, 118);
            this.label_producer_txt.Name = "label_producer_txt";
            this.label_producer_txt.Size = new System.Drawing.Size(66, 13);
            this.label_producer_txt.TabIndex = 21;
            this.label_producer_txt.Text = "Producer: ";
            // 
            // label_year_txt
            // 
            this.label_year_txt.AutoSize = true;
            this.label_year_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_year_txt.Location = new System.Drawing.Point(299, 172);
            this.label_year_txt.Name = "label_year_txt";
            this.label_year_txt.Size = new System.Drawing.Size(112, 13);
            this.label_year_txt.TabIndex = 22;
            this.label_year_txt.Text = "Erscheinungsjahr: ";
            // 
            // label_original_txt
            // 
            this.label_original_txt.AutoSize = true;
            this.label_original_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_original_txt.Location = new System.Drawing.Point(299, 55);
            this.label_original_txt.Name = "label_original_txt";
            this.label_original_txt.Size = new System.Drawing.Size(102, 15);
            this.label_original_txt.TabIndex = 23;
            this.label_original_txt.Text = "Originalname: ";
            // 
            // label_genres_txt
            // 
            this.label_genres_txt.AutoSize = true;
            this.label_genres_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_genres_txt.Location = new System.Drawing.Point(300, 82);
            this.label_genres_txt.Name = "label_genres_txt";
            this.label_genres_txt.Size = new System.Drawing.Size(61, 15);
            this.label_genres_txt.TabIndex = 24;
            this.label_genres_txt.Text = "Genres: ";
            // 
            // label_producer
            // 
            this.label_producer.AutoSize = true;
            this.label_producer.Location = new System.Drawing.Point(377, 118);
            this.label_producer.Name = "label_producer";
            this.label_producer.Size = new System.Drawing.Size(35, 13);
            this.label_producer.TabIndex = 25;
            this.label_producer.Text = "label2";
            // 
            // label_publisher
            // 
            this.label_publisher.AutoSize = true;
            this.label_publisher.Location = new System.Drawing.Point(377, 145);
            this.label_publisher.Name = "label_publisher";
            this.label_publisher.Size = new System.Drawing.Size(35, 13);
            this.label_publisher.TabIndex = 26;
            this.label_publisher.Text = "label2";
            // 
            // label_year
            // 
            this.label_year.AutoSize = true;
            this.label_year.Location = new System.Drawing.Point(408, 172);
            this.label_year.Name = "label_year";
            this.label_year.Size = new System.Drawing.Size(35, 13);
            this.label_year.TabIndex = 27;
            this.label_year.Text = "label2";
            // 
            // Animeepisodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.button_back;
            this.ClientSize = new System.Drawing.Size(949, 444);
            this.Controls.Add(this.label_year);
            this.Controls.Add(this.label_publisher);
            this.Controls.Add(this.label_producer);
            this.Controls.Add(this.label_genres_txt);
            this.Controls.Add(this.label_original_txt);
            this.Controls.Add(this.label_year_txt);
            this.Controls.Add(this.label_producer_txt);
            this.Controls.Add(this.label_publisher_txt);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_specials);
            this.Controls.Add(this.button_lesezeichen);
            this.Controls.Add(this.button_previous);
            this.Controls.Add(this.button_aktuell);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.listBox_episodes);
            this.Controls.Add(this.textBox_info);
            this.Controls.Add(this.label_genre);
            this.Controls.Add(this.label_original);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.pictureBox1_cover);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Animeepisodes";
            this.Text = "Animeepisodes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Animeepisodes_FormClosing);
            this.Load += new System.EventHandler(this.Animeepisodes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1_cover)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1_cover;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_original;
        private System.Windows.Forms.Label label_genre;
        private System.Windows.Forms.TextBox textBox_info;
        private System.Windows.Forms.ListBox listBox_episodes;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_aktuell;
        private System.Windows.Forms.Button button_previous;
        private System.Windows.Forms.Button button_lesezeichen;
        private System.Windows.Forms.Button button_specials;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_edit;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Label label_publisher_txt;
        private System.Windows.Forms.Label label_producer_txt;
        private System.Windows.Forms.Label label_year_txt;
        private System.Windows.Forms.Label label_original_txt;
        private System.Windows.Forms.Label label_genres_txt;
        private System.Windows.Forms.Label label_producer;
        private System.Windows.Forms.Label label_publisher;
        private System.Windows.Forms.Label label_year;
    }
}
