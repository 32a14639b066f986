/*
 * Shows the given function text, unchanged, in a read-only box under the localized see-script
 * title, with a localized close button.
 */
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for ADDSeeScript.xaml
    /// </summary>
    public partial class ADDSeeScript : Window
    {
        string sseescripttitle = MainWindow.saddseescriptbtn;
        string sclosebtn = MainWindow.saddclosebtn;

        public ADDSeeScript(string functionHolder)
        {
            InitializeComponent();
            Title = sseescripttitle;
            this.SeeScriptBtnClose.Content = this.sclosebtn;

            this.SeeScriptTboxOutput.Text = functionHolder;
            // The box is locked only after its text is filled in, and the user can still select
            // and copy the text.
            this.SeeScriptTboxOutput.IsReadOnly = true;

        }

        private void SeeScriptBtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
