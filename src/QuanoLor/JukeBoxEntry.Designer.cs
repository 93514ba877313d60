namespace QuanoLor
{
    partial class JukeBoxEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvJukebox = new System.Windows.Forms.ListView();
            this.Path = new System.Windows.Forms.ColumnHeader();
            this.Days = new System.Windows.Forms.ColumnHeader();
            this.Manual = new System.Windows.Forms.ColumnHeader();
            this.JukeboxPlus = new System.Windows.Forms.ColumnHeader();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtJukeboxPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.chkJukeboxPlus = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            this.SuspendLayout();
            // 
            // lvJukebox
            // 
            this.lvJukebox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Path,
            this.Days,
            this.Manual,
            this.JukeboxPlus});
            this.lvJukebox.FullRowSelect = true;
            this.lvJukebox.Location = new System.Drawing.Point(12, 12);
            this.lvJukebox.MultiSelect = false;
            this.lvJukebox.Name = "lvJukebox";
            this.lvJukebox.Size = new System.Drawing.Size(455, 184);
            this.lvJukebox.TabIndex = 0;
            this.lvJukebox.UseCompatibleStateImageBehavior = false;
            this.lvJukebox.View = System.Windows.Forms.View.Details;
            // 
            // Path
            // 
            this.Path.Text = "Jukebox Location";
            this.Path.Width = 260;
            // 
            // Days
            // 
            this.Days.Text = "Days Old";
            this.Days.Width = 60;
            // 
            // Manual
            // 
            this.Manual.Text = "Manual";
            this.Manual.Width = 60;
            // 
            // JukeboxPlus
            // 
            this.JukeboxPlus.Text = "Jukebox+";
            this.JukeboxPlus.Width = 60;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(470, 12);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(116, 23);
            this.cmdAdd.TabIndex = 6;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(470, 41);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(116, 23);
            this.cmdDelete.TabIndex = 7;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(470, 70);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(116, 23);
            this.cmdClose.TabIndex = 8;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.Text = "Location";
            // 
            // txtJukeboxPath
            // 
            this.txtJukeboxPath.Location = new System.Drawing.Point(70, 202);
            this.txtJukeboxPath.Name = "txtJukeboxPath";
            this.txtJukeboxPath.Size = new System.Drawing.Size(397, 20);
            this.txtJukeboxPath.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.Text = "Days Old";
            // 
            // numDays
            // 
            this.numDays.Location = new System.Drawing.Point(70, 229);
            this.numDays.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(60, 20);
            this.numDays.TabIndex = 2;
            // 
            // chkManual
            // 
            this.chkManual.AutoSize = true;
            this.chkManual.Location = new System.Drawing.Point(150, 230);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(101, 17);
            this.chkManual.TabIndex = 3;
            this.chkManual.Text = "Manual Jukebox";
            this.chkManual.UseVisualStyleBackColor = true;
            // 
            // chkJukeboxPlus
            // 
            this.chkJukeboxPlus.AutoSize = true;
            this.chkJukeboxPlus.Location = new System.Drawing.Point(270, 230);
            this.chkJukeboxPlus.Name = "chkJukeboxPlus";
            this.chkJukeboxPlus.Size = new System.Drawing.Size(70, 17);
            this.chkJukeboxPlus.TabIndex = 4;
            this.chkJukeboxPlus.Text = "Jukebox+";
            this.chkJukeboxPlus.UseVisualStyleBackColor = true;
            // 
            // JukeBoxEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 262);
            this.Controls.Add(this.chkJukeboxPlus);
            this.Controls.Add(this.chkManual);
            this.Controls.Add(this.numDays);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtJukeboxPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lvJukebox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JukeBoxEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JukeBox Locations";
            this.Load += new System.EventHandler(this.JukeBoxEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvJukebox;
        private System.Windows.Forms.ColumnHeader Path;
        private System.Windows.Forms.ColumnHeader Days;
        private System.Windows.Forms.ColumnHeader Manual;
        private System.Windows.Forms.ColumnHeader JukeboxPlus;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtJukeboxPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.CheckBox chkManual;
        private System.Windows.Forms.CheckBox chkJukeboxPlus;
    }
}
