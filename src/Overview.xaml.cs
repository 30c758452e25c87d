/*
 * Code-behind for a start-tab panel whose help button opens the feature matrix through the help
 * provider, while the other button handler does nothing.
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
	/// Interaction logic for Overview.xaml
	/// </summary>
	public partial class Overview : UserControl
	{
		public Overview()
		{
			this.InitializeComponent();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{

		}

		private void btnOverviewHelp_Click(object sender, RoutedEventArgs e)
		{

			NGHelp.NGHelpProvider.ShowFeatureMatrix();


		}
	}
}
