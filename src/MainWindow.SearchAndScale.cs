/*
 * Implements two radio button searches with their reset handlers, window sizing by accessibility
 * scale, parsing of a semicolon-separated UI string into a key/value dictionary, and a reset of
 * per-section tooltip data. Each search first calls its own clear handler and lowercases the text
 * box input. It then swaps the template of every radio button whose tooltip text contains that
 * input for the "styleRbtnRed" resource, gives a red one-pixel border to each tab whose section
 * had a match, and writes the match count into a label. The searches share the
 * searchUsedPreviously field and the base label text sftdsearchradiobuttontbk with their clear
 * handlers. ScaleUI sets Height and Width from currentWDLanguage and currentWDAccessibilityScale,
 * stores the chosen scale header, then calls ColorAccessibilityScales to mark the matching menu
 * item. MakeUIList must run before MakeUIDict, because the dictionary is built from the list that
 * MakeUIList fills.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows.Media;
using System.Windows.Controls;
using MsgBox = ModernWpf.MessageBox;
using System.Windows.Markup;
using System.Security.Cryptography;
using System.Windows.Media.Converters;
using System.Linq;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow : Window
    {
        //search for rbtns

        private void FTDMainSearchRbtns_Click(object sender, RoutedEventArgs e)
        {
            // Searches all twenty radio button sections for the text in tboxmainsearch. The clear
            // handler runs first and removes the tab borders and label count left by any earlier
            // search, so highlights never pile up across searches. The sender and event arguments
            // passed here are dummies, because that handler never reads them. It also sets
            // searchUsedPreviously to empty, and that value is overwritten at the end of this
            // method.
            FTDClearMainSearchRbtns_Click(new object(), new RoutedEventArgs());

            // The input is lowercased here and every tooltip is lowercased before the Contains
            // test, so matching is a case-insensitive substring test. Typing "WIDGET" matches a
            // tooltip reading "Removes Widget Board", since "removes widget board" contains
            // "widget". Leading or trailing spaces in the box are kept and take part in the match.
            string searchString = tboxmainsearch.Text.ToLower();

            //search in browsersthirdSec
            int foundCounter = 0;
            // There is one flag per section, raised on the first match in that section. The tab
            // borders are set only after all loops finish, so a section with five matches still
            // gets its border set once.
            bool boolFoundInBrowsersthirdSec = false;
            bool boolFoundIncommunicationsthirdSec = false;
            bool boolFoundIndevelopmentthirdSec = false;
            bool boolFoundIndocumentthirdSec = false;
            bool boolFoundIngamesthirdSec = false;
            bool boolFoundInmicrosofttoolsthirdSec = false;
            bool boolFoundInmultimediatoolsthirdSec = false;
            bool boolFoundInprotoolsthirdSec = false;
            bool boolFoundInutilitiesthirdSec = false;
            // Raised by a match in any of the nine third-party sections, from browsersthirdSec to
            // utilitiesthirdSec. This marks the parent tab tabItemThirdParty as well as the inner
            // tab that holds the button.
            bool boolFoundInmainthirdparty = false;
            bool boolFoundInwindowsAppsSec = false;
            bool boolFoundInprivacytelemetrySec = false;
            bool boolFoundInuipersonSec = false;
            bool boolFoundInonedriveSec = false;
            bool boolFoundInsystemSec = false;
            bool boolFoundInstartmenuSec = false;
            bool boolFoundInuwpappsSec = false;
            bool boolFoundIngamingSec = false;
            bool boolFoundIndefendersecuritySec = false;
            bool boolFoundIncontextmenuSec = false;
            bool boolFoundInotherSec = false;
            // An empty box skips matching and tab marking altogether. The label below still shows
            // a count of 0, and searchUsedPreviously still becomes "main". A box holding only
            // spaces is not empty, so it matches every tooltip that contains a space.
            if (searchString != "")
            {
                // The foreach casts each entry of RadioButtons to RadioButton. An entry of another
                // type throws InvalidCastException and stops the search partway, leaving the
                // sections already scanned highlighted.
                foreach (RadioButton item in browsersthirdSec.RadioButtons)
                {
                    // Every radio button in these sections needs the ToolTip object that
                    // FTDAddToolTipsToRbtns gives it. Matching uses the tooltip text only, not the
                    // button content.
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        // FindResource looks up the "styleRbtnRed" key in the element tree and
                        // application resources, and throws if the key is missing. The button's
                        // whole control template is replaced, not just a color, so the normal
                        // template's look is gone until a template is set back.
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        // foundCounter counts buttons, not sections. Three matches in one section
                        // and one in another give 4.
                        foundCounter++;
                        boolFoundInBrowsersthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in communicationsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIncommunicationsthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in developmentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIndevelopmentthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in documentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIndocumentthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in gamesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIngamesthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in microsofttoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInmicrosofttoolsthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in multimediatoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInmultimediatoolsthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in protoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInprotoolsthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                foreach (RadioButton item in utilitiesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInutilitiesthirdSec = true;
                        boolFoundInmainthirdparty = true;
                    }
                }
                // From here on the sections are outside the third-party group. Their matches raise
                // only their own flag and leave boolFoundInmainthirdparty unchanged.
                foreach (RadioButton item in windowsAppsSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInwindowsAppsSec = true;
                    }
                }
                foreach (RadioButton item in privacytelemetrySec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInprivacytelemetrySec = true;
                    }
                }
                foreach (RadioButton item in uipersonSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInuipersonSec = true;
                    }
                }
                foreach (RadioButton item in onedriveSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInonedriveSec = true;
                    }
                }
                foreach (RadioButton item in systemSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInsystemSec = true;
                    }
                }
                foreach (RadioButton item in startmenuSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInstartmenuSec = true;
                    }
                }
                foreach (RadioButton item in uwpappsSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInuwpappsSec = true;
                    }
                }
                foreach (RadioButton item in gamingSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIngamingSec = true;
                    }
                }
                foreach (RadioButton item in defendersecuritySec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIndefendersecuritySec = true;
                    }
                }
                // The section loops run in a fixed order, but the order has no effect on the
                // result. Each loop only raises flags and swaps templates, and all borders are
                // decided afterwards.
                foreach (RadioButton item in contextmenuSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIncontextmenuSec = true;
                    }
                }
                foreach (RadioButton item in otherSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInotherSec = true;
                    }
                }
                // Borders are set only after every section has been scanned. Each marked tab gets
                // a red brush and a one-pixel border on all four sides.
                if (boolFoundInmainthirdparty)
                {
                    // The parent tab is marked whenever any inner third-party tab is, so a user on
                    // another top-level tab can see that third-party results exist.
                    tabItemThirdParty.BorderBrush = Brushes.Red;
                    tabItemThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInBrowsersthirdSec)
                {
                    tabItemBrowsersThirdParty.BorderBrush = Brushes.Red;
                    tabItemBrowsersThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIncommunicationsthirdSec)
                {
                    tabItemCommunicationsThirdParty.BorderBrush = Brushes.Red;
                    tabItemCommunicationsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIndevelopmentthirdSec)
                {
                    tabItemDevelopmentThirdParty.BorderBrush = Brushes.Red;
                    tabItemDevelopmentThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIndocumentthirdSec)
                {
                    tabItemDocumentThirdParty.BorderBrush = Brushes.Red;
                    tabItemDocumentThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIngamesthirdSec)
                {
                    tabItemGamesThirdParty.BorderBrush = Brushes.Red;
                    tabItemGamesThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInmicrosofttoolsthirdSec)
                {
                    tabItemMicrosoftToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemMicrosoftToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInmultimediatoolsthirdSec)
                {
                    tabItemMultimediaToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemMultimediaToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInprotoolsthirdSec)
                {
                    tabItemProToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemProToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInutilitiesthirdSec)
                {
                    tabItemUtilitiesThirdParty.BorderBrush = Brushes.Red;
                    tabItemUtilitiesThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInwindowsAppsSec)
                {
                    tabItemWindowsApps.BorderBrush = Brushes.Red;
                    tabItemWindowsApps.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInprivacytelemetrySec)
                {
                    tabItemPrivacyTelemetry.BorderBrush = Brushes.Red;
                    tabItemPrivacyTelemetry.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInuipersonSec)
                {
                    tabItemUIPersonalization.BorderBrush = Brushes.Red;
                    tabItemUIPersonalization.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInonedriveSec)
                {
                    tabItemOneDrive.BorderBrush = Brushes.Red;
                    tabItemOneDrive.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInsystemSec)
                {
                    tabItemSystem.BorderBrush = Brushes.Red;
                    tabItemSystem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInstartmenuSec)
                {
                    tabItemStartMenu.BorderBrush = Brushes.Red;
                    tabItemStartMenu.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInuwpappsSec)
                {
                    tabItemUWPApps.BorderBrush = Brushes.Red;
                    tabItemUWPApps.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIngamingSec)
                {
                    tabItemGaming.BorderBrush = Brushes.Red;
                    tabItemGaming.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIndefendersecuritySec)
                {
                    tabItemDefenderSecurity.BorderBrush = Brushes.Red;
                    tabItemDefenderSecurity.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIncontextmenuSec)
                {
                    tabItemContextMenu.BorderBrush = Brushes.Red;
                    tabItemContextMenu.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInotherSec)
                {
                    tabItemOther.BorderBrush = Brushes.Red;
                    tabItemOther.BorderThickness = new Thickness(1, 1, 1, 1);
                }
            }
            // The label shows the shared base text, a space and the count. With a base text of
            // "Found:" and 4 matches it reads "Found: 4". The clear handler restores the base text
            // without the count.
            ftdmainsearchradiobuttontbk.Text = sftdsearchradiobuttontbk + " " + foundCounter;
            // Records that the last search covered all sections. The third-party search writes
            // "third", and both clear handlers write an empty string.
            searchUsedPreviously = "main";
        }

        /// <summary>
        /// Resets what FTDMainSearchRbtns_Click sets: searchUsedPreviously, all twenty-one tab
        /// borders including the parent tabItemThirdParty, and the label text. Nothing here touches
        /// radio button templates directly. Restoring the templates that styleRbtnRed replaced
        /// therefore depends on FTDChangeRbtnsThemeToCurrentSetting.
        /// </summary>
        private void FTDClearMainSearchRbtns_Click(object sender, RoutedEventArgs e)
        {
            searchUsedPreviously = "";
            FTDChangeRbtnsThemeToCurrentSetting();
            // A zero thickness hides the border but leaves the red BorderBrush in place. The next
            // search sets the brush to red and the thickness back to 1 anyway, so the leftover
            // brush has no visible effect.
            tabItemBrowsersThirdParty.BorderThickness = new Thickness(0);
            tabItemCommunicationsThirdParty.BorderThickness = new Thickness(0);
            tabItemDevelopmentThirdParty.BorderThickness = new Thickness(0);
            tabItemDocumentThirdParty.BorderThickness = new Thickness(0);
            tabItemGamesThirdParty.BorderThickness = new Thickness(0);
            tabItemMicrosoftToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemMultimediaToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemProToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemUtilitiesThirdParty.BorderThickness = new Thickness(0);
            tabItemThirdParty.BorderThickness = new Thickness(0);
            tabItemWindowsApps.BorderThickness = new Thickness(0);
            tabItemPrivacyTelemetry.BorderThickness = new Thickness(0);
            tabItemUIPersonalization.BorderThickness = new Thickness(0);
            tabItemOneDrive.BorderThickness = new Thickness(0);
            tabItemSystem.BorderThickness = new Thickness(0);
            tabItemStartMenu.BorderThickness = new Thickness(0);
            tabItemUWPApps.BorderThickness = new Thickness(0);
            tabItemGaming.BorderThickness = new Thickness(0);
            tabItemDefenderSecurity.BorderThickness = new Thickness(0);
            tabItemContextMenu.BorderThickness = new Thickness(0);
            tabItemOther.BorderThickness = new Thickness(0);
            // Drops the space and count suffix, leaving only the base text shared by both search
            // labels.
            ftdmainsearchradiobuttontbk.Text = sftdsearchradiobuttontbk;
        }

        /// <summary>
        /// Runs the same search as FTDMainSearchRbtns_Click, but over the nine third-party sections
        /// only. It reads tboxsearch, writes ftdsearchradiobuttontbk, and records "third" in
        /// searchUsedPreviously. It never marks the parent tabItemThirdParty.
        /// </summary>
        private void FTDSearchRbtns_Click(object sender, RoutedEventArgs e)
        {
            // Runs the third-party clear handler first, which resets only the nine inner
            // third-party tabs and this search's label. Tab borders set by the main search outside
            // those nine tabs are not reset by that handler.
            FTDClearSearchRbtns_Click(new object(), new RoutedEventArgs());

            // Matching is a case-insensitive substring test, as in the main search, because both
            // the input and each tooltip are lowercased.
            string searchString = tboxsearch.Text.ToLower();

            //search in browsersthirdSec
            int foundCounter = 0;
            bool boolFoundInBrowsersthirdSec = false;
            bool boolFoundIncommunicationsthirdSec = false;
            bool boolFoundIndevelopmentthirdSec = false;
            bool boolFoundIndocumentthirdSec = false;
            bool boolFoundIngamesthirdSec = false;
            bool boolFoundInmicrosofttoolsthirdSec = false;
            bool boolFoundInmultimediatoolsthirdSec = false;
            bool boolFoundInprotoolsthirdSec = false;
            bool boolFoundInutilitiesthirdSec = false;
            // With an empty box nothing is highlighted, but the label still reads the base text
            // followed by " 0".
            if (searchString != "")
            {
                // Each RadioButtons entry must be a RadioButton with a ToolTip object that has
                // Content. Otherwise a cast or null reference exception ends the search partway.
                foreach (RadioButton item in browsersthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInBrowsersthirdSec = true;
                    }
                }
                foreach (RadioButton item in communicationsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIncommunicationsthirdSec = true;
                    }
                }
                foreach (RadioButton item in developmentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIndevelopmentthirdSec = true;
                    }
                }
                foreach (RadioButton item in documentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIndocumentthirdSec = true;
                    }
                }
                foreach (RadioButton item in gamesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundIngamesthirdSec = true;
                    }
                }
                foreach (RadioButton item in microsofttoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInmicrosofttoolsthirdSec = true;
                    }
                }
                foreach (RadioButton item in multimediatoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInmultimediatoolsthirdSec = true;
                    }
                }
                foreach (RadioButton item in protoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInprotoolsthirdSec = true;
                    }
                }
                foreach (RadioButton item in utilitiesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(searchString))
                    {
                        ControlTemplate ct = (ControlTemplate)FindResource("styleRbtnRed");
                        item.Template = ct;
                        foundCounter++;
                        boolFoundInutilitiesthirdSec = true;
                    }
                }
                // Only the inner tabs are marked here, each once no matter how many of its buttons
                // matched.
                if (boolFoundInBrowsersthirdSec)
                {
                    tabItemBrowsersThirdParty.BorderBrush = Brushes.Red;
                    tabItemBrowsersThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIncommunicationsthirdSec)
                {
                    tabItemCommunicationsThirdParty.BorderBrush = Brushes.Red;
                    tabItemCommunicationsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIndevelopmentthirdSec)
                {
                    tabItemDevelopmentThirdParty.BorderBrush = Brushes.Red;
                    tabItemDevelopmentThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIndocumentthirdSec)
                {
                    tabItemDocumentThirdParty.BorderBrush = Brushes.Red;
                    tabItemDocumentThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundIngamesthirdSec)
                {
                    tabItemGamesThirdParty.BorderBrush = Brushes.Red;
                    tabItemGamesThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInmicrosofttoolsthirdSec)
                {
                    tabItemMicrosoftToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemMicrosoftToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInmultimediatoolsthirdSec)
                {
                    tabItemMultimediaToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemMultimediaToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInprotoolsthirdSec)
                {
                    tabItemProToolsThirdParty.BorderBrush = Brushes.Red;
                    tabItemProToolsThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (boolFoundInutilitiesthirdSec)
                {
                    tabItemUtilitiesThirdParty.BorderBrush = Brushes.Red;
                    tabItemUtilitiesThirdParty.BorderThickness = new Thickness(1, 1, 1, 1);
                }
            }
            // Uses the same label format as the main search: base text, a space, then the number
            // of matched buttons, such as "Found: 2".
            ftdsearchradiobuttontbk.Text = sftdsearchradiobuttontbk + " " + foundCounter;
            searchUsedPreviously = "third";
        }

        /// <summary>
        /// Resets this search's label and the nine inner third-party tab borders, and empties
        /// searchUsedPreviously. As with the main clear handler, restoring the radio button
        /// templates depends on FTDChangeRbtnsThemeToCurrentSetting.
        /// </summary>
        private void FTDClearSearchRbtns_Click(object sender, RoutedEventArgs e)
        {
            searchUsedPreviously = "";
            FTDChangeRbtnsThemeToCurrentSetting();
            tabItemBrowsersThirdParty.BorderThickness = new Thickness(0);
            tabItemCommunicationsThirdParty.BorderThickness = new Thickness(0);
            tabItemDevelopmentThirdParty.BorderThickness = new Thickness(0);
            tabItemDocumentThirdParty.BorderThickness = new Thickness(0);
            tabItemGamesThirdParty.BorderThickness = new Thickness(0);
            tabItemMicrosoftToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemMultimediaToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemProToolsThirdParty.BorderThickness = new Thickness(0);
            tabItemUtilitiesThirdParty.BorderThickness = new Thickness(0);
            ftdsearchradiobuttontbk.Text = sftdsearchradiobuttontbk;
        }

        /// <summary>
        /// Sizes the window from the current language and accessibility scale. Height adds the
        /// language height to the scale's height adjustment, then multiplies by the scale header
        /// read as a percentage: 700 and 20 at a header of "125" give (700 + 20) * 1.25 = 900.
        /// Width uses WidthInPixels2 when modeProgramState is "edit" and WidthInPixels otherwise,
        /// scaled the same way, so 800 at "125" gives 1000.
        /// </summary>
        public void ScaleUI()
        {
            if (modeProgramState == "edit")
            {
                // Each value is a string parsed with double.Parse under the current culture. A
                // non-numeric value throws FormatException, and a decimal separator that differs
                // from the culture's is not read as one.
                Height = (double.Parse(currentWDLanguage.HeightInPixels) + double.Parse(currentWDAccessibilityScale.HeightAdjustInPixels)) * (double.Parse(currentWDAccessibilityScale.Header) / 100);
                Width = double.Parse(currentWDLanguage.WidthInPixels2) * (double.Parse(currentWDAccessibilityScale.Header) / 100);
                // The header string is stored as it is. It is later compared by exact string
                // equality with each menu item's scale header, so "125" and "125.0" do not count
                // as the same scale.
                sScaleSelected = currentWDAccessibilityScale.Header;
                // Called after the size is set, so the menu marks the scale that was just applied.
                ColorAccessibilityScales();
            }
            else
            {
                // Uses the same height formula as the edit branch; only the width source differs.
                Height = (double.Parse(currentWDLanguage.HeightInPixels) + double.Parse(currentWDAccessibilityScale.HeightAdjustInPixels)) * (double.Parse(currentWDAccessibilityScale.Header) / 100);
                Width = double.Parse(currentWDLanguage.WidthInPixels) * (double.Parse(currentWDAccessibilityScale.Header) / 100);
                sScaleSelected = currentWDAccessibilityScale.Header;
                ColorAccessibilityScales();
            }
        }

        /// <summary>
        /// Marks the menu item for the selected scale in two passes. The first pass clears the
        /// local Background and Foreground of every item, so the item marked by a previous call
        /// falls back to its style values. The second pass gives white text on the purple brush to
        /// each item whose scale header equals sScaleSelected.
        /// </summary>
        private void ColorAccessibilityScales()
        {
            foreach (MenuItem item in listMenuItemAS)
            {
                // ClearValue removes only the locally set value, so the style or inherited color
                // applies again. Assigning a default color here instead would fix that color in
                // place and override later theme changes.
                item.ClearValue(BackgroundProperty);
                item.ClearValue(ForegroundProperty);
            }

            // The brush is parsed once from a hex ARGB string and shared by every matching item in
            // the loop below.
            Brush colorPurple = (Brush)new BrushConverter().ConvertFrom("#FFa34054");
            foreach (MenuItem item in listMenuItemAS)
            {
                // Every item in listMenuItemAS must have a WDAccessibilityScale as its
                // DataContext. Any other object throws InvalidCastException, and a null
                // DataContext throws when Header is read.
                WDAccessibilityScale scale = (WDAccessibilityScale)item.DataContext;
                // If no header matches, every item keeps its style colors and none is marked.
                if (scale.Header == sScaleSelected)
                {
                    item.Foreground = Brushes.White;
                    item.Background = colorPurple;
                }
            }
        }

        /// <summary>
        /// Turns stringUI into a flat list of alternating keys and values. Newlines, carriage
        /// returns, tabs and double quotes are removed from the whole string, which is then split
        /// on semicolons. For example, "\"title\";\"Main\";\n" becomes "title;Main;" and then the
        /// list "title", "Main", "". Spaces are kept here and trimmed later by MakeUIDict.
        /// </summary>
        public void MakeUIList()
        {
            // The stripped string is written back to stringUI, so a later call works on already
            // stripped text and yields the same list. Because tabs and quotes are dropped and
            // semicolons split entries, no key or value can contain any of those characters.
            stringUI = stringUI.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "");
            // Split keeps empty entries, so ";;" yields an empty string between the two
            // separators. MakeUIDict treats that empty string as a normal key or value.
            listStringUI = stringUI.Split(new[] { ';' }).ToList();
        }

        /// <summary>
        /// Builds dictStringStringUI from the list made by MakeUIList, reading entries in pairs as
        /// key then value. Each call replaces the old dictionary with a new one, so keys from an
        /// earlier string do not carry over.
        /// </summary>
        public void MakeUIDict()
        {
            dictStringStringUI = new Dictionary<string, string>();
            // The bound Count() - 1 keeps i + 1 inside the list. With the five entries "a", "1",
            // "b", "2", "" the loop runs for i = 0 and i = 2 and stops at 4. A trailing unpaired
            // entry, such as the empty one left by a final semicolon, is therefore skipped. A
            // single extra entry earlier in the list shifts every later pair, so values are read
            // as keys.
            for (int i = 0; i < listStringUI.Count() - 1; i += 2)
            {
                // Keys and values are trimmed before use. When a key appears more than once, the
                // first value is kept and later ones are ignored, so Add never throws on a
                // duplicate.
                if (!dictStringStringUI.ContainsKey(listStringUI[i].Trim()))
                {
                    dictStringStringUI.Add(listStringUI[i].Trim(), listStringUI[i + 1].Trim());
                }
            }
        }

        /// <summary>
        /// Empties the tooltip data of all twenty sections: each section's string, list and
        /// dictionary.
        /// </summary>
        private void ClearToolTipsStringsListsDicts()
        {
            browsersthirdSec.StringToolTips = "";
            communicationsthirdSec.StringToolTips = "";
            developmentthirdSec.StringToolTips = "";
            documentthirdSec.StringToolTips = "";
            gamesthirdSec.StringToolTips = "";
            microsofttoolsthirdSec.StringToolTips = "";
            multimediatoolsthirdSec.StringToolTips = "";
            protoolsthirdSec.StringToolTips = "";
            utilitiesthirdSec.StringToolTips = "";
            windowsAppsSec.StringToolTips = "";
            privacytelemetrySec.StringToolTips = "";
            uipersonSec.StringToolTips = "";
            onedriveSec.StringToolTips = "";
            systemSec.StringToolTips = "";
            startmenuSec.StringToolTips = "";
            uwpappsSec.StringToolTips = "";
            gamingSec.StringToolTips = "";
            defendersecuritySec.StringToolTips = "";
            contextmenuSec.StringToolTips = "";
            otherSec.StringToolTips = "";

            // New List and Dictionary instances are assigned instead of clearing the old ones. Any
            // other holder of a reference to the old collections keeps their contents.
            browsersthirdSec.ListToolTips = new List<string>();
            communicationsthirdSec.ListToolTips = new List<string>();
            developmentthirdSec.ListToolTips = new List<string>();
            documentthirdSec.ListToolTips = new List<string>();
            gamesthirdSec.ListToolTips = new List<string>();
            microsofttoolsthirdSec.ListToolTips = new List<string>();
            multimediatoolsthirdSec.ListToolTips = new List<string>();
            protoolsthirdSec.ListToolTips = new List<string>();
            utilitiesthirdSec.ListToolTips = new List<string>();
            windowsAppsSec.ListToolTips = new List<string>();
            privacytelemetrySec.ListToolTips = new List<string>();
            uipersonSec.ListToolTips = new List<string>();
            onedriveSec.ListToolTips = new List<string>();
            systemSec.ListToolTips = new List<string>();
            startmenuSec.ListToolTips = new List<string>();
            uwpappsSec.ListToolTips = new List<string>();
            gamingSec.ListToolTips = new List<string>();
            defendersecuritySec.ListToolTips = new List<string>();
            contextmenuSec.ListToolTips = new List<string>();
            otherSec.ListToolTips = new List<string>();

            browsersthirdSec.DictToolTips = new Dictionary<string, string>();
            communicationsthirdSec.DictToolTips = new Dictionary<string, string>();
            developmentthirdSec.DictToolTips = new Dictionary<string, string>();
            documentthirdSec.DictToolTips = new Dictionary<string, string>();
            gamesthirdSec.DictToolTips = new Dictionary<string, string>();
            microsofttoolsthirdSec.DictToolTips = new Dictionary<string, string>();
            multimediatoolsthirdSec.DictToolTips = new Dictionary<string, string>();
            protoolsthirdSec.DictToolTips = new Dictionary<string, string>();
            utilitiesthirdSec.DictToolTips = new Dictionary<string, string>();
            windowsAppsSec.DictToolTips = new Dictionary<string, string>();
            privacytelemetrySec.DictToolTips = new Dictionary<string, string>();
            uipersonSec.DictToolTips = new Dictionary<string, string>();
            onedriveSec.DictToolTips = new Dictionary<string, string>();
            systemSec.DictToolTips = new Dictionary<string, string>();
            startmenuSec.DictToolTips = new Dictionary<string, string>();
            uwpappsSec.DictToolTips = new Dictionary<string, string>();
            gamingSec.DictToolTips = new Dictionary<string, string>();
            defendersecuritySec.DictToolTips = new Dictionary<string, string>();
            contextmenuSec.DictToolTips = new Dictionary<string, string>();
            otherSec.DictToolTips = new Dictionary<string, string>();
        }
    }
}
