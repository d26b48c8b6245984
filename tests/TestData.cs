using System;
using System.Drawing;
using System.IO;
using Xunit;

// The program keeps its state in statics: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace simWaifu.Tests
{
    static class TestData
    {
        /// <summary>
        /// Writes a data folder with welcome messages (one line empty), a welcome picture and
        /// sound and the moods "happy" (messages, picture, sound) and "sad" (a message and a
        /// picture), points the settings at it and sends the chat log to a folder beside it.
        /// </summary>
        public static string MakeWaifuFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "simWaifuTest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "happy"));
            Directory.CreateDirectory(Path.Combine(dir, "sad"));
            File.WriteAllText(Path.Combine(dir, "messages_welcome.txt"), "Hello!\n\nWelcome back!\n");
            File.WriteAllText(Path.Combine(dir, "happy", "messages.txt"), "Yay!\nSo happy!\n");
            File.WriteAllText(Path.Combine(dir, "sad", "messages.txt"), "I feel blue.\n");
            foreach (string picture in new[] { "welcome.png", "happy/h.png", "sad/s.png" })
            {
                using (Bitmap b = new Bitmap(4, 4))
                {
                    b.Save(Path.Combine(dir, picture));
                }
            }
            File.WriteAllText(Path.Combine(dir, "welcome.mp3"), "");
            File.WriteAllText(Path.Combine(dir, "happy", "h.mp3"), "");

            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir + "-appdata");
            Properties.Settings.Default.WaifuDataFolder = dir;
            Waifu.curMood = -1;
            return dir;
        }

        public static string ChatLogText()
        {
            return File.ReadAllText(ChatLogger.GetChatFileName());
        }
    }
}
