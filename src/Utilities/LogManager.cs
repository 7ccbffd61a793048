/*
 * Appends timestamped text blocks to log.txt in the application's startup folder through a single,
 * lazily created instance.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Registration.Utilities
{
    public class LogManager
    {
        static LogManager current = null;
        public static LogManager Current
        {
            get
            {
                if (current == null)
                {
                    current = new LogManager();
                }
                return current;
            }
        }
        
        private LogManager()
        {            
        }
        
        /// <summary>
        /// Each call opens the file in append mode, writes a dashed header with the current time,
        /// then the given lines and a blank separator line, and closes the file. Nothing stays open
        /// between calls.
        /// </summary>
        public void WriteBlock(string[] text)
        {
            StreamWriter logger = GetWriter();
            
            foreach (string t in GetHeader())
			{
                logger.WriteLine(t);
			}

            foreach (string t in text)
			{
                logger.WriteLine(t);
			}

            logger.WriteLine("");
            logger.Close();
        }

        /// <summary>
        /// The header is three lines: dashes, DateTime.Now in the current culture's format, then
        /// dashes.
        /// </summary>
        private string[] GetHeader()
        {
            ArrayList list = new ArrayList();
            list.Add("-------------------------------------------------");
            list.Add(DateTime.Now.ToString());
            list.Add("-------------------------------------------------");
            return (string[])list.ToArray(typeof(string));
        }

        private string GetFooter()
        {
            return "-------------------------------------------------";
        }

        private StreamWriter GetWriter()
        {
            return new StreamWriter(Application.StartupPath + "\\log.txt", true);
        }



    }
}
