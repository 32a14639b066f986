using System.Windows;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        // MainWindow builds its own layout in code, so it is created here rather than by a StartupUri.
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow().Show();
        }
    }
}
