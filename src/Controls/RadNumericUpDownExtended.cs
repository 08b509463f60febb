/*
 * A RadNumericUpDown that shows a Status value through named visual states. Changes to Status go
 * through a static callback into a private copy, currentStatus, and then into a visual-state
 * switch; the same switch runs once more on the first Loaded event so the state is applied after
 * the control has loaded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;
using ZensaLix.CommandPlayer.Theme.Enumerations;

namespace ZensaLix.CommandPlayer.Theme.Controls
    {
    /// <summary>
    /// RadNumericUpDown that shows whether its value status is Ok, Pending or Error.
    /// </summary>
    [ThemableAttribute]
    public class RadNumericUpDownExtended : RadNumericUpDown
        {
        /// <summary>
        /// Gets or sets whether status could be Ok or Error.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register("Status", typeof(ControlStatus), typeof(RadNumericUpDownExtended), new PropertyMetadata(new PropertyChangedCallback(StatusChanged)));

        /// <summary>
        /// Mirror of Status kept by the change callback; if Status is never set the callback does
        /// not fire and this keeps the enum's default value.
        /// </summary>
        private ControlStatus currentStatus;


        /// <summary>
        /// C'tor
        /// </summary>
        public RadNumericUpDownExtended()
            {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            resourceDictionary.Source = new Uri("/CommandPlayer.Theme;component/Themes/Styles/Command.UI.Theme.RadNumericUpDownExtended.xaml", UriKind.Relative);
            Resources.MergedDictionaries.Add(resourceDictionary);
            DefaultStyleKey = typeof(RadNumericUpDown);

            Loaded += new RoutedEventHandler(RadNumericUpDownExtended_Loaded);
            }

        /// <summary>
        /// Loaded event handler
        /// </summary>
        private void RadNumericUpDownExtended_Loaded(object sender, RoutedEventArgs e)
            {
            // The handler removes itself, so the state is reapplied only on the first load; later
            // loads rely on Status changes having already set it.
            Loaded -= new RoutedEventHandler(RadNumericUpDownExtended_Loaded);
            SetVisualStatus();
            }

        /// <summary>
        /// StatusChangedHandler
        /// </summary>
        private static void StatusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
            (d as RadNumericUpDownExtended).OnStatusChanged(e);
            }

        /// <summary>
        /// Status Changed
        /// </summary>
        private void OnStatusChanged(DependencyPropertyChangedEventArgs e)
            {
            // Anything that is not a ControlStatus falls back to Ok, so the switch below gets a
            // status it handles.
            if (e.NewValue != null && e.NewValue is ControlStatus)
                {
                currentStatus = (ControlStatus)e.NewValue;
                }
            else
                { currentStatus = ControlStatus.Ok; }
            SetVisualStatus();
            }

        /// <summary>
        /// Gets or sets whether status could be Ok or Error.
        /// </summary>
        [Description("Control value status")]
        public ControlStatus Status
            {
            get { return (ControlStatus)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
            }

        /// <summary>
        /// Sets visual status
        /// </summary>
        private void SetVisualStatus()
            {
            // Each status maps to a visual state of the same name in the template; a value outside
            // these three leaves the current visual state unchanged.
            switch (currentStatus)
                {
                    case ControlStatus.Ok: VisualStateManager.GoToState(this, "Ok", true); break;
                    case ControlStatus.Pending: VisualStateManager.GoToState(this, "Pending", true); break;
                    case ControlStatus.Error: VisualStateManager.GoToState(this, "Error", true); break;
                }
            }
        }
    }
