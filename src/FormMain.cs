using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace simWaifu
{
    public partial class FormMain : Form
    {
        #region instance variables
        FormChatLog formChatLog = null;
        #endregion

        #region functions
        // Windows' MCI plays the mp3 files; outside Windows the stand-in in stubs/ answers.
        [DllImport("winmm.dll")]
        private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, IntPtr hwndCallback);

        #region constructors
        public FormMain()
        {
            InitializeComponent();
        }
        #endregion

        private void FormMain_Load(object sender, EventArgs e)
        {
            ChatLogger.Initialize();
            Waifu.Initialize();

            // the welcome
            ShowPicture(Waifu.WelcomePicture());
            PlaySound(Waifu.WelcomeSound());
            Say(Waifu.WelcomeMessage());
            UpdateTitlebar();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ChatLogger.ShutDown();
        }

        public void UpdateTitlebar()
        {
            this.Text = Waifu.waifuName + " - " + Waifu.GetCurrentMood();
        }

        /// <summary>
        /// Shows, plays and says something of the current mood.
        /// </summary>
        public void ChangePicSoundMessage()
        {
            ShowPicture(Waifu.ChangeMoodPicture());
            PlaySound(Waifu.ChangeMoodSound());
            Say(Waifu.ChangeMoodMessage());
        }

        // "" or a file that is gone is not shown
        private void ShowPicture(string file)
        {
            if (File.Exists(file))
            {
                pictureBoxWaifu.Load(file);
            }
        }

        // "" or a file that is gone is not played; the previous sound is closed first
        private void PlaySound(string file)
        {
            if (File.Exists(file))
            {
                mciSendString("close waifuSound", null, 0, IntPtr.Zero);
                mciSendString("open \"" + file + "\" type mpegvideo alias waifuSound", null, 0, IntPtr.Zero);
                mciSendString("play waifuSound", null, 0, IntPtr.Zero);
            }
        }

        // an empty message is not said
        private void Say(string msg)
        {
            if (msg.Length > 0)
            {
                labelMessage.Text = msg;
                ChatLogger.WriteChatLine(Waifu.waifuName + ": " + msg);
            }
        }

        private void changeMoodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormChangeMood(this).Show();
        }

        private void randomMoodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Waifu.ChangeMoodRandom();
            UpdateTitlebar();
            ChangePicSoundMessage();
        }

        /// <summary>
        /// Opens the chat log window, or a new one once the last was closed, and connects it.
        /// </summary>
        private void chatLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formChatLog == null || formChatLog.IsDisposed)
            {
                formChatLog = new FormChatLog();
                ChatLogger.ConnectToChatForm(formChatLog);
            }
            formChatLog.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
