using System;
using System.Windows.Forms;

namespace simWaifu
{
    public partial class FormChatLog : Form
    {
        #region functions
        #region constructors
        public FormChatLog()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Called by ChatLogger for every piece of chat while this form is connected.
        /// </summary>
        public void Write(string s)
        {
            textBoxChat.AppendText(s);
        }
        #endregion
    }
}
