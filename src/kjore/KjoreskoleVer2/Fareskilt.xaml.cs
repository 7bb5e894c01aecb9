/*
 * Animation control that Page shows for question index 2. Every Loaded event stops StorySnuskilt
 * and begins it again, so playback restarts from the start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace KjoreskoleVer2
{
    public partial class Fareskilt : UserControl
    {
        public Fareskilt()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            StorySnuskilt.Stop();
            StorySnuskilt.Begin();

        }
    }
}
