using System.Collections.ObjectModel;
using System.Windows;
using ZensaLix.CommandPlayer.Theme.Controls;
using ZensaLix.CommandPlayer.Theme.EntityObjects;
using ZensaLix.CommandPlayer.Theme.Enumerations;

namespace ZensaLix.CommandPlayer.Theme.Example
{
    /// <summary>
    /// A borderless window with a collapsable panel that holds a status icon, a multi-select combo
    /// box and the button that opens a dialog.
    /// </summary>
    public partial class MainWindow : WindowBorderless
    {
        public MainWindow()
        {
            InitializeComponent();
            Layers = new ObservableCollection<DataItem>
            {
                new DataItem { Text = "Roads" },
                new DataItem { Text = "Cycle paths" },
                new DataItem { Text = "Public transport" },
            };
            Severity = Severity.Warning;
            DataContext = this;
        }

        public ObservableCollection<DataItem> Layers { get; private set; }

        public Severity Severity { get; private set; }

        private void AboutClick(object sender, RoutedEventArgs e)
        {
            AboutDialog.Show();
        }
    }
}
