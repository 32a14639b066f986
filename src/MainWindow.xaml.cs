using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using ModernWpf;
using ModernWpf.Controls;
using WindowsUniversalDebloater.Properties;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the most recently constructed window; null until one exists.
        /// </summary>
        public static MainWindow mW;

        public MainWindow()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so XAML loading still sees the previous value.
            mW = this;
            // Start-up: the paths of the installed Windows, the languages and their menu, the
            // accessibility scales, then the three tabs and every text through the version menu.
            ChangeVariablesBasedOnCurrentOS();
            OpenLocalizationsFile();
            MakeListForLocalizations();
            MakeListWDLanguageAndListLangCodes();
            GetLanguageAndSetCurrentWDLanguageDefaultEN();
            MakeLanguageMenu();
            MakeAccessibilityMenu();
            if (windowsOSVersion == "win11")
            {
                Win11Menu_Click(this, new RoutedEventArgs());
            }
            else
            {
                Win10Menu_Click(this, new RoutedEventArgs());
            }
            // Also gives the current scale the header that the Mode menu reads.
            SetCurrentSSWAccessibilityScaleTo100();
        }
    }
}
