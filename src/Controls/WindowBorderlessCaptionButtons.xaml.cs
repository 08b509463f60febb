/*
 * Minimize, maximize-restore and close buttons for whatever window hosts this control. On Loaded
 * it finds that window with Window.GetWindow, and the click handlers act on it. ButtonMargin and
 * Type, which defaults to Full, are stored with no change callbacks.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{   
    public partial class WindowBorderlessCaptionButtons : UserControl
    {
        /// <summary>
        /// This is null until Loaded, and null when the control is not inside a Window; the click
        /// handlers expect it to be set.
        /// </summary>
        private Window _parent;
        public enum CaptionType { Full, Close, ReduceClose }

        public WindowBorderlessCaptionButtons()
        {
            InitializeComponent();
            Loaded += CaptionButtonsLoaded;
        }

        private void CaptionButtonsLoaded(object sender, RoutedEventArgs e)
        {
            _parent = GetTopParent();
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            _parent.Close();
        }

        private void RestoreButtonClick(object sender, RoutedEventArgs e)
        {
            // Maximized goes to Normal; Normal or Minimized goes to Maximized.
            _parent.WindowState = _parent.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        private void MinimizeButtonClick(object sender, RoutedEventArgs e)
        {
            _parent.WindowState = WindowState.Minimized;
        }

        private Window GetTopParent()
        {
            return Window.GetWindow(this);
        }

        /// <summary>
        /// Registered under the name ButtonMargin, which the CLR property below wraps.
        /// </summary>
        public static DependencyProperty MarginButtonProperty = DependencyProperty.Register("ButtonMargin", typeof(Thickness), typeof(WindowBorderlessCaptionButtons));

        public Thickness ButtonMargin
        {
            get
            {
                return (Thickness)GetValue(MarginButtonProperty);
            }
            set
            {
                SetValue(MarginButtonProperty, value);
            }
        }

        /// <summary>
        /// Full is the default when Type is never set.
        /// </summary>
        public static DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(CaptionType), typeof(WindowBorderlessCaptionButtons), new PropertyMetadata(CaptionType.Full));

        public CaptionType Type
        {
            get
            {
                return (CaptionType)GetValue(TypeProperty);
            }
            set
            {
                SetValue(TypeProperty, value);
            }
        }
    }
}
