/*
 * Appends chat text to a log file in the user's local application data folder and also shows it on
 * a chat form whenever one is connected and not yet disposed. Callers use WriteChat or
 * WriteChatLine, which drop text while bLogChat is false, but Initialize writes its session header
 * straight through Write and so ignores that flag. Write reopens the file in append mode on each
 * call and closes it again, so no handle is kept between calls. Open and write failures go to
 * DebugMessageHandler instead of being thrown. The form reference is static state that
 * ConnectToChatForm sets and DisconnectFromChatForm clears.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace simWaifu
{
    class ChatLogger
    {
        #region instance variables
        /// <summary>
        /// Gates only the public WriteChat path; it starts true, so chat is logged unless something
        /// clears it.
        /// </summary>
        public static bool bLogChat = true;
        #endregion
        #region class variables
        /// <summary>
        /// Set to true when Initialize finishes, whether or not the header was written, and back to
        /// false by ShutDown.
        /// </summary>
        public static bool bInitialized = false;
        /// <summary>
        /// Null while no form is connected; Write also checks IsDisposed, so a closed form that was
        /// never disconnected is skipped.
        /// </summary>
        private static FormChatLog frmChat = null;
        #endregion
        #region functions
        // Function used by our code to decide which output functions to call
        public static void WriteChat(String s)
        {
            if (bLogChat)
            {
                Write(s);
            }
        }
        public static void WriteChatLine(String s)
        {
            // The text and the newline are two separate Write calls, so the file is opened and
            // closed twice per line.
            WriteChat(s);
            WriteChat(Environment.NewLine);
        }
        /***************************** ACTUAL OUTPUT ************************/
        /*  (the only functions that interact with the chat log form or    *
         *   the chat log file)                                            */ 
        public static void Initialize()
        {
            // Resolved before the try so the file-related handlers can put the path in their
            // messages.
            string fileName = GetChatFileName();
            try
            {
                // The file is only ever appended to, so the leading blank line and the banner
                // separate this session from earlier ones; going through the private WriteLine
                // means the header is written even when bLogChat is false.
                WriteLine("");
                WriteLine("##################################################");
                WriteLine("simWaifu " + simWaifu.Properties.Settings.Default.AppVersion + " ChatLog");
                WriteLine("Date+Time this session started: " + System.DateTime.Now.ToString());
                WriteLine("");
            }
            catch(UnauthorizedAccessException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.UnauthorizedAccessException");
            }
            catch (ArgumentNullException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.ArgumentNullException");
            }
            catch (ArgumentException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.ArgumentException");
            }
            catch (FileNotFoundException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.IO.FileNotFoundException: " + fileName);
            }
            catch (DirectoryNotFoundException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.IO.DirectoryNotFoundException: " + fileName);
            }
            catch (PathTooLongException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.IO.PathTooLongException" + fileName);
            }
            catch (System.Security.SecurityException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.Security.SecurityException");
            }
            catch (IOException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.IO.IOException");
            }
            catch (ObjectDisposedException)
            {
                Write("ChatMessageHandler.Initialize(): ");
                WriteLine("System.ObjectDisposedException");
            }
            bInitialized = true;
        }

        public static void ShutDown()
        {
            bInitialized = false;
        }

        public static void ConnectToChatForm(FormChatLog f)
        {
            frmChat = f;
        }

        public static void DisconnectFromChatForm()
        {
            frmChat = null;
        }

        public static String GetChatFileName()
        {
            // The framework builds this per-user folder from the application's company, product
            // and version and creates it if it is missing, so each version writes its own log
            // file.
            string schatdirpath = Application.LocalUserAppDataPath;
            string schatFile = System.IO.Path.Combine(schatdirpath, "simWaifuChatLog.txt");
            return schatFile;
        }

        private static void Write(String s)
        {
            // The form is updated before the file is touched, so text still appears on screen when
            // the file cannot be opened.
            if (frmChat != null && !frmChat.IsDisposed)
            {
                frmChat.Write(s);
            }
            TextWriter tw = null;
            string fileName = GetChatFileName();
            try
            {
                // The second argument appends, and the file is created on first use.
                tw = new StreamWriter(fileName, true);
            }
            catch (UnauthorizedAccessException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.UnauthorizedAccessException");
            }
            catch (ArgumentNullException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.ArgumentNullException");
            }
            catch (ArgumentException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.ArgumentException");
            }
            catch (FileNotFoundException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.FileNotFoundException: " + fileName);
            }
            catch (DirectoryNotFoundException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.DirectoryNotFoundException: " + fileName);
            }
            catch (PathTooLongException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.PathTooLongException" + fileName);
            }
            catch (System.Security.SecurityException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.Security.SecurityException");
            }
            catch (IOException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.IO.IOException");
            }
            catch (ObjectDisposedException)
            {
                DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                DebugMessageHandler.WriteErrorLine("System.ObjectDisposedException");
            }
            // tw stays null when the constructor threw, so in that case the text reaches only the
            // form.
            if (tw != null)
            {
                try
                {
                    tw.Write(s);
                    tw.Close();
                }
                catch (IOException)
                {
                    DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                    DebugMessageHandler.WriteErrorLine("System.IO.IOException");
                }
                catch (ObjectDisposedException)
                {
                    DebugMessageHandler.WriteError("ChatMessageHandler.Write(): ");
                    DebugMessageHandler.WriteErrorLine("System.ObjectDisposedException");
                }
                finally
                {
                    // Closing above flushes the appended text, so a full disk is caught there;
                    // closing here releases the file for the next call when the write failed.
                    tw.Close();
                }
            }
        }
        /// <summary>
        /// Used only by Initialize; unlike WriteChatLine it skips the bLogChat check.
        /// </summary>
        private static void WriteLine(String s)
        {
            Write(s);
            Write(Environment.NewLine);
        }
        #endregion
    }
}
