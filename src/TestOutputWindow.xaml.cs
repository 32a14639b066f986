/*
 * Shows a given string in a text box and closes when its button is clicked. The title is left as
 * the XAML sets it, and the box is not made read-only here.
 */
using System.Windows;
using System.Windows.Controls;


namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for TestOutputWindow.xaml
    /// </summary>
    public partial class TestOutputWindow : Window
    {
        string sOutput = "";

        public TestOutputWindow(string sInput)
        {
            InitializeComponent();
            this.sOutput = sInput;

            this.tbOutput.Text = sOutput;
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
