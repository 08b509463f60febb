/*
 * In-place dialog built on a content control, shown and hidden by switching its visibility rather
 * than opening a window. IsOpen drives everything: Show and Close set it, and its change callback
 * calls SetOpenState. SetOpenState toggles visibility, attaches focus and key handlers only while
 * the dialog is open, and raises Shown or Closed. Escape closes with a false DialogResult, while
 * Enter closes with a true one when a subclass enables it and OnClosing agrees. The template's
 * close button closes without touching DialogResult, and OnApplyTemplate syncs visibility with
 * IsOpen without raising events.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public class Dialog : ContentControl
    {
        /// <summary>
        /// Tristate result: true after an accepted Enter, false after Escape, null when OnClosing
        /// vetoes Enter; it is passed out in the Closed event arguments and Show does not reset it.
        /// </summary>
        public Nullable<bool> DialogResult { get; set; }

        /// <summary>
        /// Callers can switch Escape handling off; Enter handling is off by default and only
        /// subclasses can turn it on.
        /// </summary>
        public bool AcceptEscape = true;
        protected bool AcceptEnter = false;

        #region Fields

        /// <summary>
        /// Guards the close button subscription so repeated template applications do not attach the
        /// click handler twice.
        /// </summary>
        bool m_CloseButtonInitialized = false;

        #endregion

        public Dialog()
            : base()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.Dialog.xaml", UriKind.Relative);
            this.Resources.MergedDictionaries.Add(dict);
            this.DefaultStyleKey = typeof(ContentControl);
            // Starting collapsed lets SetOpenState recognize the first opening, since it only acts
            // on the Collapsed to Visible transition.
            Visibility = Visibility.Collapsed;
            Loaded += new RoutedEventHandler(Dialog_Loaded);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (!m_CloseButtonInitialized)
            {
                RadButton closeButton = GetTemplateChild("PART_CloseButton") as RadButton;
                if (closeButton != null)
                {
                    closeButton.Click += new RoutedEventHandler(btnClose_Click);
                }

                m_CloseButtonInitialized = true;
            }

            // Brings visibility in line with an IsOpen value set before the template existed,
            // without raising Shown or Closed.
            SetOpenState(IsOpen, false);

            // If focus is already here, GotFocus will not fire again, so the Focused visual state
            // is applied directly; otherwise focus is requested and the GotFocus handler, if
            // attached, sets it.
            if (IsFocused)
            {
                Dialog_GotFocus(this);
            }
            else
            {
                Focus();
            }
        }

        #region Dependency properties

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(UIElement), typeof(Dialog), null);
        [Description("Dialog Icon")]
        public UIElement Icon
        {
            get { return (UIElement)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public static readonly DependencyProperty IconTemplateProperty = DependencyProperty.Register("IconTemplate", typeof(DataTemplate), typeof(Dialog), null);
        [Description("Dialog IconTemplate")]
        public DataTemplate IconTemplate
        {
            get { return (DataTemplate)GetValue(IconTemplateProperty); }
            set { SetValue(IconTemplateProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(Dialog), null);
        [Description("Dialog Header")]
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register("HeaderTemplate", typeof(DataTemplate), typeof(Dialog), null);
        [Description("Dialog HeaderTemplate")]
        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public static readonly DependencyProperty HeaderVisibilityProperty = DependencyProperty.Register("HeaderVisibility", typeof(Visibility), typeof(Dialog), new PropertyMetadata(Visibility.Visible));
        [Description("Visibility of RadWindow Header")]
        public Visibility HeaderVisibility
        {
            get { return (Visibility)GetValue(HeaderVisibilityProperty); }
            set { SetValue(HeaderVisibilityProperty, value); }
        }

        /// <summary>
        /// NaN by default, the same unset marker WPF uses for Width and Height.
        /// </summary>
        public static readonly DependencyProperty DialogHeightProperty = DependencyProperty.Register("DialogHeight", typeof(double), typeof(Dialog), new PropertyMetadata(double.NaN));
        [Description("Dialog height")]
        public double DialogHeight
        {
            get { return (double)GetValue(DialogHeightProperty); }
            set { SetValue(DialogHeightProperty, value); }
        }

        public static readonly DependencyProperty DialogWidthProperty = DependencyProperty.Register("DialogWidth", typeof(double), typeof(Dialog), new PropertyMetadata(double.NaN));
        [Description("Dialog width")]
        public double DialogWidth
        {
            get { return (double)GetValue(DialogWidthProperty); }
            set { SetValue(DialogWidthProperty, value); }
        }

        public static readonly DependencyProperty WarningMessageProperty = DependencyProperty.Register("WarningMessage", typeof(string), typeof(Dialog), null);
        [Description("Dialog WarningMessage")]
        public string WarningMessage
        {
            get { return (string)GetValue(WarningMessageProperty); }
            set { SetValue(WarningMessageProperty, value); }
        }

        public static readonly DependencyProperty IsWarningVisibleProperty = DependencyProperty.Register("IsWarningVisible", typeof(Visibility), typeof(Dialog), new PropertyMetadata(Visibility.Collapsed));
        [Description("Dialog's warning box visibility")]
        public Visibility IsWarningVisible
        {
            get { return (Visibility)GetValue(IsWarningVisibleProperty); }
            set { SetValue(IsWarningVisibleProperty, value); }
        }

        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register("ErrorMessage", typeof(string), typeof(Dialog), null);
        [Description("Error message to be displayed")]
        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public static readonly DependencyProperty IsErrorVisibleProperty = DependencyProperty.Register("IsErrorVisible", typeof(Visibility), typeof(Dialog), new PropertyMetadata(Visibility.Collapsed));
        [Description("Dialog's error box visibility")]
        public Visibility IsErrorVisible
        {
            get { return (Visibility)GetValue(IsErrorVisibleProperty); }
            set { SetValue(IsErrorVisibleProperty, value); }
        }

        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register("CanClose", typeof(bool), typeof(Dialog), new PropertyMetadata(true));
        [Description("Sets wether the dialog can be closed")]
        public bool CanClose
        {
            get { return (bool)GetValue(CanCloseProperty); }
            set { SetValue(CanCloseProperty, value); }
        }

        #endregion Dependency properties

        #region IsOpen

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register
            ("IsOpen", typeof(bool), typeof(Dialog), new PropertyMetadata(false, new PropertyChangedCallback(IsOpenChanged)));
        private static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Dialog dialog = d as Dialog;
            dialog.OnIsOpenChanged(e);
        }
        /// <summary>
        /// Property changes, unlike OnApplyTemplate, raise Shown or Closed whenever the visibility
        /// actually flips.
        /// </summary>
        private void OnIsOpenChanged(DependencyPropertyChangedEventArgs e)
        {
            SetOpenState((bool)e.NewValue);
        }

        [Description("Dialog open state")]
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        #endregion

        #region Events

        public event EventHandler<WindowClosedEventArgs> Closed;
        public event EventHandler Shown;

        #endregion

        #region Private Methods

        /// <summary>
        /// Handlers live only while the dialog is open; SetOpenState detaches them on close, so a
        /// hidden dialog ignores keys and focus changes.
        /// </summary>
        private void AddEvents()
        {
            this.GotFocus += Dialog_GotFocus;
            this.LostFocus += Dialog_LostFocus;
            this.PreviewKeyDown += Dialog_PreviewKeyDown;
            this.KeyDown += Dialog_KeyDown;
        }

        /// <summary>
        /// Escape is caught in the preview phase, before child controls can handle it, and closes
        /// without consulting OnClosing.
        /// </summary>
        private void Dialog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && AcceptEscape)
            {
                DialogResult = false;
                Close();
            }
        }

        private void RemoveEvents()
        {
            this.GotFocus -= Dialog_GotFocus;
            this.LostFocus -= Dialog_LostFocus;
            this.PreviewKeyDown -= Dialog_PreviewKeyDown;
            this.KeyDown -= Dialog_KeyDown;
        }

        protected virtual void OnLoaded()
        {

        }

        private void Dialog_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so OnLoaded runs only on the first Loaded event even if
            // the control is unloaded and loaded again.
            Loaded -= new RoutedEventHandler(Dialog_Loaded);
            OnLoaded();
        }

        /// <summary>
        /// The event argument is optional so OnApplyTemplate can reuse this handler with only a
        /// sender.
        /// </summary>
        private void Dialog_GotFocus(object sender, RoutedEventArgs e = null)
        {
            VisualStateManager.GoToState(this, "Focused", true);
        }

        private void Dialog_LostFocus(object sender, RoutedEventArgs e = null)
        {
            VisualStateManager.GoToState(this, "Unfocused", true);
        }

        protected virtual void Dialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && AcceptEnter)
            {
                // OnClosing lets a subclass veto an Enter close; on veto the dialog stays open and
                // DialogResult is cleared to null.
                if (OnClosing())
                {
                    DialogResult = true;
                    Close();
                }
                else
                {
                    DialogResult = null;
                }
            }
        }

        #endregion

        #region Public Methods 

        public void Show()
        {
            IsOpen = true;
        }

        /// <summary>
        /// Consulted only on the Enter path; Escape, Close and the close button bypass it.
        /// </summary>
        protected virtual bool OnClosing()
        {
            return true;
        }

        /// <summary>
        /// Close only clears IsOpen; the DialogResult set beforehand is what Closed reports.
        /// </summary>
        public void Close()
        {
            IsOpen = false;
        }

        #endregion Public Methods 

        #region Button Handlers

        /// <summary>
        /// The close button closes without setting DialogResult, so Closed reports whatever value
        /// was left from earlier.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        private void SetOpenState(bool open, bool makeEventCall = true)
        {
            if (open)
            {
                // Opening acts only when the dialog is Collapsed, so setting IsOpen true on an
                // already visible dialog raises no second Shown, and a Hidden dialog is left
                // untouched. Handlers are removed before being added so they are never attached
                // twice.
                if (this.Visibility == Visibility.Collapsed)
                {
                    RemoveEvents();
                    AddEvents();
                    Visibility = Visibility.Visible;
                    // Focus is asked for once visible, as a collapsed element cannot take it.
                    this.Focus();
                    if (makeEventCall && Shown != null)
                    {
                        Shown(this, new EventArgs());
                    }
                }
            }
            else
            {
                // Closing mirrors this: only a Visible dialog is collapsed, its handlers removed,
                // and Closed raised with the current DialogResult.
                if (this.Visibility == Visibility.Visible)
                {
                    RemoveEvents();
                    this.Visibility = Visibility.Collapsed;
                    if (makeEventCall && Closed != null)
                    {
                        Closed(this, new WindowClosedEventArgs { DialogResult = DialogResult });
                    }
                }
            }
        }
    }
}
