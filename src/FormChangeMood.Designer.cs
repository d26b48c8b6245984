namespace simWaifu
{
    partial class FormChangeMood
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
            this.listBoxMood = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxMood
            // 
            this.listBoxMood.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMood.FormattingEnabled = true;
            this.listBoxMood.Location = new System.Drawing.Point(0, 0);
            this.listBoxMood.Name = "listBoxMood";
            this.listBoxMood.Size = new System.Drawing.Size(129, 148);
            this.listBoxMood.TabIndex = 0;
            this.listBoxMood.SelectedIndexChanged += new System.EventHandler(this.listBoxMood_SelectedIndexChanged);
            // 
            // FormChangeMood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(129, 148);
            this.Controls.Add(this.listBoxMood);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormChangeMood";
            this.ShowInTaskbar = false;
            this.Text = "Change Mood";
            this.Load += new System.EventHandler(this.FormChangeMood_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxMood;
    }
}
