// Stand-in for the controls, shapes and animations of the Silverlight 2 runtime: only what KjoreskoleVer2 uses.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        bool isEnabled = true;

        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }

    public class RadioButton : ContentControl
    {
        public bool? IsChecked { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
    }

    public class Panel : FrameworkElement
    {
        List<UIElement> children = new List<UIElement>();

        public List<UIElement> Children { get { return children; } }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }
}

namespace System.Windows.Shapes
{
    public class Path : FrameworkElement
    {
    }
}

namespace System.Windows.Media.Animation
{
    public enum ClockState
    {
        Active,
        Stopped
    }

    public class Storyboard
    {
        ClockState state = ClockState.Stopped;

        /// <summary>
        /// Begin only marks the storyboard Active and nothing animates; the state stays Active
        /// until Stop, whereas a finished Silverlight storyboard moves to Filling or Stopped.
        /// </summary>
        public void Begin()
        {
            state = ClockState.Active;
        }

        public void Stop()
        {
            state = ClockState.Stopped;
        }

        public ClockState GetCurrentState()
        {
            return state;
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}
