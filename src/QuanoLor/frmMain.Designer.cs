namespace QuanoLor
{
    partial class frmMain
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
            this.cmdJukeBox = new System.Windows.Forms.Button();
            this.cmdFilmshares = new System.Windows.Forms.Button();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbModifiedOnly = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdRegenDB = new System.Windows.Forms.Button();
            this.cmdOrphanedFilms = new System.Windows.Forms.Button();
            this.cmdDeleteMovie = new System.Windows.Forms.Button();
            this.cmdManual = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chkSetUnwatchedGenre = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUnwatchedGenre = new System.Windows.Forms.TextBox();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.lvOutput = new System.Windows.Forms.ListView();
            this.Path = new System.Windows.Forms.ColumnHeader();
            this.Mede8erPath = new System.Windows.Forms.ColumnHeader();
            this.JukeboxPath = new System.Windows.Forms.ColumnHeader();
            this.JukeboxPlus = new System.Windows.Forms.ColumnHeader();
            this.chkCopyWatchedFile = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkDirector = new System.Windows.Forms.CheckBox();
            this.chkPlot = new System.Windows.Forms.CheckBox();
            this.chkThumbgen = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkNewFilmGraphic = new System.Windows.Forms.CheckBox();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.txtNewGenre = new System.Windows.Forms.TextBox();
            this.chkNewGenre = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdJukeBox
            // 
            this.cmdJukeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdJukeBox.Location = new System.Drawing.Point(741, 12);
            this.cmdJukeBox.Name = "cmdJukeBox";
            this.cmdJukeBox.Size = new System.Drawing.Size(164, 23);
            this.cmdJukeBox.TabIndex = 1;
            this.cmdJukeBox.Text = "Set JukeBox Location";
            this.cmdJukeBox.UseVisualStyleBackColor = true;
            this.cmdJukeBox.Click += new System.EventHandler(this.cmdJukeBox_Click);
            // 
            // cmdFilmshares
            // 
            this.cmdFilmshares.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilmshares.Location = new System.Drawing.Point(741, 41);
            this.cmdFilmshares.Name = "cmdFilmshares";
            this.cmdFilmshares.Size = new System.Drawing.Size(164, 23);
            this.cmdFilmshares.TabIndex = 2;
            this.cmdFilmshares.Text = "Set Movie Locations";
            this.cmdFilmshares.UseVisualStyleBackColor = true;
            this.cmdFilmshares.Click += new System.EventHandler(this.cmdFilmshares_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcess.Location = new System.Drawing.Point(741, 70);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(164, 23);
            this.cmdProcess.TabIndex = 3;
            this.cmdProcess.Text = "Create Jukebox";
            this.cmdProcess.UseVisualStyleBackColor = true;
            this.cmdProcess.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(741, 631);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(165, 23);
            this.cmdExit.TabIndex = 10;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 623);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 26);
            this.label1.TabIndex = 16;
            this.label1.Text = "Coded by A. Developer for Mede8er community\r\nv1.0.0.24 beta 27/03/2013";
            // 
            // rbModifiedOnly
            // 
            this.rbModifiedOnly.AutoSize = true;
            this.rbModifiedOnly.Checked = true;
            this.rbModifiedOnly.Location = new System.Drawing.Point(16, 19);
            this.rbModifiedOnly.Name = "rbModifiedOnly";
            this.rbModifiedOnly.Size = new System.Drawing.Size(111, 17);
            this.rbModifiedOnly.TabIndex = 6;
            this.rbModifiedOnly.TabStop = true;
            this.rbModifiedOnly.Text = "New and Modified";
            this.rbModifiedOnly.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(16, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(36, 17);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "All";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbModifiedOnly);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(742, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 69);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Movies To Process";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 623);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 26);
            this.label2.TabIndex = 21;
            this.label2.Text = "To Do\r\nBug on deleting movie. Won't delete all .t files.";
            this.label2.Visible = false;
            // 
            // cmdRegenDB
            // 
            this.cmdRegenDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRegenDB.Location = new System.Drawing.Point(741, 129);
            this.cmdRegenDB.Name = "cmdRegenDB";
            this.cmdRegenDB.Size = new System.Drawing.Size(164, 23);
            this.cmdRegenDB.TabIndex = 5;
            this.cmdRegenDB.Text = "Regenerate Mede8er.db";
            this.cmdRegenDB.UseVisualStyleBackColor = true;
            this.cmdRegenDB.Click += new System.EventHandler(this.cmdRegenDB_Click);
            // 
            // cmdOrphanedFilms
            // 
            this.cmdOrphanedFilms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOrphanedFilms.Location = new System.Drawing.Point(741, 157);
            this.cmdOrphanedFilms.Name = "cmdOrphanedFilms";
            this.cmdOrphanedFilms.Size = new System.Drawing.Size(165, 23);
            this.cmdOrphanedFilms.TabIndex = 6;
            this.cmdOrphanedFilms.Text = "Orphaned Movies";
            this.cmdOrphanedFilms.UseVisualStyleBackColor = true;
            this.cmdOrphanedFilms.Click += new System.EventHandler(this.cmdOrphanedFilms_Click);
            // 
            // cmdDeleteMovie
            // 
            this.cmdDeleteMovie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDeleteMovie.Location = new System.Drawing.Point(741, 184);
            this.cmdDeleteMovie.Name = "cmdDeleteMovie";
            this.cmdDeleteMovie.Size = new System.Drawing.Size(165, 23);
            this.cmdDeleteMovie.TabIndex = 7;
            this.cmdDeleteMovie.Text = "Delete Movie";
            this.cmdDeleteMovie.UseVisualStyleBackColor = true;
            this.cmdDeleteMovie.Visible = false;
            this.cmdDeleteMovie.Click += new System.EventHandler(this.cmdDeleteMovie_Click);
            // 
            // cmdManual
            // 
            this.cmdManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdManual.Location = new System.Drawing.Point(741, 99);
            this.cmdManual.Name = "cmdManual";
            this.cmdManual.Size = new System.Drawing.Size(162, 23);
            this.cmdManual.TabIndex = 4;
            this.cmdManual.Text = "Manual Jukebox";
            this.cmdManual.UseVisualStyleBackColor = true;
            this.cmdManual.Click += new System.EventHandler(this.cmdManual_Click);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button2.Location = new System.Drawing.Point(609, 631);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 29;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Location = new System.Drawing.Point(528, 631);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 30;
            this.button1.Text = "Shares";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // chkSetUnwatchedGenre
            // 
            this.chkSetUnwatchedGenre.AutoSize = true;
            this.chkSetUnwatchedGenre.Location = new System.Drawing.Point(9, 19);
            this.chkSetUnwatchedGenre.Name = "chkSetUnwatchedGenre";
            this.chkSetUnwatchedGenre.Size = new System.Drawing.Size(135, 17);
            this.chkSetUnwatchedGenre.TabIndex = 33;
            this.chkSetUnwatchedGenre.Text = "Add Unwatched Genre";
            this.chkSetUnwatchedGenre.UseVisualStyleBackColor = true;
            this.chkSetUnwatchedGenre.CheckedChanged += new System.EventHandler(this.chkSetUnwatchedGenre_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtUnwatchedGenre);
            this.groupBox2.Controls.Add(this.chkSetUnwatchedGenre);
            this.groupBox2.Location = new System.Drawing.Point(738, 408);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(172, 73);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Unwatched Genre";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "Genre";
            // 
            // txtUnwatchedGenre
            // 
            this.txtUnwatchedGenre.Enabled = false;
            this.txtUnwatchedGenre.Location = new System.Drawing.Point(57, 42);
            this.txtUnwatchedGenre.MaxLength = 20;
            this.txtUnwatchedGenre.Name = "txtUnwatchedGenre";
            this.txtUnwatchedGenre.Size = new System.Drawing.Size(109, 20);
            this.txtUnwatchedGenre.TabIndex = 34;
            this.txtUnwatchedGenre.TextChanged += new System.EventHandler(this.txtUnwatchedGenre_TextChanged);
            this.txtUnwatchedGenre.Leave += new System.EventHandler(this.txtUnwatchedGenre_Leave);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 36;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lvOutput
            // 
            this.lvOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Path,
            this.Mede8erPath,
            this.JukeboxPath,
            this.JukeboxPlus});
            this.lvOutput.FullRowSelect = true;
            this.lvOutput.Location = new System.Drawing.Point(16, 9);
            this.lvOutput.MultiSelect = false;
            this.lvOutput.Name = "lvOutput";
            this.lvOutput.Size = new System.Drawing.Size(717, 598);
            this.lvOutput.TabIndex = 38;
            this.lvOutput.UseCompatibleStateImageBehavior = false;
            this.lvOutput.View = System.Windows.Forms.View.Details;
            this.lvOutput.SelectedIndexChanged += new System.EventHandler(this.lvOutput_SelectedIndexChanged_1);
            // 
            // Path
            // 
            this.Path.Text = "Movies Processed";
            this.Path.Width = 560;
            // 
            // Mede8erPath
            // 
            this.Mede8erPath.Text = "Mede8er Path To Movies";
            this.Mede8erPath.Width = 0;
            // 
            // JukeboxPath
            // 
            this.JukeboxPath.Width = 0;
            // 
            // JukeboxPlus
            // 
            this.JukeboxPlus.Width = 0;
            // 
            // chkCopyWatchedFile
            // 
            this.chkCopyWatchedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCopyWatchedFile.AutoSize = true;
            this.chkCopyWatchedFile.Location = new System.Drawing.Point(739, 290);
            this.chkCopyWatchedFile.Name = "chkCopyWatchedFile";
            this.chkCopyWatchedFile.Size = new System.Drawing.Size(175, 17);
            this.chkCopyWatchedFile.TabIndex = 40;
            this.chkCopyWatchedFile.Text = "Copy Watched File To Jukebox";
            this.chkCopyWatchedFile.UseVisualStyleBackColor = true;
            this.chkCopyWatchedFile.CheckedChanged += new System.EventHandler(this.chkCopyWatchedFile_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkDirector);
            this.groupBox3.Controls.Add(this.chkPlot);
            this.groupBox3.Controls.Add(this.chkThumbgen);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(739, 317);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(166, 85);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "XML Validation";
            // 
            // chkDirector
            // 
            this.chkDirector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDirector.Location = new System.Drawing.Point(9, 65);
            this.chkDirector.Name = "chkDirector";
            this.chkDirector.Size = new System.Drawing.Size(148, 17);
            this.chkDirector.TabIndex = 29;
            this.chkDirector.Text = "Check For Director";
            this.chkDirector.UseVisualStyleBackColor = true;
            this.chkDirector.CheckedChanged += new System.EventHandler(this.chkDirector_CheckedChanged);
            // 
            // chkPlot
            // 
            this.chkPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPlot.Location = new System.Drawing.Point(9, 42);
            this.chkPlot.Name = "chkPlot";
            this.chkPlot.Size = new System.Drawing.Size(148, 17);
            this.chkPlot.TabIndex = 28;
            this.chkPlot.Text = "Check For Plot";
            this.chkPlot.UseVisualStyleBackColor = true;
            this.chkPlot.CheckedChanged += new System.EventHandler(this.chkPlot_CheckedChanged);
            // 
            // chkThumbgen
            // 
            this.chkThumbgen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkThumbgen.Location = new System.Drawing.Point(9, 19);
            this.chkThumbgen.Name = "chkThumbgen";
            this.chkThumbgen.Size = new System.Drawing.Size(148, 17);
            this.chkThumbgen.TabIndex = 27;
            this.chkThumbgen.Text = "Process Thumbgen XMLs";
            this.chkThumbgen.UseVisualStyleBackColor = true;
            this.chkThumbgen.CheckedChanged += new System.EventHandler(this.chkThumbgen_CheckedChanged);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(200, 9);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 42;
            this.button4.Text = "Hello Med";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.chkNewFilmGraphic);
            this.groupBox4.Controls.Add(this.numDays);
            this.groupBox4.Controls.Add(this.txtNewGenre);
            this.groupBox4.Controls.Add(this.chkNewGenre);
            this.groupBox4.Location = new System.Drawing.Point(737, 484);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(172, 124);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "New Movie Genre";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Genre";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Days Old";
            // 
            // chkNewFilmGraphic
            // 
            this.chkNewFilmGraphic.AutoSize = true;
            this.chkNewFilmGraphic.Location = new System.Drawing.Point(9, 98);
            this.chkNewFilmGraphic.Name = "chkNewFilmGraphic";
            this.chkNewFilmGraphic.Size = new System.Drawing.Size(107, 17);
            this.chkNewFilmGraphic.TabIndex = 36;
            this.chkNewFilmGraphic.Text = "Update folder.jpg";
            this.chkNewFilmGraphic.UseVisualStyleBackColor = true;
            this.chkNewFilmGraphic.CheckedChanged += new System.EventHandler(this.chkNewFilmGraphic_CheckedChanged);
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(62, 72);
            this.numDays.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(104, 20);
            this.numDays.TabIndex = 35;
            this.numDays.ValueChanged += new System.EventHandler(this.numDays_ValueChanged);
            this.numDays.Leave += new System.EventHandler(this.numDays_Leave);
            // 
            // txtNewGenre
            // 
            this.txtNewGenre.Enabled = false;
            this.txtNewGenre.Location = new System.Drawing.Point(62, 42);
            this.txtNewGenre.MaxLength = 20;
            this.txtNewGenre.Name = "txtNewGenre";
            this.txtNewGenre.Size = new System.Drawing.Size(104, 20);
            this.txtNewGenre.TabIndex = 34;
            this.txtNewGenre.TextChanged += new System.EventHandler(this.txtNewGenre_TextChanged);
            this.txtNewGenre.Leave += new System.EventHandler(this.txtNewGenre_Leave);
            // 
            // chkNewGenre
            // 
            this.chkNewGenre.AutoSize = true;
            this.chkNewGenre.Location = new System.Drawing.Point(9, 19);
            this.chkNewGenre.Name = "chkNewGenre";
            this.chkNewGenre.Size = new System.Drawing.Size(123, 17);
            this.chkNewGenre.TabIndex = 33;
            this.chkNewGenre.Text = "Add New Film Genre";
            this.chkNewGenre.UseVisualStyleBackColor = true;
            this.chkNewGenre.CheckedChanged += new System.EventHandler(this.chkNewGenre_CheckedChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(917, 665);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.chkCopyWatchedFile);
            this.Controls.Add(this.lvOutput);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.cmdManual);
            this.Controls.Add(this.cmdDeleteMovie);
            this.Controls.Add(this.cmdOrphanedFilms);
            this.Controls.Add(this.cmdRegenDB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdProcess);
            this.Controls.Add(this.cmdFilmshares);
            this.Controls.Add(this.cmdJukeBox);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mede8er Aggregated Jukebox Manager";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdJukeBox;
        private System.Windows.Forms.Button cmdFilmshares;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbModifiedOnly;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdRegenDB;
        private System.Windows.Forms.Button cmdOrphanedFilms;
        private System.Windows.Forms.Button cmdDeleteMovie;
        private System.Windows.Forms.Button cmdManual;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox chkSetUnwatchedGenre;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtUnwatchedGenre;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ListView lvOutput;
        private System.Windows.Forms.ColumnHeader Path;
        private System.Windows.Forms.ColumnHeader Mede8erPath;
        private System.Windows.Forms.ColumnHeader JukeboxPath;
        private System.Windows.Forms.CheckBox chkCopyWatchedFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkDirector;
        private System.Windows.Forms.CheckBox chkPlot;
        private System.Windows.Forms.CheckBox chkThumbgen;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.ColumnHeader JukeboxPlus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtNewGenre;
        private System.Windows.Forms.CheckBox chkNewGenre;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.CheckBox chkNewFilmGraphic;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
