// Stand-in for ModernWpf (ModernWpfUI), which the package registry does not serve. It holds only
// the members this program calls: the application theme and the message boxes.
using System.Windows;
using System.Windows.Media;

namespace ModernWpf
{
    public enum ApplicationTheme
    {
        Light,
        Dark
    }

    public class ThemeManager
    {
        public static ThemeManager Current { get; } = new ThemeManager();

        private ApplicationTheme applicationTheme = ApplicationTheme.Light;

        /// <summary>
        /// Setting the theme recolours every open window of the application.
        /// </summary>
        public ApplicationTheme ApplicationTheme
        {
            get { return applicationTheme; }
            set
            {
                applicationTheme = value;
                bool dark = value == ApplicationTheme.Dark;
                foreach (Window window in Application.Current.Windows)
                {
                    window.Background = dark ? new SolidColorBrush(Color.FromRgb(0x20, 0x20, 0x20)) : Brushes.White;
                    window.Foreground = dark ? Brushes.White : Brushes.Black;
                }
            }
        }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return System.Windows.MessageBox.Show(messageBoxText);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(messageBoxText, caption, button, icon);
        }
    }
}

namespace ModernWpf.Controls
{
}
