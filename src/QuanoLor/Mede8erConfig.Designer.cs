namespace QuanoLor
{
    partial class Mede8erConfig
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
            this.lvOutput = new System.Windows.Forms.ListView();
            this.Path = new System.Windows.Forms.ColumnHeader();
            this.cmdUse = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdLocate = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvOutput
            // 
            this.lvOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Path});
            this.lvOutput.FullRowSelect = true;
            this.lvOutput.Location = new System.Drawing.Point(12, 12);
            this.lvOutput.MultiSelect = false;
            this.lvOutput.Name = "lvOutput";
            this.lvOutput.Size = new System.Drawing.Size(455, 184);
            this.lvOutput.TabIndex = 25;
            this.lvOutput.UseCompatibleStateImageBehavior = false;
            this.lvOutput.View = System.Windows.Forms.View.Details;
            // 
            // Path
            // 
            this.Path.Text = "Path";
            this.Path.Width = 600;
            // 
            // cmdUse
            // 
            this.cmdUse.Location = new System.Drawing.Point(470, 41);
            this.cmdUse.Name = "cmdUse";
            this.cmdUse.Size = new System.Drawing.Size(116, 23);
            this.cmdUse.TabIndex = 26;
            this.cmdUse.Text = "Use";
            this.cmdUse.UseVisualStyleBackColor = true;
            this.cmdUse.Click += new System.EventHandler(this.cmdUse_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(473, 70);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(113, 23);
            this.cmdCancel.TabIndex = 27;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdLocate
            // 
            this.cmdLocate.Location = new System.Drawing.Point(470, 12);
            this.cmdLocate.Name = "cmdLocate";
            this.cmdLocate.Size = new System.Drawing.Size(116, 23);
            this.cmdLocate.TabIndex = 28;
            this.cmdLocate.Text = "Locate Config";
            this.cmdLocate.UseVisualStyleBackColor = true;
            this.cmdLocate.Click += new System.EventHandler(this.cmdLocate_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(474, 109);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 23);
            this.button1.TabIndex = 29;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Mede8erConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 208);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdLocate);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdUse);
            this.Controls.Add(this.lvOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mede8erConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mede8er Config File";
            this.Load += new System.EventHandler(this.Mede8erConfig_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvOutput;
        private System.Windows.Forms.ColumnHeader Path;
        private System.Windows.Forms.Button cmdUse;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdLocate;
        private System.Windows.Forms.Button button1;
    }
}
