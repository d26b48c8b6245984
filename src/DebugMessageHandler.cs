using System;

namespace simWaifu
{
    /// <summary>
    /// Writes the program's error and message output to the console; both stay off until
    /// Program turns them on with the start arguments "debug" and "verbose".
    /// </summary>
    static class DebugMessageHandler
    {
        #region class variables
        public static bool bLogErrors = false;
        public static bool bLogMessages = false;
        #endregion
        #region functions
        public static void WriteMsgLine(String s)
        {
            if (bLogMessages)
            {
                Console.WriteLine(s);
            }
        }

        public static void WriteError(String s)
        {
            if (bLogErrors)
            {
                Console.Write(s);
            }
        }

        public static void WriteErrorLine(String s)
        {
            if (bLogErrors)
            {
                Console.WriteLine(s);
            }
        }
        #endregion
    }
}
