/*
 * Drives the start-screen panel: its buttons and recent-files list turn clicks into
 * NGActionRoutedEvent routed events that carry a GlobalActions value and, for recent files, the
 * selected FileItem. Five expanders behave as an accordion, where opening one closes the rest, and
 * most of them also update the start tab's help state. The recent-files list is bound to a
 * RecentFilesBINDER. The binder is rebuilt on refresh and again after each column sort, when the
 * sorted, filtered view is copied into a new binder. Recent-file clicks are throttled by a flag
 * that a 500 ms DispatcherTimer restores, and the location column is resized to fill the grid on
 * load and on each size change.
 */
namespace NGStartTabContent
{
    #region References
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Data;
    using System.Collections.ObjectModel;
    using System.Windows.Threading;
    using NGSolutionGlobals;
    using NGCompositeControls;
    using System.ComponentModel.Design;
    using NGHelp;
    
    #endregion

    public partial class StartContent : UserControl
    {
        /// <summary>
        /// Gate for recent-file clicks. RecentFile_Selected clears it when it accepts a click, and
        /// the timer tick or the Loaded handler sets it back, so a rapid repeat or double click
        /// opens a file only once.
        /// </summary>
        bool RecentFilesClickable = true;        

        //Delegate used to release Events   
        private OpenRecentFileDelegate openRecentFileHandler;
        /// <summary>
        /// Subscribers to OpenRecentFile get the file as a string; the accessors below keep them in
        /// openRecentFileHandler.
        /// </summary>
        public delegate void OpenRecentFileDelegate(String file);


        // non-Static Control Variables
        RecentFilesBINDER recentFilesBinder;
        /// <summary>
        /// Created on the first accepted recent-file click and reused afterwards; each tick ends
        /// one 500 ms lockout.
        /// </summary>
        private DispatcherTimer timer;
        
        public StartContent()
        {
            // Must run first, because every later call reads or sets elements named in the XAML.
            InitializeComponent();
            GenerateEventHandlers();
            // Binds a fresh RecentFilesBINDER to the list and opens the recent-files expander.
            CreateBinder();
            CreateHelpBinder();
            UpdateBetaStatus();
            this.ExpandRecentFileList();
            
        }

        private void ExpandRecentFileList()
        {
            this.expRecentFiles.IsExpanded = true;
        }

        
        /// <summary>
        /// Update the User Content Area to remind the beta user that they are in beta
        /// </summary>
        private void UpdateBetaStatus()
        {
            // Collapsed rather than Hidden, so outside beta the two text blocks take no layout
            // space.
            if (NGApplicationManager.ApplicationManager.GetManager().IsBeta())
            {
                this.BetaText1.Visibility = Visibility.Visible;
                this.BetaText2.Visibility = Visibility.Visible;
            }
            else
            {
                this.BetaText1.Visibility = Visibility.Collapsed;
                this.BetaText2.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// This method generates event handlers for this class.
        /// </summary>
        private void GenerateEventHandlers()
        {
            //Loaded and SizeChanged event handlers
            this.Loaded += new System.Windows.RoutedEventHandler(this.StartContent_Loaded);
            // Both handlers size the location column: Loaded covers the first layout pass, and
            // SizeChanged covers every later resize.
            this.SizeChanged += new SizeChangedEventHandler(StartContent_SizeChanged);
        }
        /// <summary>
        /// The location column takes whatever width is left: with the fixed columns
        /// 60+100+150+70+120 = 500 plus 20 of margin, a grid 900 wide gives it 380. A grid narrower
        /// than 520 gives it zero, as a column width can't be negative.
        /// </summary>
        void StartContent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.FileLocationCol.Width = Math.Max(0, expGrid.ActualWidth - ((TypeCol.Width + ModelCol.Width + NameCol.Width + VerCol.Width + DateCol.Width)+20));
        }

        private void StartContent_Loaded(object sender, RoutedEventArgs e)
        {
            // Re-enables recent-file clicks each time the control is loaded, even if a lockout was
            // still running.
            RecentFilesClickable = true;
            // Same calculation as StartContent_SizeChanged, so keep the two in step if a column
            // width or the 20 margin changes.
            this.FileLocationCol.Width = Math.Max(0, expGrid.ActualWidth - ((TypeCol.Width + ModelCol.Width + NameCol.Width + VerCol.Width + DateCol.Width) + 20));
        }

        public event OpenRecentFileDelegate OpenRecentFile
        {
            // Subscribers are added to and removed from the private delegate while a lock on this
            // control instance is held.
            add { lock (this) { openRecentFileHandler += value; } }
            remove { lock (this) { openRecentFileHandler -= value; } }
        }

        private void btnCreateNewConfig_Click(object sender, RoutedEventArgs e)
        {
            // The button handlers pass no data; the action value alone tells the listener what to
            // do.
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.NewConfiguration, null);
        }

        private void btnLoadConfiguration_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.LoadFromScanner, null);
        }

        private void btnFirmwareUpdate_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.UpdateFirmware, null);
        }

        private void btnModifyConnectedScanners_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.ModifyConnectedScanners, null);
        }

        private void btnWebLink_Click(object sender, RoutedEventArgs e)
        {
            showWebPage("http://www.scannervendor.example/123scan");
        }

        private void showWebPage(String URL)
        {
            try
            {
                Process.Start(URL);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // -2147467259 is 0x80004005 (E_FAIL), the ErrorCode that every Win32Exception
                // carries, so a failure such as a missing browser association is shown.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                // Any other failure is reported with its message instead of being thrown to the
                // caller.
                MessageBox.Show(other.Message);
            }
        }

        #region Expanders
        /// <summary>
        /// Opening the recent-files section closes the other four expanders. Unlike the other
        /// sections, it leaves the help state unchanged.
        /// </summary>
        private void expRecentFiles_Expanded(object sender, RoutedEventArgs e)
        {
            //First, we collapse the other expanders
            this.expOverview.IsExpanded = false;
            this.expHowToVideos.IsExpanded = false;
            this.expQuickStart.IsExpanded = false;
            this.expReleaseNotes.IsExpanded = false;

            // Each time the section opens, the empty-list message is hidden and the list is shown,
            // whatever the list holds.
            this.tbkNoRecentFilesMessage.Visibility = Visibility.Collapsed;
            this.lstRecentFiles.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reloads the list. The old binder is emptied before it is dropped, then CreateBinder
        /// builds and binds a new one.
        /// </summary>
        public void RefreshRecentFiles()
        {
            if (recentFilesBinder != null)
            {
                recentFilesBinder.Clear();
                recentFilesBinder = null;
            }
            CreateBinder();
        }

        private void CreateBinder()
        {
            recentFilesBinder = new RecentFilesBINDER();
            this.lstRecentFiles.ItemsSource = recentFilesBinder;
            // No row is selected after rebinding, so SelectedItem stays null until the user picks
            // a row.
            lstRecentFiles.SelectedIndex = -1;
            // Setting IsExpanded to true raises the Expander's Expanded event if the expander was
            // closed, so the recent-files section opens even when another section was open.
            this.expRecentFiles.IsExpanded = true;
        }

        /// <summary>
        /// This is called when a file name has been selected.  Re-Populate the parent 
        /// form from this file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentFile_Selected(object sender, MouseButtonEventArgs e)
        {
            //Preliminary error checking.
            if (lstRecentFiles.SelectedItem == null)
                return;

            // The clicked TextBlock must have a non-empty tooltip. With a null tooltip the lifted
            // comparison null > 0 is false, so the click is ignored, just as it is during a
            // lockout.
            if ((sender as TextBlock).ToolTip?.ToString().Length > 0 && RecentFilesClickable)
            {
                // Locks out further clicks until the timer ticks. For example, a click at 0 ms is
                // accepted, one at 200 ms is ignored, and one after the 500 ms tick is accepted
                // again.
                RecentFilesClickable = false;

                // Start on a stopped DispatcherTimer begins a fresh interval, so every accepted
                // click gets the full 500 ms.
                if (timer == null)
                {
                    timer = new DispatcherTimer();
                    timer.Interval = TimeSpan.FromMilliseconds(500);
                    timer.Tick += new EventHandler(this.timerRecentFileClicks_Tick);
                    timer.Start();
                }
                else
                {
                    //restart the timer to make sure we wait long enough.
                    timer.Start();
                }

                
                //***set the cursor to busy
                System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
                
                // STAT and SMSP files both open through OpenRecentItem, firmware through
                // OpenRecentFirmware and MoxiLite through OpenMoxiConfiguration, each passing the
                // selected FileItem. Any other type code raises no event, although the lockout and
                // the wait cursor are already set.
                if((lstRecentFiles.SelectedItem as FileItem).FileTypeCode == GlobalEnumerations.FileTypes.STAT)
                {
                    RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenRecentItem, lstRecentFiles.SelectedItem); 
                }
                else if ((lstRecentFiles.SelectedItem as FileItem).FileTypeCode == GlobalEnumerations.FileTypes.SMSP)
                {
                    RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenRecentItem, lstRecentFiles.SelectedItem);
                }
                else if ((lstRecentFiles.SelectedItem as FileItem).FileTypeCode == GlobalEnumerations.FileTypes.Firmware)
                {
                    RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenRecentFirmware, lstRecentFiles.SelectedItem);
                }
                else if ((lstRecentFiles.SelectedItem as FileItem).FileTypeCode == GlobalEnumerations.FileTypes.MoxiLite)
                {
                    // you can now open your Moxi Configuration from the recent file list
                    RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenMoxiConfiguration, lstRecentFiles.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Stopping the timer makes it fire once per accepted click instead of re-enabling clicks
        /// every 500 ms.
        /// </summary>
        private void timerRecentFileClicks_Tick(object sender, EventArgs e)
        {
            //stop the timer
            timer.Stop();
            RecentFilesClickable = true;
        }



        /// <summary>
        /// Shared by every action on this control. It packs the action and an optional data object
        /// into NGGlobalActionsRoutedEventArgs and raises them from this control, so elements
        /// listening for NGActionRoutedEvent along its route receive them.
        /// </summary>
        private void RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions GlobalAction, object Data)
        {
            NGSolutionGlobals.NGGlobalActionsRoutedEventArgs ActionEvent = new NGSolutionGlobals.NGGlobalActionsRoutedEventArgs();
            ActionEvent.ConfigMenuAction = GlobalAction;
            ActionEvent.DataObject = Data;
            // RaiseEvent needs RoutedEvent set on the args, because it identifies which routed
            // event is raised.
            ActionEvent.RoutedEvent = NGGlobalActionsRoutedEvents.NGActionRoutedEvent;
            this.RaiseEvent(ActionEvent);
        }

        #endregion Expanders

        /// <summary>
        /// The others are collapsed first. Each one that was open raises Collapsed, and its handler
        /// sets the help state to StartTab_Collapsed, so this section's help state is set last to
        /// keep it from being overwritten.
        /// </summary>
        private void expOverview_Expanded(object sender, RoutedEventArgs e)
        {
            this.expQuickStart.IsExpanded = false;
            this.expHowToVideos.IsExpanded = false;
            this.expRecentFiles.IsExpanded = false;
            this.expReleaseNotes.IsExpanded = false;
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Overview);
        }


        /// <summary>
        /// Same accordion pattern as expOverview_Expanded, with the QuickStart help state set last.
        /// </summary>
        private void expQuickStart_Expanded(object sender, RoutedEventArgs e)
        {
            this.expOverview.IsExpanded = false;
            this.expHowToVideos.IsExpanded = false;
            this.expRecentFiles.IsExpanded = false;
            this.expReleaseNotes.IsExpanded = false;
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_QuickStart);
        }

        /// <summary>
        /// Same pattern; opening release notes also sets the QuickStart help state.
        /// </summary>
        private void expReleaseNotes_Expanded(object sender, RoutedEventArgs e)
        {
            this.expOverview.IsExpanded = false;
            this.expHowToVideos.IsExpanded = false;
            this.expRecentFiles.IsExpanded = false;
            this.expQuickStart.IsExpanded = false;
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_QuickStart);
        }

        /// <summary>
        /// Same pattern, but this section records the collapsed help state even while it is open.
        /// </summary>
        private void expHowToVideos_Expanded(object sender, RoutedEventArgs e)
        {
            this.expQuickStart.IsExpanded = false;
            this.expOverview.IsExpanded = false;
            this.expRecentFiles.IsExpanded = false;
            this.expReleaseNotes.IsExpanded = false;
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Collapsed);

        }

        /// <summary>
        /// Each Collapsed handler resets the start tab's help state, whether the user closed the
        /// section or an Expanded handler closed it.
        /// </summary>
        private void expHowToVideos_Collapsed(object sender, RoutedEventArgs e)
        {
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Collapsed);
        }

        private void expOverview_Collapsed(object sender, RoutedEventArgs e)
        {
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Collapsed);
        }

        private void expQuickStart_Collapsed(object sender, RoutedEventArgs e)
        {
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Collapsed); 
        }

        private void expReleaseNotes_Collapsed(object sender, RoutedEventArgs e)
        {
            NGHelpProvider.SetTabScreenState(HelpTab.StartTab, HelpScreenState.StartTab_Collapsed);
        }

       

        /// <summary>
        /// Tags the control and four of its buttons with a help page ID and help group for
        /// NGHelpProvider.
        /// </summary>
        private void CreateHelpBinder()
        {
            NGHelpProvider.SetHelpPageID(ucStartContent, "HLP10000");
            NGHelpProvider.SetHelpGroup(ucStartContent, HelpGroup.StartScreen);

            NGHelpProvider.SetHelpPageID(btnCreateNewConfig, "HLP10010");
            NGHelpProvider.SetHelpGroup(btnCreateNewConfig, HelpGroup.GeneralLink);

            NGHelpProvider.SetHelpPageID(btnLoadConfiguration, "HLP10020");
            NGHelpProvider.SetHelpGroup(btnLoadConfiguration, HelpGroup.GeneralLink);

            NGHelpProvider.SetHelpPageID(btnModifyConnectedScanners, "HLP10030");
            NGHelpProvider.SetHelpGroup(btnModifyConnectedScanners, HelpGroup.GeneralLink);

            NGHelpProvider.SetHelpPageID(btnFirmwareUpdate, "HLP10080");
            NGHelpProvider.SetHelpGroup(btnFirmwareUpdate, HelpGroup.FirmwareLink);
        }

        #region ***SORTING OF THE RECENT FILE LIST ON THE START TAB INTRODUCED IN RELEASE 009***
        /// <summary>
        /// Remembered between header clicks, so a second click on the same header flips the
        /// direction. Its template is cleared when a different header is clicked.
        /// </summary>
        private GridViewColumnHeader _lastHeaderClicked = null;
        private ListSortDirection _lastDirection = ListSortDirection.Ascending;

        /// <summary>
        /// lstRecentFiles table header binding to activate sorting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            //***header clicked was one of the column headers and not the padding            
            GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
            // The padding header is the filler to the right of the last column, so clicks there
            // don't sort.
            if (headerClicked != null && headerClicked.Role != GridViewColumnHeaderRole.Padding)
            {
                //***new header was clicked
                ListSortDirection direction;
                // A new header always restarts at ascending. For example, clicking Name gives
                // ascending, Name again gives descending, and then Date gives ascending.
                if (headerClicked != _lastHeaderClicked)
                {
                    direction = ListSortDirection.Ascending;

                }
                //***new header was clicked so set to ascending
                else
                //***if header is already focused with ascending direction, set to descending and vice verse
                {
                    if (_lastDirection == ListSortDirection.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                    }
                    else
                    {
                        direction = ListSortDirection.Ascending;
                    }
                }
                // Each sortable column's Header must be an NGTextBlock whose Tag holds the
                // FileItem property name, which becomes the SortDescription path.
                string header = ((headerClicked.Column.Header as NGTextBlock).Tag).ToString();
                Sort(header, direction);
                if (_lastHeaderClicked != null && _lastHeaderClicked != headerClicked)
                {
                    //***reset Style to null for new headers clicked
                    _lastHeaderClicked.Column.HeaderTemplate = null;
                }
                // Stored only after Sort returns, so the next click compares against this header
                // and direction.
                _lastHeaderClicked = headerClicked;
                _lastDirection = direction;
            }

        }

        /// <summary>
        /// Sort the Recent File List Header
        /// </summary>
        /// <param name="sortBy"></param>
        /// <param name="direction"></param>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            //***Get default view and clear all SortDescriptions before Sorting
            ICollectionView dataView = CollectionViewSource.GetDefaultView(lstRecentFiles.ItemsSource);

            // The filter is cleared and then set, so the blank-entry filter is applied afresh to
            // the current view.
            dataView.Filter = null;
            dataView.Filter = FilterFileItem; 

            // Only one sort key is kept; clearing first stops an earlier column from staying as
            // the primary sort.
            dataView.SortDescriptions.Clear();
            SortDescription sd = new SortDescription(sortBy, direction);
            dataView.SortDescriptions.Add(sd);
            // Refresh reorders and refilters the view at once, so Items is already in the new
            // order when CreateSortedBinder copies it.
            dataView.Refresh();
            // The sorted order is baked into a new collection. The new ItemsSource gets a fresh
            // default view with no sort descriptions, so the next sort starts from this order.
            CreateSortedBinder();
        }

        private bool FilterFileItem(object obj)
        {
            FileItem fileItem = obj as FileItem;

            // An entry is hidden only when Name, Model, FilenameWithPath and Version are all empty
            // strings. An entry with only a version such as "1.0" still shows.
            if (fileItem.Name == "" && fileItem.Model == "" && fileItem.FilenameWithPath == "" && fileItem.Version == "" )
                {
                return false;
            }
            return true;
        }

        private void CreateSortedBinder()
        {
            //update the bindings
            ObservableCollection<FileItem> files = new ObservableCollection<FileItem>();
            // Items follows the view, so this copies the rows in sorted order and leaves out the
            // filtered blank entries.
            foreach (FileItem item in lstRecentFiles.Items)
            {
                files.Add(item);
            }
            if (recentFilesBinder != null)
            {
                recentFilesBinder.Clear();
                recentFilesBinder = null;
            }
            // Same rebinding steps as CreateBinder, but the binder is built from the sorted copy.
            recentFilesBinder = new RecentFilesBINDER(files);
            this.lstRecentFiles.ItemsSource = recentFilesBinder;
            lstRecentFiles.SelectedIndex = -1;
            this.expRecentFiles.IsExpanded = true;
            files = null;
        }
        #endregion

        /// <summary>
        /// The more-files link raises OpenConfiguration with no data, leaving the choice of file to
        /// the listener.
        /// </summary>
        private void tblMoreFiles_Click(object sender, RoutedEventArgs e)
        {
            RaiseNGActionRoutedEvent(GlobalEnumerations.GlobalActions.OpenConfiguration, null);
        }
    }
}
