using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace ZensaLix.CommandPlayer.Theme.Controls
{
    public partial class TimelinePlayheadPlayer : UserControl
    {

        /// <summary>
        /// Shown as text, not as a DateTime, so the caller does the formatting before setting it.
        /// </summary>
        public static readonly DependencyProperty DateTimeProperty =
           DependencyProperty.Register("DateTime", typeof(string), typeof(TimelinePlayheadPlayer), null);        
        
        [System.ComponentModel.Description("DateTime text")]
        public string DateTime
        {
            get { return (string)GetValue(DateTimeProperty); }
            set
            {
                SetValue(DateTimeProperty, value);
            }
        }

        public TimelinePlayheadPlayer()
        {
            InitializeComponent();
            // The template binds its text to DateTime, so the control must be its own data
            // context; an outer context would replace it.
            this.DataContext = this;
        }        

        void ShowTimeTip(object sender, MouseEventArgs e)
        {
            ShowTimeTipVisibility(Visibility.Visible);
        }

        void HideTimeTip(object sender, MouseEventArgs e)
        {
            ShowTimeTipVisibility(Visibility.Collapsed);
        }

        public void ShowTimeTipVisibility(Visibility vis)
        {
            TimeTipVisual.Visibility = vis;
        }

        /// <summary>
        /// Keeps the time tip on screen when dist, the room to the right of the line, is short. With
        /// a 60-wide tip and dist 20, 20 &lt; 56, so the left margin becomes -56 and the tip opens
        /// to the left of the line; otherwise it starts 4 to the left and opens to the right.
        /// </summary>
        public void HasDistanceToMarginOf(double dist)
        {
            if (dist< TimeTipVisual.ActualWidth - 4)
            {
               TimeTipVisual.Margin = new Thickness(4 - TimeTipVisual.ActualWidth,-16,0,0);
            } else
            {
                TimeTipVisual.Margin = new Thickness(-4, -16, 0, 0);
            }
        }
    }
}
