using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace ZensaLix.CommandPlayer.Theme.Localization
{
    /// <summary>
    /// Lives in application resources under "LocalizedThemeStrings". The static helpers below look
    /// it up there; if it is missing or of another type, they throw NullReferenceException.
    /// </summary>
    public class LocalizedResources : INotifyPropertyChanged
    {
        #region Members

        //Make sure static strings are in beginning of class (order of members)
        private static ThemeStrings _strings = new ThemeStrings();

        #endregion

        #region Events

        /// <summary>
        /// Handlers added through AddLanguageChangedHandler are told of each language refresh here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public ThemeStrings LocalizedThemeStrings
        {
            get { return _strings; }
            // The setter ignores the value it is given and only raises PropertyChanged, which
            // makes bindings read the strings again.
            set { OnPropertyChanged("LocalizedThemeStrings"); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Call this after changing the culture. The new instance only triggers the change
        /// notification.
        /// </summary>
        public static void ResetResources()
        {
            (Application.Current.Resources["LocalizedThemeStrings"] as LocalizedResources).LocalizedThemeStrings = new ThemeStrings();
        }

        /// <summary> 
        /// Used to add handlers to the language changed event 
        /// </summary> 
        /// <param name="Handler">An instance of the PropertyChangeEventHandler for a handler 
        /// you wish to add to the language changed event</param> 
        public static void AddLanguageChangedHandler(PropertyChangedEventHandler Handler)
        {
            (Application.Current.Resources["LocalizedThemeStrings"] as LocalizedResources).PropertyChanged += Handler;
        }

        /// <summary> 
        /// Used to remove handlers to the language changed event 
        /// </summary> 
        /// <param name="Handler">An instance of the PropertyChangeEventHandler for a handler 
        /// you wish to remove from the language changed event</param> 
        public static void RemoveLanguageChangedHandler(PropertyChangedEventHandler Handler)
        {
            (Application.Current.Resources["LocalizedThemeStrings"] as LocalizedResources).PropertyChanged -= Handler;
        }

        /// <summary> 
        /// Raises the PropertyChanged event 
        /// </summary> 
        /// <param name="propertyName">The name of the property that has changed</param> 
        private void OnPropertyChanged(string propertyName)
        {
            // Checks for subscribers first, because invoking an event with none throws.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
