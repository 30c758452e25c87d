/*
 * Code-behind for the release-notes start-tab panel; its only handler forwards the help button
 * click to the help provider's release-notes view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Printing;
using System.ServiceModel;
using NGCompositeControls;
using NGSolutionGlobals;
using NGHelp;

namespace NGStartTabContent
{
	/// <summary>
	/// Interaction logic for ReleaseNotes.xaml
	/// </summary>
	public partial class ReleaseNotes : UserControl
	{
		public ReleaseNotes()
		{
			this.InitializeComponent();
		}

		private void btnReleaseNotesHelp_Click(object sender, RoutedEventArgs e)
		{

			NGHelp.NGHelpProvider.ShowHelpReleaseNotes();

		}

	}
}
