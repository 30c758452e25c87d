/*
 * Code-behind for the startup-instructions panel, where each button click maps to one help
 * provider call. Most open the help window at a fixed HelpScreenState topic, while a few call
 * dedicated methods for quick start, the feature matrix, the auto-detect overview, LED and beep
 * states, the data view and release notes.
 */
using System.Windows;
using System.Windows.Controls;
using NGHelp;

namespace NGStartTabContent
{
	/// <summary>
	/// Interaction logic for StartupInstructions.xaml
	/// </summary>
	public partial class StartupInstructions : UserControl
	{
		public StartupInstructions()
		{
			this.InitializeComponent();
		}

        private void QuickStartupHelp_Click(object sender, RoutedEventArgs e)
        {

            NGHelp.NGHelpProvider.ShowQuickStartInfo();

        }  
 
        private void NewConfig_Click(object sender, RoutedEventArgs e)
        {

            // Each ShowHelpWindowState handler differs only in the topic value passed, so adding a
            // button means adding a handler with a new state.
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_SET_UP_A_NEW_CONFIGURATION);
        }

        private void ViewConnectedScanners_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_USE_VIEW_SCANNERS);
        }

        private void LoadConfig_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_OPEN_A_CONFIGURATION);
        }

        private void CloneScanner_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_USE_SCANNER_CLONING);
        }

        private void ADF_Click(object sender, RoutedEventArgs e)
        {
            // This ADF button uses the auto-detect help topic, whereas AutoDetect_Click below
            // opens the separate overview method.
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_USE_AUTO_DETECT_FEATURE);
        }

        private void Firmware_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_UPGRADE_SCANNER_FIRMWARE);

        }

        private void Reports_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpWindowState(NGHelp.HelpScreenState.HOW_TO_USE_REPORTS);
        }

        private void Functionality_Click(object sender, RoutedEventArgs e)
        {
            // This is the same feature matrix call as the Overview panel's help button.
            NGHelp.NGHelpProvider.ShowFeatureMatrix();
        }

        private void AutoDetect_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowAutoDetectRSMOverview();
        }

        private void LEDSequences_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpLEDBeepStates();
        }

        private void DataView_Click(object sender, RoutedEventArgs e)
        {
            NGHelp.NGHelpProvider.ShowHelpDataView();
        }

        private void ReleaseNotes_Click(object sender, RoutedEventArgs e)
        {
            // This opens the same release-notes view as the ReleaseNotes panel's button.
            NGHelp.NGHelpProvider.ShowHelpReleaseNotes();
        }
	}
}
