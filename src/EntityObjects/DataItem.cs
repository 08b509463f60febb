using System.ComponentModel;

namespace ZensaLix.CommandPlayer.Theme.EntityObjects
{
    /// <summary>
    /// An item of the multi-select combo box: its Text, whether it is checked, and the caption the
    /// closed box shows while it is the selected item.
    /// </summary>
    public class DataItem : INotifyPropertyChanged
    {
        #region Members

        private string _text;
        private bool _isChecked;
        private string _selectionText;

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public string Text
        {
            get { return _text; }
            set { _text = value; OnPropertyChanged("Text"); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        /// <summary>
        /// Set by RadComboBoxMultiSelectionBehavior: the checked item's Text, the multiple
        /// selection text, or empty when nothing is checked.
        /// </summary>
        public string SelectionText
        {
            get { return _selectionText; }
            set { _selectionText = value; OnPropertyChanged("SelectionText"); }
        }

        #endregion

        #region Methods

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
