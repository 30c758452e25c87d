/*
 * Holds one immutable recent-file entry: every value is set once in the constructor and exposed
 * through get-only properties.
 */
using System;
using System.IO;

namespace NGSolutionGlobals
{
    /// <summary>
    /// One entry of the recent file list.
    /// </summary>
    public class FileItem
    {
        public FileItem(GlobalEnumerations.FileTypes fileTypeCode, string name, string model, string version, string filenameWithPath, DateTime date)
        {
            FileTypeCode = fileTypeCode;
            Name = name;
            Model = model;
            Version = version;
            FilenameWithPath = filenameWithPath;
            Date = date;
        }

        public GlobalEnumerations.FileTypes FileTypeCode { get; }
        public string Name { get; }
        public string Model { get; }
        public string Version { get; }
        public string FilenameWithPath { get; }
        public DateTime Date { get; }

        /// <summary>
        /// Derived on each read from the full path, so "data/package.smsp" gives "package.smsp"; a
        /// null path gives null.
        /// </summary>
        public string Filename
        {
            get { return Path.GetFileName(FilenameWithPath); }
        }
    }
}
