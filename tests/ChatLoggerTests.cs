/*
 * Checks that a chat line reaches both the log file and a connected FormChatLog only while
 * ChatLogger.bLogChat is on, and that the form still gets chat when the log file can't be opened.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace simWaifu.Tests
{
    public class ChatLoggerTests
    {
        /// <summary>
        /// Each test instance builds a fresh data folder, which also sends the chat log beside it.
        /// </summary>
        string dir = TestData.MakeWaifuFolder();

        [Fact]
        public void ChatReachesFileAndFormOnlyWhileLogged()
        {
            using (FormChatLog formChatLog = new FormChatLog())
            {
                TextBox textBoxChat = (TextBox)formChatLog.Controls["textBoxChat"];
                ChatLogger.ConnectToChatForm(formChatLog);
                try
                {
                    ChatLogger.WriteChatLine("one");
                    ChatLogger.bLogChat = false;
                    ChatLogger.WriteChatLine("two");
                }
                finally
                {
                    // Restored in finally because the static flag is shared by later tests.
                    ChatLogger.bLogChat = true;
                }
                Assert.Contains("one", TestData.ChatLogText());
                Assert.Contains("one", textBoxChat.Text);
                Assert.DoesNotContain("two", TestData.ChatLogText());
                Assert.DoesNotContain("two", textBoxChat.Text);

                // a folder where the log file should be: the file can't be opened
                File.Delete(ChatLogger.GetChatFileName());
                Directory.CreateDirectory(ChatLogger.GetChatFileName());
                ChatLogger.WriteChatLine("three");
                Assert.Contains("three", textBoxChat.Text);
                // Disconnect before the using block disposes the form.
                ChatLogger.DisconnectFromChatForm();
            }
        }
    }
}
