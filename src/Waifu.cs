/*
 * Loads a character's content from a data folder named in application settings and hands out
 * random picks of it. Initialize reads the welcome message file, scans the folder's top level for
 * images and sounds, then treats each subfolder as a mood and fills it with that subfolder's
 * messages.txt lines, pictures and sounds. All state lives in static fields: each initializer
 * clears its list before refilling it, and the Welcome and ChangeMood methods read those lists
 * afterwards. curMood indexes listMoods and stays -1 until ChangeMood or ChangeMoodRandom sets it,
 * and the mood-content getters return "" while it is -1. The file-system exceptions listed in each
 * catch are logged through DebugMessageHandler, so start-up continues and leaves that list partly
 * or fully empty.
 */
namespace simWaifu
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;

    /// <summary>
    /// Every member is static, so the lists are empty and the pick methods return "" until
    /// Initialize has run.
    /// </summary>
    public static class Waifu
    {
        /// <summary>
        /// One shared instance serves the welcome message, sound and picture picks and the random
        /// mood choice, so they all draw from one sequence.
        /// </summary>
        public static Random rand = new Random();
        /// <summary>
        /// Replaced from settings in Initialize, so this default only shows before that call.
        /// </summary>
        public static string waifuName = "Waifu";
        /// <summary>
        /// Initialize does not assign this field, unlike waifuName and gender, so it keeps this
        /// default unless other code sets it.
        /// </summary>
        public static string anonName  = "Anon-kun"; // name the waifu calls you
        /// <summary>
        /// Overwritten from settings in Initialize.
        /// </summary>
        public static string gender    = "simWaifu"; // pronoun (simWaifu simon simona simself)

        // list for the different kinds of messages
        public static List<string> messagesWelcome = new List<string>(); // list of strings for the welcome message

        // ini file
        public static List<string> waifuIniFile = new List<string>();

        // list for alle the different configurations                             
        public static List<string> listImages = new List<string>(); // list of all files with graphics
        /// <summary>
        /// Like listImages, holds names relative to the data folder, for example "hello.mp3";
        /// WelcomeSound joins the folder back on and drops entries whose file has gone.
        /// </summary>
        public static List<string> listSounds = new List<string>(); // list of all files with sounds
        
        // mood specific handling
        public static List<Mood> listMoods = new List<Mood>();   // all different known moods of the bot
        /// <summary>
        /// Set from listMoods.Count only at the end of InitializeMoods; the other methods here use
        /// listMoods.Count directly.
        /// </summary>
        public static int numMoods = 0; // number of known moods

        // main mood indicator: all changes refer at this mood id
        public static int curMood = -1; //-1 = 'none set'

        // supported file extensions
        private static string[] imageExtensions = { "*.jpg", "*.bmp", "*.png", "*.tif", "*.gif" };
        /// <summary>
        /// Each pattern in both arrays is passed to Directory.GetFiles on its own, so each
        /// extension is a separate scan and its results are appended after those of the patterns
        /// before it.
        /// </summary>
        private static string[] soundExtensions = { "*.mp3", "*.MP3" };

        //*********************************************************************
        //* Initial waifu part 
        //* reading the waifu directory and rearding all content
        //*********************************************************************

        public static void Initialize()
        {
            // A blank line, then the folder path, frames this run in the debug output.
            DebugMessageHandler.WriteMsgLine("");
            DebugMessageHandler.WriteMsgLine("Waifu.Initialize() STARTING");
            DebugMessageHandler.WriteMsgLine("The WaifuDataFolder is set to: " + GetWaifuFolder());

            // These two values are read on every call, so a repeated Initialize picks up changed
            // settings.
            gender    = Properties.Settings.Default.WaifuGender;
            waifuName = Properties.Settings.Default.WaifuName;

            // reading elements from working directory
            InitializeWelcomeMessages();
            // The image and sound scans clear their lists first, so calling Initialize again does
            // not duplicate entries.
            InitializeWelcomeImages();
            InitializeWelcomeSounds();
            // Moods are rebuilt from the subfolders; curMood is left as is, so it still holds
            // whatever index was set before.
            InitializeMoods(); // adds mood structs to the list

            // The counts are logged after every scan has finished, so they show what actually
            // loaded after any caught errors.
            DebugMessageHandler.WriteMsgLine("Number of welcome messages: " + messagesWelcome.Count.ToString());
            DebugMessageHandler.WriteMsgLine("Number of welcome images: "   + listImages.Count.ToString());
            DebugMessageHandler.WriteMsgLine("Number of welcome sounds: "   + listSounds.Count.ToString());
            DebugMessageHandler.WriteMsgLine("Number of different moods: "  + listMoods.Count.ToString());

            DebugMessageHandler.WriteMsgLine("Waifu.Initialize() FINISHED");
            DebugMessageHandler.WriteMsgLine("");
        }

        /// <summary>
        /// The setting is read on each call rather than stored, so every scan and every pick uses
        /// its current value.
        /// </summary>
        public static string GetWaifuFolder()
        {
            return Properties.Settings.Default.WaifuDataFolder;
        }

        // handling the welcome message
        //*********************************************************************
        // return string from the Messages list with the given element 
        //*********************************************************************
        public static string GetMsgWelcome(int i)
        {
            string msg = "";
            // An index before the start or past the end returns "".
            if ((i >= 0) && (i < Waifu.messagesWelcome.Count))
            {
                msg = Waifu.messagesWelcome.ElementAt(i);
            }
            return msg;
        }

        //*********************************************************************
        // private static functions for Initialization
        //*********************************************************************

        //*********************************************************************
        // private static functions for Mood handling
        //*********************************************************************
        private static void InitializeMoods() // 'Mood initializer'
        {
            // delete all old entries
            listMoods.Clear();

            // scan the WaifuDataFolder for folder
            string wFolder = Waifu.GetWaifuFolder();

            // Builds listMoods in two passes: first one Mood per subfolder with only its name,
            // then the contents for each by index.
            DebugMessageHandler.WriteMsgLine("InitializeMoods()");
            try
            {
                // GetDirectories returns only the immediate subfolders, and each one becomes one
                // mood in the order the file system returns them.
                string[] directories = Directory.GetDirectories(wFolder);
                DebugMessageHandler.WriteMsgLine("number of moods detected: " + directories.Length.ToString());

                for (int i = 0; i < directories.Length; i++)
                {
                    // With the folder "C:\data" and the entry "C:\data\happy", the Substring below
                    // drops the folder and one separator and leaves the mood name "happy".
                    string f = directories[i];

                    // add new mood
                    Mood m = new Mood();

                    // generate moodname from folder
                    string s = f.Substring(wFolder.Length + 1);
                    DebugMessageHandler.WriteMsgLine("adding mood: " + s);

                    // set moodname
                    m.SetName(s);

                    // add new mood to list
                    listMoods.Add(m);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Any moods added before the exception stay in the list, and the fill loop below
                // still runs for them.
                DebugMessageHandler.WriteError("InitializeMoods(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("InitializeMoods(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("InitializeMoods(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeMoods(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }

            // ok now we have a list with the moodstructs
            // got back and fill it with the data in the given folder

            numMoods = listMoods.Count;
            // The fill loop runs after the catch blocks, so it covers whatever part of the list
            // was built.
            if (numMoods > 0)
            {
                for (int i = 0; i < numMoods; i++)
                {
                    // The index is passed rather than the Mood because every helper looks the mood
                    // up again by its position in listMoods.
                    InitializeMood(i);
                }
            }
        }

        private static void InitializeMood(int m) // 'Mood content initializer' m=moodnumber
        {
            // remove old entries first
            Waifu.listMoods.ElementAt(m).Clear();

            // Each of these three rebuilds the mood's folder from the data folder and the mood
            // name, so the name must stay equal to the subfolder name.
            InitializeMoodMessages(m);  // reading the thoughts and stuff
            InitializeMoodPictures(m);  // reading pictures
            InitializeMoodSounds(m);    // audio!!!
        }

        private static void InitializeMoodMessages(int m) // m=moodnumber
        {
            // The mood name doubles as the folder name, for example "C:\data\happy\messages.txt".
            string m_msgfile = Path.Combine(GetWaifuFolder(), Waifu.listMoods.ElementAt(m).GetName(), "messages.txt");
            DebugMessageHandler.WriteMsgLine("mood Message File: " + m_msgfile);
            try
            {
                if (File.Exists(m_msgfile))
                {
                    // Each non-empty line becomes one message, kept in file order.
                    StreamReader sr = new StreamReader(m_msgfile);
                    while (!sr.EndOfStream)
                    {
                        String line = sr.ReadLine();
                        if (line.Length > 0)
                        {
                            Waifu.listMoods.ElementAt(m).AddMessage(line);
                        }
                        else
                        {
                            // Blank lines, such as a trailing empty line, are logged and skipped
                            // rather than added as empty messages.
                            DebugMessageHandler.WriteErrorLine("InitializeMoodMessages(): empty message!");
                        }
                    }
                    sr.Close();
                }
                else
                {
                    // A missing file is not an error; the mood simply has no messages.
                    DebugMessageHandler.WriteMsgLine("No messages.txt in folder: " + m_msgfile);
                }
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("InitializeMoodMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("InitializeMoodMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("InitializeMoodMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeMoodMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
        }

        /// <summary>
        /// Scans one mood folder for one pattern, so a failure for one extension is caught here and
        /// the caller goes on with the next one.
        /// </summary>
        private static void InitializeMoodPictures(int m, string moodFolder, string fileExtension) // m=moodnumber
        {
            try
            {
                // Only the folder itself is searched, not its subfolders.
                string[] files = Directory.GetFiles(moodFolder, fileExtension);
                foreach (string f in files)
                {
                    // "C:\data\happy\smile.png" becomes "smile.png", so names are stored relative
                    // to the mood folder.
                    string r = f.Substring(moodFolder.Length + 1);

                    // Entries are appended, because InitializeMood cleared the mood before the
                    // first pattern ran.
                    Waifu.listMoods.ElementAt(m).AddPicture(r);

                    DebugMessageHandler.WriteMsgLine("added mood picture: " + r);
                }
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteErrorLine("System.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteErrorLine("System.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
        }

        private static void InitializeMoodPictures(int m) // m=moodnumber
        {
            // Built once here and passed to every per-extension call.
            string m_folder = Path.Combine(GetWaifuFolder(), Waifu.listMoods.ElementAt(m).GetName());

            DebugMessageHandler.WriteMsgLine("scanning mood folder for pictures: " + m_folder);

            // foreach supported file extension call InitializeMoodPictures()
            for (int i = 0; i < imageExtensions.Length; i++)
            {
                // Runs once for each image pattern.
                InitializeMoodPictures(m, m_folder, imageExtensions[i]);
            }
        }

        //********************************************************************* 
        // MOOD SOUNDS, PICTURES, AND MESSAGES STUFF 
        //********************************************************************* 

        private static void InitializeMoodSounds(int m, string moodFolder, string fileExtension) // m=moodnumber
        {
            try
            {
                // The same one-pattern scan as for pictures, applied to the sound patterns.
                string[] files = Directory.GetFiles(moodFolder, fileExtension);
                foreach (string f in files)
                {
                    // Stored relative to the mood folder, like the pictures.
                    string r = f.Substring(moodFolder.Length + 1);

                    Waifu.listMoods.ElementAt(m).AddSound(r);
                    DebugMessageHandler.WriteMsgLine("added mood sound: " + r);
                }
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("InitializeMoodSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("InitializeMoodSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeMoodSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("InitializeMoodSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
        }

        private static void InitializeMoodSounds(int m) // m=moodnumber
        {
            // Built once here and passed to every per-extension call.
            string m_folder = Path.Combine(GetWaifuFolder(), Waifu.listMoods.ElementAt(m).GetName());

            DebugMessageHandler.WriteMsgLine("scanning mood folder for soundfiles: " + m_folder);

            // foreach supported file extension call InitializeMoodSounds()
            for (int i = 0; i < soundExtensions.Length; i++)
            {
                // Runs once for each sound pattern.
                InitializeMoodSounds(m, m_folder, soundExtensions[i]);
            }
        }

        //********************************************************************* 
        // MAIN MOOD SOUNDS, PICTURES, AND MESSAGES STUFF 
        //********************************************************************* 

        private static void InitializeWelcomeMessages()
        {
            // Reads the welcome lines from a file in the top level of the data folder.
            string WaifuFolder = Waifu.GetWaifuFolder();
            // remove previous entries first
            Waifu.messagesWelcome.Clear();
            try
            {
                // The file name is fixed and sits beside the mood subfolders, not inside one.
                string msgfile = Path.Combine(WaifuFolder, "messages_welcome.txt");
                if (File.Exists(msgfile))
                {
                    StreamReader sr = new StreamReader(msgfile);
                    // Every non-empty line becomes one welcome message, so a file of 3 text lines
                    // and 1 blank line yields 3 entries.
                    while (!sr.EndOfStream)
                    {
                        String line = sr.ReadLine();
                        if (line.Length > 0)
                        {
                            Waifu.messagesWelcome.Add(line);
                        }
                        else
                        {
                            DebugMessageHandler.WriteErrorLine("InitializeWelcomeMessages(): empty message!");
                        }
                    }
                    sr.Close();
                }
                else
                {
                    // A missing file leaves messagesWelcome empty, and WelcomeMessage then returns
                    // "".
                    DebugMessageHandler.WriteMsgLine("Welcome message file not found.");
                }
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (OutOfMemoryException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeMessages(): ");
                DebugMessageHandler.WriteErrorLine("System.OutOfMemoryException");
            }
        }

        /// <summary>
        /// Scans the top level of the data folder for one pattern and appends what it finds; the
        /// caller clears the list.
        /// </summary>
        private static void InitializeWelcomeImages(string fileExtension)
        {
            string WaifuFolder = Waifu.GetWaifuFolder();

            try
            {
                string[] files = Directory.GetFiles(WaifuFolder, fileExtension);
                foreach (string f in files)
                {
                    // "C:\data\wave.png" becomes "wave.png".
                    string rfile = f.Substring(WaifuFolder.Length + 1);

                    // Appended rather than replaced, because the same list collects the results of
                    // every pattern.
                    Waifu.listImages.Add(rfile);

                    DebugMessageHandler.WriteMsgLine("added welcome picture: " + rfile);
                }
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeImages(): ");
                DebugMessageHandler.WriteErrorLine("System.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeImages(): ");
                DebugMessageHandler.WriteErrorLine("System.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeImages(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeImages(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
        }

        private static void InitializeWelcomeImages()
        {
            // remove the current list first
            Waifu.listImages.Clear();
            // Read here only for the log line; the per-pattern overload reads the setting again
            // itself.
            string WaifuFolder = Waifu.GetWaifuFolder();

            DebugMessageHandler.WriteMsgLine("scanning main folder for welcome images: " + WaifuFolder);

            // foreach supported file extension call InitializeWelcomeImages()
            for (int i = 0; i < imageExtensions.Length; i++)
            {
                // One call per pattern, so an exception for one extension does not stop the
                // others.
                InitializeWelcomeImages(imageExtensions[i]);
            }
        }
        
        /// <summary>
        /// The sound counterpart of the image scan above: one pattern, top level only, results
        /// appended.
        /// </summary>
        private static void InitializeWelcomeSounds(string fileExtension)
        {
            string WaifuFolder = Waifu.GetWaifuFolder();

            try
            {
                string[] files = Directory.GetFiles(WaifuFolder, fileExtension);
                foreach (string f in files)
                {
                    // Stored relative to the data folder; WelcomeSound joins the folder back on.
                    string rfile = f.Substring(WaifuFolder.Length + 1);

                    Waifu.listSounds.Add(rfile);
                    DebugMessageHandler.WriteMsgLine("added welcome sound: " + rfile);
                }
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.PathTooLongException");
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.DirectoryNotFoundException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("InitializeWelcomeSounds(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
        }

        private static void InitializeWelcomeSounds()
        {
            // remove the current list first
            Waifu.listSounds.Clear();

            // The list was cleared just above, so after the loop it holds only this scan's
            // results.
            DebugMessageHandler.WriteMsgLine("scanning main folder for welcome sounds: " + GetWaifuFolder());

            // foreach supported file extension call InitializeWelcomeSounds()
            for (int i = 0; i < soundExtensions.Length; i++)
            {
                // One call per sound pattern.
                InitializeWelcomeSounds(soundExtensions[i]);
            }
        }
        
        //*********************************************************************
        // public functions
        //*********************************************************************

        public static string WelcomeMessage()
        {
            // Stays "" when no welcome messages were loaded.
            string m_msg = "";

            if (Waifu.messagesWelcome.Count > 0)
            {
                // Next(Count) returns 0 through Count - 1, so any valid index can be drawn and
                // none is out of range.
                int thisMsg = rand.Next(Waifu.messagesWelcome.Count);
                m_msg = Waifu.messagesWelcome.ElementAt(thisMsg);
            }
            return m_msg;
        }

        public static string WelcomeSound()
        {
            // Returns a full path, unlike the relative names stored in listSounds, or "" when no
            // listed file still exists.
            string m_sound = "";

            // if there is at least one entry in the welcome sounds.
            if (Waifu.listSounds.Count > 0)
            {
                string WaifuFolder = Waifu.GetWaifuFolder();
                bool isFound = false;
                // Each pass either finds an existing file or removes one entry, so the loop ends
                // after at most Count passes.
                do
                {
                    // get and select random sound then check for file existence
                    int variante = rand.Next(Waifu.listSounds.Count);
                    // The stored relative name is joined to the current data folder, so a changed
                    // setting points the same names at a new folder.
                    m_sound = Path.Combine(WaifuFolder, Waifu.listSounds.ElementAt(variante));
                    if (File.Exists(m_sound))
                    {
                        isFound = true;
                    }
                    else
                    {
                        // Example: with 3 entries and index 1 missing, that entry is removed and
                        // the next draw is over the remaining 2.
                        DebugMessageHandler.WriteMsgLine("Welcome Sound file was deleted, removing it from the list: " + m_sound);
                        // the sound file was gone, so remove it from the list.
                        Waifu.listSounds.RemoveAt(variante);
                        // Cleared so that, if every entry turns out to be missing, the method
                        // returns "" and not the last path it tried.
                        m_sound = "";
                    }
                } while (!isFound && Waifu.listSounds.Count > 0);
            }
            return m_sound;
        }

        public static string WelcomePicture()
        {
            // The same pick-and-prune loop as WelcomeSound, over listImages.
            string m_picture = "";

            if (Waifu.listImages.Count > 0)
            {
                string WaifuFolder = Waifu.GetWaifuFolder();

                // to be safe we are verifying, if the picture exists.
                bool isFound = false;
                // Each pass either finds a file or shrinks the list, so the loop cannot run more
                // than Count times.
                do
                {
                    // get and select image then check for file existence
                    int variante = rand.Next(Waifu.listImages.Count);
                    // Returns the full path built from the data folder and the stored relative
                    // name.
                    m_picture = Path.Combine(WaifuFolder, Waifu.listImages.ElementAt(variante));
                    if (File.Exists(m_picture))
                    {
                        isFound = true;
                    }
                    else
                    {
                        DebugMessageHandler.WriteMsgLine("Welcome image file deleted, removing it from the list: " + m_picture);
                        // the image was gone, so remove it from the list.
                        Waifu.listImages.RemoveAt(variante);
                        // Reset so that an exhausted list yields "" and not a path that does not
                        // exist.
                        m_picture = "";
                    }
                } while ((isFound == false) && (Waifu.listImages.Count > 0));
            }
            return m_picture;
        }

        //*********************************************************************
        // mood handling functions
        //*********************************************************************
        public static void ChangeMood(int newMood) // change mood, newMood='mood id number'
        {
            // The requested id is logged whether or not it is accepted.
            DebugMessageHandler.WriteMsgLine("Mood change (specific) requested: " + newMood.ToString());

            // -1 reads as 'none set' elsewhere; any other id that names no mood is refused.
            if ((newMood >= -1) && (newMood < Waifu.listMoods.Count))
            {
                // With 4 moods, the accepted ids are -1, 0, 1, 2 and 3.
                Waifu.curMood = newMood;
            }
            else
            {
                // curMood keeps its previous value when the id is refused.
                DebugMessageHandler.WriteMsgLine("That mood does not exist! " + newMood.ToString());
            }
        }

        public static void ChangeMoodRandom() //changes current Mood to radom mood, with recheck if not the same again
        {
            // With no moods loaded, curMood is left unchanged.
            if (Waifu.listMoods.Count > 0)
            {
                if (listMoods.Count == 1) // if only one mood available
                {
                    // Set directly, because with one mood the loop below could never draw an index
                    // different from the current one.
                    Waifu.curMood = 0;
                }
                else
                {
                    int newMood = Waifu.curMood;
                    // With curMood at -1 the first draw is always accepted, since Next never
                    // returns -1; with 3 moods and curMood 2, every draw of 2 is repeated.
                    while (newMood == Waifu.curMood) // select a new mood, until it is not the same as last mood
                    {
                        newMood = rand.Next(Waifu.listMoods.Count);
                    }
                    Waifu.curMood = newMood;
                }
            }
            else
            {
                DebugMessageHandler.WriteMsgLine("ChangeMoodRandom(): no moods available!");
            }
        }

        //*********************************************************************
        // change mood and return Message, picture or sound
        //*********************************************************************

        public static string ChangeMoodMessage()
        {
            // Returns "" while no mood is set or none are loaded.
            string m_msg = "";

            // if the current Mood is set
            if ((curMood >= 0) && (Waifu.listMoods.Count > 0))
            {
                // Hands back whatever the current Mood's ChangeMessage returns, unchanged.
                m_msg = Waifu.listMoods.ElementAt(curMood).ChangeMessage();
            }

            return m_msg;
        }

        public static string ChangeMoodSound()
        {
            // Returns "" under the same conditions as ChangeMoodMessage.
            string m_sound = "";
            // if the current Mood is set and there is at least one entry
            if ((Waifu.curMood >= 0) && (Waifu.listMoods.Count > 0))
            { 
                // The result comes from the current Mood and is returned as is.
                m_sound = Waifu.listMoods.ElementAt(curMood).ChangeSound();
            }

            return m_sound;
        }
        public static string ChangeMoodPicture()
        {
            string m_picture = "";
            // Same guard as the message and sound variants: a set mood and a non-empty list.
            if ((curMood >= 0) && (Waifu.listMoods.Count > 0))
            {
                m_picture = Waifu.listMoods.ElementAt(curMood).ChangePicture();
            }

            return m_picture;
        }

        //*********************************************************************
        // Getter
        //*********************************************************************
        public static string GetMoodName(int m) // gets a Mood by Number
        {
            // Maps a mood index to a display string, with fixed strings for the two cases that
            // name no loaded mood.
            string mood = "";
            // -1 is the 'none set' value of curMood and gives "no mood".
            if (m == -1)
            {
                mood = "no mood";
            }
            else
            {
                if ((m >= 0) && (m < Waifu.listMoods.Count))
                {
                    mood = Waifu.listMoods.ElementAt(m).GetName();
                }
                else
                {
                    // With 2 moods loaded, 5 or -2 both return this text rather than throwing.
                    return "invalid mood number!";
                }
            }
            return mood;
        }

        //get the current mood
        public static string GetCurrentMood()
        {
            // Before any mood is set curMood is -1, so this returns "no mood".
            return (GetMoodName(Waifu.curMood));
        }
    }
}
