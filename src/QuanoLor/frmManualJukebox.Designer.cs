namespace QuanoLor
{
    partial class frmManualJukebox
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboJukebox = new System.Windows.Forms.ComboBox();
            this.lvFilms = new System.Windows.Forms.ListView();
            this.Movie = new System.Windows.Forms.ColumnHeader();
            this.Filmshare = new System.Windows.Forms.ColumnHeader();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.Text = "Jukebox";
            // 
            // cboJukebox
            // 
            this.cboJukebox.DisplayMember = "JukeboxPath";
            this.cboJukebox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJukebox.Location = new System.Drawing.Point(70, 12);
            this.cboJukebox.Name = "cboJukebox";
            this.cboJukebox.Size = new System.Drawing.Size(397, 21);
            this.cboJukebox.TabIndex = 0;
            // 
            // lvFilms
            // 
            this.lvFilms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Movie,
            this.Filmshare});
            this.lvFilms.FullRowSelect = true;
            this.lvFilms.Location = new System.Drawing.Point(12, 41);
            this.lvFilms.Name = "lvFilms";
            this.lvFilms.Size = new System.Drawing.Size(455, 400);
            this.lvFilms.TabIndex = 1;
            this.lvFilms.UseCompatibleStateImageBehavior = false;
            this.lvFilms.View = System.Windows.Forms.View.Details;
            // 
            // Movie
            // 
            this.Movie.Text = "Movie";
            this.Movie.Width = 220;
            // 
            // Filmshare
            // 
            this.Filmshare.Text = "Movie Location";
            this.Filmshare.Width = 220;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(470, 41);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(116, 23);
            this.cmdAdd.TabIndex = 2;
            this.cmdAdd.Text = "Add To Jukebox";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(470, 70);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(116, 23);
            this.cmdClose.TabIndex = 3;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmManualJukebox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 453);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lvFilms);
            this.Controls.Add(this.cboJukebox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualJukebox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Jukebox";
            this.Load += new System.EventHandler(this.frmManualJukebox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboJukebox;
        private System.Windows.Forms.ListView lvFilms;
        private System.Windows.Forms.ColumnHeader Movie;
        private System.Windows.Forms.ColumnHeader Filmshare;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdClose;
    }
}
