/*
 * Lists the moods from Waifu by index in a small tool window. Choosing one stores it in
 * Waifu.curMood and asks the owning FormMain to refresh its title bar and its picture, sound and
 * message.
 */
using System;
using System.Windows.Forms;

namespace simWaifu
{
    public partial class FormChangeMood : Form
    {
        #region instance variables
        /// <summary>
        /// Set only by the FormMain constructor; the selection handler calls into it.
        /// </summary>
        FormMain formMain;
        #endregion

        #region functions
        #region constructors
        public FormChangeMood()
        {
            InitializeComponent();
        }

        public FormChangeMood(FormMain fM)
        {
            InitializeComponent();
            formMain = fM;
        }
        #endregion

        private void FormChangeMood_Load(object sender, EventArgs e)
        {
            listBoxMood.Enabled = false;
            for (int i = 0; i < Waifu.numMoods; i++)
            {
                listBoxMood.Items.Add(Waifu.GetMoodName(i));
            }
            // With no moods the list stays empty and disabled. Otherwise assigning SelectedIndex
            // raises SelectedIndexChanged, so the handler runs once on load and reapplies the
            // current mood.
            if (Waifu.numMoods > 0)
            {
                listBoxMood.SelectedIndex = Waifu.curMood;
                listBoxMood.Enabled = true;
            }
        }

        private void listBoxMood_SelectedIndexChanged(object sender, EventArgs e)
        {
            Waifu.curMood = listBoxMood.SelectedIndex;
            formMain.UpdateTitlebar();
            formMain.ChangePicSoundMessage();
        }
        #endregion
    }
}
