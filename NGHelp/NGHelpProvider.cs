/*
 * Opens the help pages kept as HTML files under the Help folder beside the program, and registers
 * two attached properties that tag controls with a help page ID and a help group. Each public Show
 * method only picks a page name and passes it to ShowHelpPage, which builds the path and starts it
 * through the shell. A per-tab record of the current help screen state is also kept.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace NGHelp
{
    /// <summary>
    /// Opens the help pages under Help/ in the program's folder, keeps each tab's help screen
    /// state, and holds the context-help properties attached to controls.
    /// </summary>
    public static class NGHelpProvider
    {
        /// <summary>
        /// No default metadata is given, so a control that never had the ID set reads back null.
        /// </summary>
        public static readonly DependencyProperty HelpPageIDProperty =
            DependencyProperty.RegisterAttached("HelpPageID", typeof(string), typeof(NGHelpProvider));

        /// <summary>
        /// No default metadata is given, so an untagged control reads the enum's first member,
        /// StartScreen.
        /// </summary>
        public static readonly DependencyProperty HelpGroupProperty =
            DependencyProperty.RegisterAttached("HelpGroup", typeof(HelpGroup), typeof(NGHelpProvider));

        private static readonly Dictionary<HelpTab, HelpScreenState> tabScreenStates = new Dictionary<HelpTab, HelpScreenState>();

        public static void SetHelpPageID(DependencyObject element, string value)
        {
            element.SetValue(HelpPageIDProperty, value);
        }

        public static void SetHelpGroup(DependencyObject element, HelpGroup value)
        {
            element.SetValue(HelpGroupProperty, value);
        }

        public static void SetTabScreenState(HelpTab tab, HelpScreenState state)
        {
            // The indexer adds or overwrites, so setting a tab twice keeps only the latest state
            // and never throws for a duplicate key.
            tabScreenStates[tab] = state;
        }

        public static void ShowHelpWindowState(HelpScreenState state)
        {
            // The enum member's name becomes the file name, so HOW_TO_USE_REPORTS opens
            // Help/HOW_TO_USE_REPORTS.html.
            ShowHelpPage(state.ToString());
        }

        public static void ShowFeatureMatrix()
        {
            ShowHelpPage("FeatureMatrix");
        }

        public static void ShowHelpReleaseNotes()
        {
            ShowHelpPage("ReleaseNotes");
        }

        public static void ShowQuickStartInfo()
        {
            ShowHelpPage("QuickStart");
        }

        public static void ShowAutoDetectRSMOverview()
        {
            ShowHelpPage("AutoDetectRSMOverview");
        }

        public static void ShowHelpLEDBeepStates()
        {
            ShowHelpPage("LEDBeepStates");
        }

        public static void ShowHelpDataView()
        {
            ShowHelpPage("DataView");
        }

        /// <summary>
        /// Opens Help/page.html with the shell, so Windows shows it in the default browser.
        /// </summary>
        private static void ShowHelpPage(string page)
        {
            try
            {
                // The path is built from the program's base directory, so the process's working
                // directory does not change which page opens.
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", page + ".html"));
            }
            catch (Exception ee)
            {
                // Any failure, such as a missing page or no program to open it, is shown to the
                // user and swallowed, so callers never receive an exception.
                MessageBox.Show(ee.Message);
            }
        }
    }
}
