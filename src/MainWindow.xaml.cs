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
        }
    }
}
