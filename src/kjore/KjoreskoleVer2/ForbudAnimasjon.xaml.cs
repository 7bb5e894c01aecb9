/*
 * Animation control that Page shows for question index 0. Every Loaded event stops Storyboard1 and
 * begins it again, so playback restarts from its beginning.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace KjoreskoleVer2
{
    public partial class ForbudAnimasjon : UserControl
    {
        public ForbudAnimasjon()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard1.Stop();
            Storyboard1.Begin();
        }
    }
}
