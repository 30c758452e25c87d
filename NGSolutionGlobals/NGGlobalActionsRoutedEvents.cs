using System.Windows;

namespace NGSolutionGlobals
{
    /// <summary>
    /// Carries a global action, and the object it acts on, up to the host window.
    /// </summary>
    public class NGGlobalActionsRoutedEventArgs : RoutedEventArgs
    {
        public GlobalEnumerations.GlobalActions ConfigMenuAction { get; set; }
        public object DataObject { get; set; }
    }

    public static class NGGlobalActionsRoutedEvents
    {
        public static readonly RoutedEvent NGActionRoutedEvent = EventManager.RegisterRoutedEvent(
            "NGActionRoutedEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NGGlobalActionsRoutedEvents));
    }
}
