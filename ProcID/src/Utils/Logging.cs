/*
 * Keeps one shared log writer that, on first request, replaces any earlier log file with an empty
 * one and then appends lines stamped with time and level. Callers reach it only through
 * GetInstance, so the reset happens once per process.
 */
using System;
using System.IO;

namespace ProcID.Utils
{
    class Logging
    {
        private static Logging instance;
        public static Logging GetInstance()
        {
            if (instance == null)
            {
                instance = new Logging();
                // Runs only on creation, so the log is emptied once per run rather than on every
                // call; the instance is returned even if setup fails.
                SetupLogEnviroment();
            }
            return instance;
        }

        private static void SetupLogEnviroment()
        {
            try
            {
                if (File.Exists(Common.LOG_FILE_PATH) == true)
                {
                    File.Delete(Common.LOG_FILE_PATH);
                }
                if (Directory.Exists(Common.LOG_DIRECTORY_PATH) == false)
                {
                    Directory.CreateDirectory(Common.LOG_DIRECTORY_PATH);
                }

                // Closing the stream from File.Create releases the handle, so later AppendAllText
                // calls can open the file.
                File.Create(Common.LOG_FILE_PATH).Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);                
            }
        }

        /// <summary>
        /// Appends one line with the time and level; a failed write is only printed to the
        /// console, like a failed setup.
        /// </summary>
        public void WriteLog(Common.LOG_LEVEL TAG,string Message)
        {
            try
            {
                // Serializes appends from different threads that share the single instance.
                lock (this)
                {
                    File.AppendAllText(Common.LOG_FILE_PATH, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + TAG + "] " + Message + Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
