/*
 * Hosts a set of video buttons whose click handlers all pass the same web address to showWebPage,
 * which asks the operating system to open it and reports failures in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Printing;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics; 

using NGSolutionGlobals;
using NGCompositeControls;
using NGApplicationManager;



namespace NGStartTabContent
{
	/// <summary>
	/// Interaction logic for HowToVideos.xaml
	/// </summary>
	public partial class HowToVideos : UserControl
	{
		public HowToVideos()
		{
			this.InitializeComponent();
		}

		private void OneMinuteTour_Click(object sender, RoutedEventArgs e)
		{

			showWebPage("http://www.scannervendor.example/scannerhowtovideos"); 

		}

		void showWebPage(string URL)
		{

			try
			{
				Process.Start(URL);
			}
			catch (Win32Exception ee)
			{
				// Only Win32 failures carrying this one error code are shown; any other
				// Win32Exception is caught and dropped without telling the user.
				if (ee.ErrorCode == -2147467259)
				{
					MessageBox.Show(ee.Message);
				}
			}
			catch (Exception ee)
			{
				// Any other exception type also shows its message to the user.
				MessageBox.Show(ee.Message);
			}


		}

		private void ConfigFileCreation_Click(object sender, RoutedEventArgs e)
		{

			showWebPage("http://www.scannervendor.example/scannerhowtovideos"); 
		}

		private void ADF_Click(object sender, RoutedEventArgs e)
		{
			showWebPage("http://www.scannervendor.example/scannerhowtovideos"); 
		}

		private void AllVideos_Click(object sender, RoutedEventArgs e)
		{
			showWebPage("http://www.scannervendor.example/scannerhowtovideos"); 

		}



	}
}
