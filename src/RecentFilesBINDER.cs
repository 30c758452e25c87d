/*
 * Builds a bindable list of recent files, either from the application manager's recent-file
 * dictionary or from a caller-supplied, already ordered collection. Both loading paths pad the
 * list with blank FileItem rows up to ten entries so the view has room for new files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NGSolutionGlobals;

namespace NGStartTabContent
{
    public class RecentFilesBINDER : System.Collections.ObjectModel.ObservableCollection<FileItem>
    {

        /// <summary>
        /// Leaves the collection empty: the flag is ignored, and neither loading nor padding
        /// happens.
        /// </summary>
        public RecentFilesBINDER(bool empty)
        {
        }

        //Default Constructor
        public RecentFilesBINDER()
        {
            LoadRecentFileList();
        }

        //existing list passed for sorting
        public RecentFilesBINDER(System.Collections.ObjectModel.ObservableCollection<FileItem> SortedCollection)
        {
            LoadSortedRecentFilesList(SortedCollection);
        }

        private void LoadRecentFileList()
        {
            try
            {
                NGApplicationManager.ApplicationManager oAppMgr = NGApplicationManager.ApplicationManager.GetManager();
                // The integer keys are not used for ordering here; only the values are enumerated.
                Dictionary<Int32, FileItem> recentfiles = oAppMgr.GetRecentFileList();
                foreach (FileItem fileItem in recentfiles.Values)
                {
                    //.stgcfg files are split into .sgug and .stg file name validations
                    string ext = System.IO.Path.GetExtension(fileItem.Filename)?.ToUpper();
                    // Files with a .stgcfg extension are left out, compared case-insensitively by
                    // upper-casing; a name with no extension yields an empty string and is kept.
                    if (ext != ".STGCFG")
                        Add(fileItem);
                }
            }
            catch (Exception)
            {
                // A failure is only logged to the console; whatever was added before it stays, and
                // the padding below still runs.
                Console.WriteLine("Failed to load Recent files");
            }

            //To allow room for adding new files
            //add empty rows if
            //there are fewer than 10 recent files
            if (Count < 10)
            {
                // For example, 7 loaded files give 3 blank rows, making 10; with 10 or more files
                // nothing is added.
                int numOfEmptyRows = 10 - Count;
                for (int i = 0; i < numOfEmptyRows; i++)
                {
                    FileItem item = new FileItem(GlobalEnumerations.FileTypes.AnyReadableFile,
                        "",
                        "",
                        "",
                        "", DateTime.MinValue);

                    this.Add(item);
                }
            }
        }

        public void LoadSortedRecentFilesList(System.Collections.ObjectModel.ObservableCollection<FileItem> Collection)
        {
            try
            {
                // Clearing first replaces any earlier contents, so a later call yields exactly the
                // passed items plus padding.
                this.Clear();
                foreach (FileItem fileItem in Collection)
                {
                    this.Add(fileItem);
                }

                //To allow room for adding new files
                //add empty rows 
                //for any remaining subset of files (<10)
                if (Collection.Count < 10)
                {
                    // Padding counts the source collection, including any blank rows it already
                    // holds; for example, 4 items give 6 blanks and 12 items give none.
                    int numOfEmptyRows = 10 - Collection.Count;
                    for (int i = 0; i < numOfEmptyRows; i++)
                    {
                        FileItem item = new FileItem(GlobalEnumerations.FileTypes.AnyReadableFile,
                            "",
                            "",
                            "",
                            "", DateTime.MinValue);
                        this.Add(item);
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine("Failed to sort Recent files and add empty rows");
            }

        }
    }
}
