/*
 * Runs a minimal window that hosts the start tab and listens for the bubbling global action event.
 * Whatever control raises the event, the handler writes the action, and the file path when a
 * FileItem is attached, into the title, and closes the window on QuitApplication.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NGSolutionGlobals;
using NGStartTabContent;

namespace Example
{
    /// <summary>
    /// A host window for the start tab: it shows the action that each control raises.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            TabControl tabs = new TabControl();
            tabs.Items.Add(new NGCustomTabPage { Header = "Start", Content = new TabStart() });
            Window window = new Window { Title = "Start", Content = tabs };
            // Registered on the window, so it receives the event after it bubbles up from any
            // control inside the tab.
            window.AddHandler(NGGlobalActionsRoutedEvents.NGActionRoutedEvent, new RoutedEventHandler((sender, e) =>
            {
                NGGlobalActionsRoutedEventArgs action = (NGGlobalActionsRoutedEventArgs)e;
                FileItem file = action.DataObject as FileItem;
                window.Title = action.ConfigMenuAction + (file != null ? ": " + file.FilenameWithPath : "");
                // Resets any override cursor so the pointer returns to normal after each action.
                Mouse.OverrideCursor = null;
                if (action.ConfigMenuAction == GlobalEnumerations.GlobalActions.QuitApplication)
                    window.Close();
            }));
            application.Run(window);
        }
    }
}
