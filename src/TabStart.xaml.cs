/*
 * Hosts the start-tab content and forwards RefreshRecentFiles to the embedded ucStartContent
 * element, so code outside the tab can rebuild the recent-file list.
 */
namespace NGStartTabContent
{
    #region using

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using NGHelp;
    
    #endregion

    public partial class TabStart : UserControl
    {
        public TabStart()
        {
            InitializeComponent();
            GenerateEventHandlers();
 
        }

        /// <summary>
        /// This method generates event handlers for this class.
        /// </summary>
        private void GenerateEventHandlers()
        {
            
        }

        public void RefreshRecentFiles()
        {
            this.ucStartContent.RefreshRecentFiles();
        }
    }
}
