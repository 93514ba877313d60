namespace QuanoLor
{
    partial class FilmShareEntry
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
            this.lvFilmshares = new System.Windows.Forms.ListView();
            this.Path = new System.Windows.Forms.ColumnHeader();
            this.Mede8erPath = new System.Windows.Forms.ColumnHeader();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilesharePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMede8erPath = new System.Windows.Forms.TextBox();
            this.cmdMede8erConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvFilmshares
            // 
            this.lvFilmshares.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Path,
            this.Mede8erPath});
            this.lvFilmshares.FullRowSelect = true;
            this.lvFilmshares.Location = new System.Drawing.Point(12, 12);
            this.lvFilmshares.MultiSelect = false;
            this.lvFilmshares.Name = "lvFilmshares";
            this.lvFilmshares.Size = new System.Drawing.Size(455, 184);
            this.lvFilmshares.TabIndex = 0;
            this.lvFilmshares.UseCompatibleStateImageBehavior = false;
            this.lvFilmshares.View = System.Windows.Forms.View.Details;
            // 
            // Path
            // 
            this.Path.Text = "Movie Location";
            this.Path.Width = 220;
            // 
            // Mede8erPath
            // 
            this.Mede8erPath.Text = "Mede8er Path To Movies";
            this.Mede8erPath.Width = 220;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(470, 12);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(116, 23);
            this.cmdAdd.TabIndex = 4;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(470, 41);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(116, 23);
            this.cmdDelete.TabIndex = 5;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(470, 70);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(116, 23);
            this.cmdClose.TabIndex = 6;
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
            // txtFilesharePath
            // 
            this.txtFilesharePath.Location = new System.Drawing.Point(90, 202);
            this.txtFilesharePath.Name = "txtFilesharePath";
            this.txtFilesharePath.Size = new System.Drawing.Size(377, 20);
            this.txtFilesharePath.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.Text = "Mede8er Path";
            // 
            // txtMede8erPath
            // 
            this.txtMede8erPath.Location = new System.Drawing.Point(90, 228);
            this.txtMede8erPath.Name = "txtMede8erPath";
            this.txtMede8erPath.Size = new System.Drawing.Size(377, 20);
            this.txtMede8erPath.TabIndex = 2;
            // 
            // cmdMede8erConfig
            // 
            this.cmdMede8erConfig.Location = new System.Drawing.Point(470, 226);
            this.cmdMede8erConfig.Name = "cmdMede8erConfig";
            this.cmdMede8erConfig.Size = new System.Drawing.Size(116, 23);
            this.cmdMede8erConfig.TabIndex = 3;
            this.cmdMede8erConfig.Text = "Mede8er Config";
            this.cmdMede8erConfig.UseVisualStyleBackColor = true;
            this.cmdMede8erConfig.Click += new System.EventHandler(this.cmdMede8erConfig_Click);
            // 
            // FilmShareEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 262);
            this.Controls.Add(this.cmdMede8erConfig);
            this.Controls.Add(this.txtMede8erPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFilesharePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lvFilmshares);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilmShareEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Movie Locations";
            this.Load += new System.EventHandler(this.FilmShareEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvFilmshares;
        private System.Windows.Forms.ColumnHeader Path;
        private System.Windows.Forms.ColumnHeader Mede8erPath;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilesharePath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMede8erPath;
        private System.Windows.Forms.Button cmdMede8erConfig;
    }
}
