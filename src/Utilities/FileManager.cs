/*
 * Builds and splits file paths with string joins and System.IO helpers; none of these methods
 * reads or writes a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Registration.Utilities
{
    public class FileManager
    {
        /// <summary>
        /// Uses the directory of the assembly that calls this method, taken from its CodeBase URI,
        /// and appends relPath after a backslash.
        /// </summary>
        public static string GetFileInAppDirectory(string relPath)
        {
            string assemblyPath = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().GetName().CodeBase).LocalPath);
            return assemblyPath + "\\" + relPath;
        }

        /// <summary>
        /// Places the file directly in the user's ApplicationData folder, prefixed with the entry
        /// assembly name and a hyphen. For example, relPath "log.txt" for an assembly named App
        /// gives &lt;ApplicationData&gt;\App-log.txt.
        /// </summary>
        public static string GetFileInLocalDataFolder(string relPath)
        {
            string name = Assembly.GetEntryAssembly().GetName().Name;
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return (specialFolder + "\\" + name + "-" + relPath);
        }

        public static string GetFileFolder(string completeFilePath)
        {
            FileInfo fileInfo = new System.IO.FileInfo(completeFilePath);
            return fileInfo.DirectoryName;
        }

        public static string GetFileNameWithoutFolder(string completeFilePath)
        {
            FileInfo fileInfo = new System.IO.FileInfo(completeFilePath);
            return fileInfo.Name;
        }

        public static string GetFileNameWithoutFolderNorExtension(string completeFilePath)
        {
            FileInfo fileInfo = new System.IO.FileInfo(completeFilePath);
            return Path.GetFileNameWithoutExtension(fileInfo.Name);
        }

        /// <summary>
        /// The result comes from Path.ChangeExtension applied to the original path string.
        /// </summary>
        public static string ReplaceFileExtension(string completeFilePath, string newExtension)
        {
            FileInfo fileInfo = new System.IO.FileInfo(completeFilePath);
            return Path.ChangeExtension(completeFilePath, newExtension);
        }
    }
}
