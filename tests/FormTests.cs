/*
 * Drives the forms and the program's entry point against the test data folder: the main window's
 * welcome, a mood picked in FormChangeMood's list, and then the start arguments debug, verbose and
 * reset. Find looks controls up by name through all nested children. The start-argument test
 * captures console output and closes every open form whenever the message loop goes idle, so that
 * each run of Main returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace simWaifu.Tests
{
    public class FormTests
    {
        string dir = TestData.MakeWaifuFolder();

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MainWindowWelcomesAndMoodListChangesTheMood()
        {
            using (FormMain formMain = new FormMain())
            {
                formMain.Show();
                // Show raises Load, which runs the welcome; DoEvents handles pending window
                // messages before the checks.
                Application.DoEvents();
                Assert.Equal("Waifu - no mood", formMain.Text);
                Assert.NotNull(Find<PictureBox>(formMain, "pictureBoxWaifu").Image);
                string said = Find<Label>(formMain, "labelMessage").Text;
                Assert.Contains(said, new[] { "Hello!", "Welcome back!" });
                Assert.EndsWith("Waifu: " + said + Environment.NewLine, TestData.ChatLogText());

                using (FormChangeMood formChangeMood = new FormChangeMood(formMain))
                {
                    formChangeMood.Show();
                    Find<ListBox>(formChangeMood, "listBoxMood").SelectedIndex = 1;
                }
                Assert.Equal(1, Waifu.curMood);
                string mood = Waifu.GetMoodName(1);
                Assert.Equal("Waifu - " + mood, formMain.Text);
                string[] messages = File.ReadAllLines(Path.Combine(dir, mood, "messages.txt"));
                // The mood message is picked at random, so any line of the mood's messages.txt may
                // end the log.
                Assert.Contains(messages, m => TestData.ChatLogText().EndsWith("Waifu: " + m + Environment.NewLine));
            }
        }

        [Fact]
        public void StartArgumentsSwitchOutputAndSettings()
        {
            Properties.Settings.Default.WaifuName = "Mei";
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms.
            EventHandler closeAll = (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            Application.Idle += closeAll;
            try
            {
                RunMain("debug");
                Assert.True(DebugMessageHandler.bLogErrors);
                Assert.False(DebugMessageHandler.bLogMessages);
                // The empty line in messages_welcome.txt gives this error under debug, while the
                // STARTING message needs verbose.
                Assert.Contains("InitializeWelcomeMessages(): empty message!", output.ToString());
                Assert.DoesNotContain("Waifu.Initialize() STARTING", output.ToString());
                Assert.Equal("Mei", Waifu.waifuName);

                RunMain("verbose");
                Assert.True(DebugMessageHandler.bLogMessages);
                Assert.Contains("Number of different moods: 2", output.ToString());

                // reset brings the settings back to their defaults.
                RunMain("reset");
                Assert.Equal("Waifu", Waifu.waifuName);
                Assert.Equal("waifu", Waifu.GetWaifuFolder());
            }
            finally
            {
                Application.Idle -= closeAll;
                Console.SetOut(console);
                DebugMessageHandler.bLogErrors = false;
                DebugMessageHandler.bLogMessages = false;
            }
        }

        static void RunMain(string arg)
        {
            // Calls Main with one argument, as from the command line.
            typeof(FormMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { arg } });
        }
    }
}
