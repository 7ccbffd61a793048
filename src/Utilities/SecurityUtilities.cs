using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Registration.Utilities
{
    public class SecurityUtilities
    {
        static SecurityUtilities current = null;
        public static SecurityUtilities Current
        {
            get
            {
                if (current == null)
                {
                    current = new SecurityUtilities();
                }
                return current;
            }
        }

        /// <summary>
        /// The path is fixed once, when the single instance is created.
        /// </summary>
        private string regFile = FileManager.GetFileInLocalDataFolder("reg.dat");

        private SecurityUtilities()
        {
        }

        /// <summary>
        /// Only a missing file is created; an existing one is left as it is.
        /// </summary>
        public void CheckRegFile()
        {
            if (!File.Exists(regFile))
            {
                ClearRegInfo();
            }
        }

        /// <summary>
        /// File.OpenRead throws when the file is missing, so CheckRegFile should run first.
        /// </summary>
        public Object[] GetRegInfo()
        {
            using (FileStream stream = File.OpenRead(regFile))
            {
                return (Object[])new BinaryFormatter().Deserialize(stream);
            }
        }

        public void SetRegInfo(Object[] regInfo)
        {
            using (FileStream stream = File.Create(regFile))
            {
                new BinaryFormatter().Serialize(stream, regInfo);
            }
        }

        public void ClearRegInfo()
        {
            // Nine slots: three blank strings, "0", three minimum dates and two zeros.
            // StorageTests shows this reads as an empty user, not registered, with no trial start.
            SetRegInfo(new Object[] { "", "", "", "0", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0 });
        }
    }
}
