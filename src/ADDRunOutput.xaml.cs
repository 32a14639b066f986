/*
 * Shows a run's output in a read-only text box, under a localized title, with a localized button
 * that closes the window.
 */
using System.Management.Automation;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for ADDRunOutput.xaml
    /// </summary>
    public partial class ADDRunOutput : Window
    {
        string srunoutputtitle = MainWindow.sadvancedrunoutputtitle;
        string sclosebtn = MainWindow.saddclosebtn;

        public ADDRunOutput(string output)
        {
            InitializeComponent();
            Title = srunoutputtitle;

            this.RunOutputBTNClose.Content = this.sclosebtn;

            this.RunOutputTBOutput.Text = output;
            // The text is set before the box is locked; a read-only WPF TextBox still lets the
            // user select and copy it.
            this.RunOutputTBOutput.IsReadOnly = true;
        }

        private void RunOutputBTNClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
