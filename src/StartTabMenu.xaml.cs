using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using NGSolutionGlobals;

namespace NGStartTabContent
{
    //Capture Clicks on the Start Tab Menu
    public partial class StartTabMenu : UserControl
    {
        /// <summary>
        /// Menu for the start tab; each item raises one global action for a parent to handle.
        /// </summary>
        public StartTabMenu()
        {
            InitializeComponent();
        }


        private void mniNewConfiguration_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.NewConfiguration);

        }

        private void mnOpenConfiguration_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenConfiguration);
        }


        private void mnUpdate123Scan_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.Update123Scan);
        }

        private void mnLoadConfiguration_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.LoadFromScanner);
        }

        private void mnPrintBarcodes_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.PrintBarCodes);
        }

        private void mnViewLocalUSBScanners_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.ViewLocalUSBScanners);
        }

        private void mnViewLocalRS232Scanners_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.ViewLocalRS232Scanners);
        }

        private void mnModifyDataRulesLibrary_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.ModifyDataRulesLibrary);
        }

        private void mnUpdateFirmware_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.UpdateFirmware);
        }

        private void mnHelpForThisScreen_Click(object sender, RoutedEventArgs e)
        {
            //Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.ShowHelp);
        }
        private void mnQuitApplication_Click(object sender, RoutedEventArgs e)
        {
            //***Call the appropriate parent window method
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.QuitApplication);
        }

        //CR5124 - New menu item for creating a new SMS Package
        private void mnuNewSMSPackage_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.NewSMSPackage);
        }
        //END CR5124

        // New Menu option added to open an existing SMS Package - CR5123
        private void mnuOpenSMSPackage_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenSMSPackage);
        }
        //END CR5123

        #region  needed to create a global action event to bubble up the event to the 
        //parent control. This was done to resolve context menu issues. 

        private void RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions GlobalAction)
        {
            NGSolutionGlobals.NGGlobalActionsRoutedEventArgs ActionEvent = new NGSolutionGlobals.NGGlobalActionsRoutedEventArgs();
            ActionEvent.ConfigMenuAction = GlobalAction;
            ActionEvent.RoutedEvent = NGGlobalActionsRoutedEvents.NGActionRoutedEvent;
            this.RaiseEvent(ActionEvent);
        }
        #endregion

        /// <summary>
        /// Opens code statistics; the item below opens a full statistics file through a separate
        /// action.
        /// </summary>
        private void mnuOpenStatistics_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenCodeStatistics);
        }

        private void mnOpenStatsFile_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenFullCodeStatistics);
        }

       


        
    }
}
