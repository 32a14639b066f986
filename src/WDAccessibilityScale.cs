/*
 * Pairs a header with a pixel height adjustment, which is kept as a string. The handler first
 * makes this instance MainWindow's current scale, then casts the application's main window to
 * MainWindow and calls ScaleUI on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    public class WDAccessibilityScale
    {
        public string Header { get; set; }

        public string HeightAdjustInPixels { get; set; }

        public WDAccessibilityScale()
        {

        }
        public WDAccessibilityScale(string header, string heightAdjustInPixels)
        {
            this.Header = header;
            this.HeightAdjustInPixels = heightAdjustInPixels;
        }

        public void AccessibilityScaleFunction(object sender, EventArgs e)
        {
            MainWindow.currentWDAccessibilityScale = this;
            ((MainWindow)Application.Current.MainWindow).ScaleUI();
        }
    }
}
