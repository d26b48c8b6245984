namespace simWaifu
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// One mood: its name (the mood folder relative to the WaifuDataFolder) and its messages,
    /// pictures and sounds, the files stored relative to the mood folder.
    /// </summary>
    public class Mood
    {
        private string name = "";
        private List<string> messages = new List<string>();
        private List<string> pictures = new List<string>();
        private List<string> sounds = new List<string>();

        public void SetName(string s)
        {
            name = s;
        }

        public string GetName()
        {
            return name;
        }

        public void Clear()
        {
            messages.Clear();
            pictures.Clear();
            sounds.Clear();
        }

        public void AddMessage(string s)
        {
            messages.Add(s);
        }

        public void AddPicture(string s)
        {
            pictures.Add(s);
        }

        public void AddSound(string s)
        {
            sounds.Add(s);
        }

        // a random message, "" when there is none
        public string ChangeMessage()
        {
            return RandomEntry(messages);
        }

        // a random picture as full path, "" when there is none
        public string ChangePicture()
        {
            return FullPath(RandomEntry(pictures));
        }

        // a random sound as full path, "" when there is none
        public string ChangeSound()
        {
            return FullPath(RandomEntry(sounds));
        }

        private static string RandomEntry(List<string> list)
        {
            string entry = "";
            if (list.Count > 0)
            {
                entry = list[Waifu.rand.Next(list.Count)];
            }
            return entry;
        }

        private string FullPath(string file)
        {
            string path = "";
            if (file.Length > 0)
            {
                path = Path.Combine(Waifu.GetWaifuFolder(), name, file);
            }
            return path;
        }
    }
}
