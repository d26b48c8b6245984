namespace simWaifu
{
    partial class FormMain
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
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.changeMoodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.randomMoodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chatLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxWaifu = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWaifu)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeMoodToolStripMenuItem,
            this.randomMoodToolStripMenuItem,
            this.chatLogToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(384, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // changeMoodToolStripMenuItem
            // 
            this.changeMoodToolStripMenuItem.Name = "changeMoodToolStripMenuItem";
            this.changeMoodToolStripMenuItem.Text = "Change Mood";
            this.changeMoodToolStripMenuItem.Click += new System.EventHandler(this.changeMoodToolStripMenuItem_Click);
            // 
            // randomMoodToolStripMenuItem
            // 
            this.randomMoodToolStripMenuItem.Name = "randomMoodToolStripMenuItem";
            this.randomMoodToolStripMenuItem.Text = "Random Mood";
            this.randomMoodToolStripMenuItem.Click += new System.EventHandler(this.randomMoodToolStripMenuItem_Click);
            // 
            // chatLogToolStripMenuItem
            // 
            this.chatLogToolStripMenuItem.Name = "chatLogToolStripMenuItem";
            this.chatLogToolStripMenuItem.Text = "Chat Log";
            this.chatLogToolStripMenuItem.Click += new System.EventHandler(this.chatLogToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // pictureBoxWaifu
            // 
            this.pictureBoxWaifu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxWaifu.Location = new System.Drawing.Point(0, 24);
            this.pictureBoxWaifu.Name = "pictureBoxWaifu";
            this.pictureBoxWaifu.Size = new System.Drawing.Size(384, 397);
            this.pictureBoxWaifu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWaifu.TabIndex = 1;
            this.pictureBoxWaifu.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelMessage.Location = new System.Drawing.Point(0, 421);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(384, 40);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.pictureBoxWaifu);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.Text = "simWaifu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWaifu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem changeMoodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem randomMoodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chatLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBoxWaifu;
        private System.Windows.Forms.Label labelMessage;
    }
}
