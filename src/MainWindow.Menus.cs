/*
 * Builds the main window's language and accessibility-scale menus from loaded data, and handles
 * the menu commands for loading, clearing and inverting radio-button selections across the
 * fine-tuning sections, switching between normal and edit modes, choosing Windows 10 or 11 data
 * files, and switching dark or light themes. The steps share window fields. The comma-separated
 * localization string becomes a flat list, then six-field WDLanguage records, and the OS UI
 * language, stored in osLang, picks currentWDLanguage and the translation applied. Accessibility
 * menu items carry their WDAccessibilityScale in DataContext, so a scale can be found again after
 * headers are retranslated or the window is resized.
 */
using Microsoft.Win32;
using ModernWpf;
using ModernWpf.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rewrites each accessibility item's header from its number: below 100 uses the scale-down
        /// text, above 100 the scale-up text, exactly 100 the plain scale text. Each header must
        /// contain a space and end with one character after the number, or the parsing below
        /// throws.
        /// </summary>
        private void TranslateAccessibilityMenuItems()
        {
            foreach (var menuitem in listMenuItemAS)
            {
                string text = menuitem.Header.ToString();
                // From the last space onward, so "Scale 125%" gives " 125%" with its leading
                // space. That leading space is kept in the new header, which therefore has two
                // spaces before the number but still ends in " 125%", so this method can read it
                // again.
                string subtext = text.Substring(text.LastIndexOf(" "));
                string subsubtext = subtext.Substring(0, subtext.Length - 1);
                // Dropping the last character turns " 125%" into " 125". int.Parse accepts the
                // leading space by default, giving 125, which takes the scale-up branch.
                int intAccessibilityScale = int.Parse(subsubtext);
                if (intAccessibilityScale < 100)
                {
                    menuitem.Header = sscaledownmenuitem + " " + subtext;
                }
                else if (intAccessibilityScale > 100)
                {
                    menuitem.Header = sscaleupmenuitem + " " + subtext;
                }
                else
                {
                    menuitem.Header = sscalemenuitem + " " + subtext;
                }
            }
        }

        /// <summary>
        /// Selects the accessibility item whose header contains "100" and applies its scale by
        /// calling the handler directly with placeholder sender and arguments.
        /// </summary>
        private void SetCurrentSSWAccessibilityScaleTo100()
        {
            foreach (var menuitem in listMenuItemAS)
            {
                // A substring test: if several headers match, the last matching item in the list
                // wins. If none match, currentWDAccessibilityScale keeps its earlier value and
                // that scale is applied again.
                if (menuitem.Header.ToString().Contains("100"))
                {
                    currentWDAccessibilityScale = (WDAccessibilityScale)menuitem.DataContext;
                }
            }
            currentWDAccessibilityScale.AccessibilityScaleFunction(new object(), new EventArgs());
        }

        /// <summary>
        /// Re-applies the current scale after the window has been resized or relabelled. The scale
        /// is looked up again by matching its Header, the bare percentage taken from the scale
        /// file, against the menu item headers, and the object stored in that item's DataContext is
        /// used.
        /// </summary>
        private void SetCurrentSSWAccessibilityScaleToPrevious()
        {
            string strCurrentWDAccessibilityScale = currentWDAccessibilityScale.Header.ToString();
            foreach (var menuitem in listMenuItemAS)
            {
                // Matching is by substring, and the last match wins. With both 50 and 150 in the
                // list, a current scale of 50 resolves to whichever of the two comes later.
                if (menuitem.Header.ToString().Contains(strCurrentWDAccessibilityScale))
                {
                    currentWDAccessibilityScale = (WDAccessibilityScale)menuitem.DataContext;
                }
            }
            currentWDAccessibilityScale.AccessibilityScaleFunction(new object(), new EventArgs());
        }

        /// <summary>
        /// Turns the comma-separated localization text into a flat list of fields. Every double
        /// quote is removed first, so a field can hold neither a quote nor a comma.
        /// </summary>
        private void MakeListForLocalizations()
        {
            stringLocalizations = stringLocalizations.Replace("\"", "");
            lstStrLocalizations = stringLocalizations.Split(',').ToList();
        }

        private void MakeListWDLanguageAndListLangCodes()
        {
            listWDLanguage = new List<WDLanguage>();
            listLangCodes = new List<string>();
            // Reads the fields in groups of six, one group per language. Twelve fields give two
            // languages. A count that is not a multiple of six makes the last group's i + 5 index
            // run past the end and throws.
            for (int i = 0; i < lstStrLocalizations.Count; i += 6)
            {
                WDLanguage lang = new WDLanguage(lstStrLocalizations[i].Trim(), lstStrLocalizations[i + 1].Trim(), lstStrLocalizations[i + 2].Trim(), lstStrLocalizations[i + 3].Trim(), lstStrLocalizations[i + 4].Trim(), lstStrLocalizations[i + 5].Trim());
                listWDLanguage.Add(lang);
                // The code is trimmed like the values given to WDLanguage, so the Contains check
                // against the OS code ignores spaces and line breaks around the commas.
                listLangCodes.Add(lstStrLocalizations[i + 1].Trim());
            }
        }

        /// <summary>
        /// Needs listWDLanguage and listLangCodes to be built first. Picks the language whose code
        /// equals the OS UI culture's two-letter name, for example "de", and otherwise falls back
        /// to "en".
        /// </summary>
        public void GetLanguageAndSetCurrentWDLanguageDefaultEN()
        {
            // osLang is kept in a field because TranslateBasedOnOSLang later applies the language
            // whose code equals it.
            osLang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            foreach (var currentlang in listWDLanguage)
            {
                // Every matching entry is assigned in turn, so if two languages share a code the
                // later one is used.
                if (currentlang.Code.Trim() == osLang.Trim())
                {
                    // Here we set the current language to the language we believe the user to be
                    currentWDLanguage = currentlang;
                }
            }

            // If language not supported default English
            if (!listLangCodes.Contains(osLang))
            {
                // osLang itself is overwritten, so the later translation also uses English. If
                // "en" is not in the list either, currentWDLanguage is left unchanged.
                osLang = "en";
                foreach (var currentlang in listWDLanguage)
                {
                    if (currentlang.Code.Trim() == osLang.Trim())
                    {
                        // Here we set the current language to the language we believe the user to be
                        currentWDLanguage = currentlang;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one menu item per language, in list order, with the trimmed name as its label.
        /// Items are appended, not replaced, so a second call would list every language twice.
        /// </summary>
        private void MakeLanguageMenu()
        {
            foreach (var lang in listWDLanguage)
            {
                MenuItem menuitem = new MenuItem();
                menuitem.Header = lang.Name.Trim();
                // The language's own handler does the switching, so a click needs no lookup here.
                menuitem.Click += new RoutedEventHandler(lang.LanguageFunction);

                languagemenu.Items.Add(menuitem);
            }
        }

        /// <summary>
        /// Builds the accessibility menu from the scale file chosen for the current Windows
        /// version. Each item is added both to the visible menu and to listMenuItemAS, which the
        /// translate and re-apply methods walk.
        /// </summary>
        private void MakeAccessibilityMenu()
        {
            if (CheckFileExists(accessibilityScalesTXTFilename))
            {
                // One scale a line: its percentage and the pixels added to the window height before
                // scaling, e.g. "125,0". The header ends in " 125%", the form
                // TranslateAccessibilityMenuItems reads back.
                foreach (string line in System.IO.File.ReadAllLines(accessibilityScalesTXTFilename))
                {
                    // A line with no comma, such as a blank last line, leaves scaleFields with one
                    // entry, and scaleFields[1] then throws.
                    string[] scaleFields = line.Split(',');
                    WDAccessibilityScale scale = new WDAccessibilityScale(scaleFields[0].Trim(), scaleFields[1].Trim());
                    MenuItem menuitem = new MenuItem();
                    menuitem.Header = sscalemenuitem + " " + scale.Header + "%";
                    // Storing the scale object on the item lets the re-apply methods recover it
                    // from any matching header without a second lookup table.
                    menuitem.DataContext = scale;
                    menuitem.Click += scale.AccessibilityScaleFunction;

                    accessibilitymenu.Items.Add(menuitem);
                    listMenuItemAS.Add(menuitem);
                }
            }
            else
            {
                // With no file the menus stay empty, and only the message box reports it.
                ModernWpf.MessageBox.Show(accessibilityScalesTXTFilename + " " + sfiledoesnotexistmessage); //file does not exist
            }
        }

        /// <summary>
        /// Loads radio-button selections from a chosen .ps1 file. Nothing happens if the dialog is
        /// cancelled or the file is judged incompatible.
        /// </summary>
        public void FTDOpenPS1Menu_Click(Object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "PS1 files (*.ps1)|*.ps1";
            if (openFileDialog.ShowDialog() == true)
            {
                // Each of the twenty sections, otherSec included, first builds its own selection
                // list from the loaded file. Only then are the buttons checked from those lists,
                // so this order has to hold.
                if (FTDOpenPS1SelectFileAndReturnIfCompatible(openFileDialog.FileName) == true)
                {
                    browsersthirdSec.MakeSelectListForOpenPS1();
                    communicationsthirdSec.MakeSelectListForOpenPS1();
                    developmentthirdSec.MakeSelectListForOpenPS1();
                    documentthirdSec.MakeSelectListForOpenPS1();
                    gamesthirdSec.MakeSelectListForOpenPS1();
                    microsofttoolsthirdSec.MakeSelectListForOpenPS1();
                    multimediatoolsthirdSec.MakeSelectListForOpenPS1();
                    protoolsthirdSec.MakeSelectListForOpenPS1();
                    utilitiesthirdSec.MakeSelectListForOpenPS1();
                    windowsAppsSec.MakeSelectListForOpenPS1();
                    privacytelemetrySec.MakeSelectListForOpenPS1();
                    uipersonSec.MakeSelectListForOpenPS1();
                    onedriveSec.MakeSelectListForOpenPS1();
                    systemSec.MakeSelectListForOpenPS1();
                    startmenuSec.MakeSelectListForOpenPS1();
                    uwpappsSec.MakeSelectListForOpenPS1();
                    gamingSec.MakeSelectListForOpenPS1();
                    defendersecuritySec.MakeSelectListForOpenPS1();
                    contextmenuSec.MakeSelectListForOpenPS1();
                    otherSec.MakeSelectListForOpenPS1();
                    // The status bar message uses the chosen file name together with its message
                    // key.
                    FTDCheckAllRbtnsWithSelectList();
                    OutputStatusBarMessage(openFileDialog.FileName, "sftdps1rbtnselectionfileloadmessage");
                }
            }
        }

        /// <summary>
        /// Does the same as the .ps1 loader but for a .txt selection file. It goes through the
        /// text-file compatibility check and the sections' MakeSelectList instead.
        /// </summary>
        public void FTDOpenMenu_Click(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text files (*.txt)|*.txt";
            if (openFileDialog.ShowDialog() == true)
            {
                if (FTDOpenSelectFileAndReturnIfCompatible(openFileDialog.FileName) == true)
                {
                    browsersthirdSec.MakeSelectList();
                    communicationsthirdSec.MakeSelectList();
                    developmentthirdSec.MakeSelectList();
                    documentthirdSec.MakeSelectList();
                    gamesthirdSec.MakeSelectList();
                    microsofttoolsthirdSec.MakeSelectList();
                    multimediatoolsthirdSec.MakeSelectList();
                    protoolsthirdSec.MakeSelectList();
                    utilitiesthirdSec.MakeSelectList();
                    windowsAppsSec.MakeSelectList();
                    privacytelemetrySec.MakeSelectList();
                    uipersonSec.MakeSelectList();
                    onedriveSec.MakeSelectList();
                    systemSec.MakeSelectList();
                    startmenuSec.MakeSelectList();
                    uwpappsSec.MakeSelectList();
                    gamingSec.MakeSelectList();
                    defendersecuritySec.MakeSelectList();
                    contextmenuSec.MakeSelectList();
                    otherSec.MakeSelectList();
                    FTDCheckAllRbtnsWithSelectList();
                    OutputStatusBarMessage(openFileDialog.FileName, "sftdrbtnselectionfileloadmessage");
                }
            }
        }

        /// <summary>
        /// Applies the built-in debloat preset for the current Windows version. All buttons are
        /// cleared first so that only the preset's choices end up checked.
        /// </summary>
        public void FTDDebloatPresetMenu_Click(object sender, RoutedEventArgs e)
        {
            StatusBarChangeColourUsingCurrentThemeSetting();
            // The clear handler is called directly and posts its own status message. If the preset
            // file fails the check, the buttons stay cleared and that message is the one shown.
            FTDClearAllMenu_Click(new object(), new RoutedEventArgs());
            if (FTDOpenSelectFileAndReturnIfCompatible(fileNameFTDDebloatPresetTxt) == true)
            {
                browsersthirdSec.MakeSelectList();
                communicationsthirdSec.MakeSelectList();
                developmentthirdSec.MakeSelectList();
                documentthirdSec.MakeSelectList();
                gamesthirdSec.MakeSelectList();
                microsofttoolsthirdSec.MakeSelectList();
                multimediatoolsthirdSec.MakeSelectList();
                protoolsthirdSec.MakeSelectList();
                utilitiesthirdSec.MakeSelectList();
                windowsAppsSec.MakeSelectList();
                privacytelemetrySec.MakeSelectList();
                uipersonSec.MakeSelectList();
                onedriveSec.MakeSelectList();
                systemSec.MakeSelectList();
                startmenuSec.MakeSelectList();
                uwpappsSec.MakeSelectList();
                gamingSec.MakeSelectList();
                defendersecuritySec.MakeSelectList();
                contextmenuSec.MakeSelectList();
                otherSec.MakeSelectList();
                FTDCheckAllRbtnsWithSelectList();
                // An empty first argument posts the preset message without a file name.
                OutputStatusBarMessage("", "sftddebloatpreset");
            }
        }

        /// <summary>
        /// Same sequence as the debloat preset, but it reads the default preset file and reports
        /// the default-preset message.
        /// </summary>
        public void FTDDefaultPresetMenu_Click(object sender, RoutedEventArgs e)
        {
            StatusBarChangeColourUsingCurrentThemeSetting();
            FTDClearAllMenu_Click(new object(), new RoutedEventArgs());
            if (FTDOpenSelectFileAndReturnIfCompatible(filenameFTDDefaultPresetTxt) == true)
            {
                browsersthirdSec.MakeSelectList();
                communicationsthirdSec.MakeSelectList();
                developmentthirdSec.MakeSelectList();
                documentthirdSec.MakeSelectList();
                gamesthirdSec.MakeSelectList();
                microsofttoolsthirdSec.MakeSelectList();
                multimediatoolsthirdSec.MakeSelectList();
                protoolsthirdSec.MakeSelectList();
                utilitiesthirdSec.MakeSelectList();
                windowsAppsSec.MakeSelectList();
                privacytelemetrySec.MakeSelectList();
                uipersonSec.MakeSelectList();
                onedriveSec.MakeSelectList();
                systemSec.MakeSelectList();
                startmenuSec.MakeSelectList();
                uwpappsSec.MakeSelectList();
                gamingSec.MakeSelectList();
                defendersecuritySec.MakeSelectList();
                contextmenuSec.MakeSelectList();
                otherSec.MakeSelectList();
                FTDCheckAllRbtnsWithSelectList();
                OutputStatusBarMessage("", "sftddefaultpreset");
            }
        }

        /// <summary>
        /// Inverts the selection in nineteen sections. otherSec is not passed here; it is also the
        /// one section that the theme code recolours with the three-option routine.
        /// </summary>
        public void FTDOppositeMenu_Click(object sender, RoutedEventArgs e)
        {
            StatusBarChangeColourUsingCurrentThemeSetting();
            FTDSelectOppositeRbtns(browsersthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(communicationsthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(developmentthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(documentthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(gamesthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(microsofttoolsthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(multimediatoolsthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(protoolsthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(utilitiesthirdSec.RadioButtons);
            FTDSelectOppositeRbtns(windowsAppsSec.RadioButtons);
            FTDSelectOppositeRbtns(privacytelemetrySec.RadioButtons);
            FTDSelectOppositeRbtns(uipersonSec.RadioButtons);
            FTDSelectOppositeRbtns(onedriveSec.RadioButtons);
            FTDSelectOppositeRbtns(systemSec.RadioButtons);
            FTDSelectOppositeRbtns(startmenuSec.RadioButtons);
            FTDSelectOppositeRbtns(uwpappsSec.RadioButtons);
            FTDSelectOppositeRbtns(gamingSec.RadioButtons);
            FTDSelectOppositeRbtns(defendersecuritySec.RadioButtons);
            FTDSelectOppositeRbtns(contextmenuSec.RadioButtons);
            OutputStatusBarMessage("", "sftdoppositemessage");
        }

        /// <summary>
        /// Unchecks every button in all twenty sections, otherSec included. Both preset handlers
        /// also call it before loading.
        /// </summary>
        public void FTDClearAllMenu_Click(object sender, RoutedEventArgs e)
        {
            StatusBarChangeColourUsingCurrentThemeSetting();
            FTDUncheckListRbtns(browsersthirdSec.RadioButtons);
            FTDUncheckListRbtns(communicationsthirdSec.RadioButtons);
            FTDUncheckListRbtns(developmentthirdSec.RadioButtons);
            FTDUncheckListRbtns(documentthirdSec.RadioButtons);
            FTDUncheckListRbtns(gamesthirdSec.RadioButtons);
            FTDUncheckListRbtns(microsofttoolsthirdSec.RadioButtons);
            FTDUncheckListRbtns(multimediatoolsthirdSec.RadioButtons);
            FTDUncheckListRbtns(protoolsthirdSec.RadioButtons);
            FTDUncheckListRbtns(utilitiesthirdSec.RadioButtons);
            FTDUncheckListRbtns(windowsAppsSec.RadioButtons);
            FTDUncheckListRbtns(privacytelemetrySec.RadioButtons);
            FTDUncheckListRbtns(uipersonSec.RadioButtons);
            FTDUncheckListRbtns(onedriveSec.RadioButtons);
            FTDUncheckListRbtns(systemSec.RadioButtons);
            FTDUncheckListRbtns(startmenuSec.RadioButtons);
            FTDUncheckListRbtns(uwpappsSec.RadioButtons);
            FTDUncheckListRbtns(gamingSec.RadioButtons);
            FTDUncheckListRbtns(defendersecuritySec.RadioButtons);
            FTDUncheckListRbtns(contextmenuSec.RadioButtons);
            FTDUncheckListRbtns(otherSec.RadioButtons);
            OutputStatusBarMessage("", "sftdclearallmessage");
        }

        /// <summary>
        /// Runs the handler of the language whose code equals osLang, so it depends on
        /// GetLanguageAndSetCurrentWDLanguageDefaultEN having set osLang, including the English
        /// fallback.
        /// </summary>
        private void TranslateBasedOnOSLang()
        {
            // Translations are set and not up to user
            foreach (var lang in listWDLanguage)
            {
                // Plain equality, with none of the Trim calls used when the language was first
                // chosen.
                if (lang.Code == osLang)
                {
                    // Here we charge the Ui in the proper OSLanguage
                    lang.LanguageFunction(new object(), new EventArgs());
                }
            }
        }

        /// <summary>
        /// Switches to the read-only mode. It rebuilds the controls of all three tabs without the
        /// read/edit buttons, keeps the user's selections across the rebuild, and then resizes the
        /// window for the current language.
        /// </summary>
        public void NormalMenu_Click(object sender, RoutedEventArgs e)
        {
            #region Variables And FrontEnd EZD
            modeProgramState = "normal";
            ezdreadbtn.Visibility = Visibility.Hidden;
            ezdeditbtn.Visibility = Visibility.Hidden;
            ezdTboxInput.IsReadOnly = true;
            // Update the tbox in case of switching modes
            if (ezdTboxInput.Text.Contains("----"))
            {
                // Text containing "----" is not copied back into globalEZDScriptHolder; the
                // summary is built again from the script already held. Any other text is taken as
                // the script, so edits made in edit mode are kept.
                ezdTboxInput.Text = EZDSummarizeScript(globalEZDScriptHolder);
            }
            else
            {
                globalEZDScriptHolder = ezdTboxInput.Text;
                ezdTboxInput.Text = EZDSummarizeScript(globalEZDScriptHolder);
            }
            #endregion

            #region Backend FTD

            // Backend FTD
            FTDOutputRbtnsToTempMemory();
            // Selections were saved to temporary memory just above, before the panels and buttons
            // are cleared. Reversing that order would lose them. The theme is applied last because
            // the rebuilt buttons are new controls.
            FTDClearAllStackPanels();
            FTDClearAllRbtns();
            FTDAddAllRbtnsToTabsNormal();
            FTDOpenCurrentRbtnSelectionsFromTempMemory();
            FTDChangeRbtnsThemeToCurrentSetting();
            #endregion

            #region Backend ADD
            // The checked boxes are recorded into a fresh list before the panel is cleared, and
            // they are checked again only after the boxes have been recreated from the script.
            listStringADDCboxChecked = new List<string>();
            ADDGetCboxesCheckedToList();
            dictCboxStringADDScript = new Dictionary<CheckBox, string>();
            ADDGetScript();
            ADDCreateDict();
            ADDCreateDictCboxString();
            addMainStackPanel.Children.Clear();
            ADDAddCboxFromDictToTab();
            ADDCheckCboxesUsingList();
            #endregion

            #region Final
            TranslateBasedOnOSLang();
            // Sizes come from the language record as strings, and a value that is not an integer
            // makes int.Parse throw. Normal mode uses the first width and height pair.
            Application.Current.MainWindow.Width = int.Parse(currentWDLanguage.WidthInPixels);
            grid1.Height = int.Parse(currentWDLanguage.HeightInPixels);
            grid1.Width = int.Parse(currentWDLanguage.WidthInPixels);
            // Fixing window size when we have big accessibilityscale
            SetCurrentSSWAccessibilityScaleToPrevious();
            // The previous scale is re-applied only after the new base size has been set, so any
            // height it adds for large scales is based on that size.
            EZDRefreshEZDebloaterTab();
            FTDRunSearchUsedBefore();
            OutputStatusBarMessage("", "snormalmodemessage");
            #endregion
        }

        /// <summary>
        /// Switches to edit mode. It shows the full stored script as editable text, and the
        /// fine-tuning and ADD tabs are rebuilt with read/edit buttons next to each control.
        /// </summary>
        public void EditMenu_Click(object sender, RoutedEventArgs e)
        {
            #region Variables And FrontEnd EZD
            modeProgramState = "edit";
            ezdreadbtn.Visibility = Visibility.Visible;
            ezdeditbtn.Visibility = Visibility.Visible;
            ezdTboxInput.IsReadOnly = false;
            // The box shows the stored script rather than the summary, so typing here changes what
            // NormalMenu_Click copies back into globalEZDScriptHolder.
            ezdTboxInput.Text = globalEZDScriptHolder;
            #endregion

            #region Backend FTD
            FTDOutputRbtnsToTempMemory();
            FTDClearAllStackPanels();
            FTDClearAllRbtns();
            // The order is the same as in normal mode: save selections, clear, rebuild with
            // read/edit buttons, restore, then theme.
            FTDAddAllRbtnsToTabsWithReadEdit();
            FTDOpenCurrentRbtnSelectionsFromTempMemory();
            FTDChangeRbtnsThemeToCurrentSetting();
            #endregion

            #region Backend ADD
            listStringADDCboxChecked = new List<string>();
            ADDGetCboxesCheckedToList();
            dictCboxStringADDScript = new Dictionary<CheckBox, string>();
            ADDGetScript();
            ADDCreateDict();
            ADDCreateDictCboxString();
            addMainStackPanel.Children.Clear();
            ADDAddCboxWithReadEditButtonFromDictToTab();
            ADDCheckCboxesUsingList();
            #endregion

            #region Final
            TranslateBasedOnOSLang();
            // Edit mode uses the second width and height pair, WidthInPixels2 and HeightInPixels2,
            // from the language record.
            Application.Current.MainWindow.Width = int.Parse(currentWDLanguage.WidthInPixels2);
            grid1.Height = int.Parse(currentWDLanguage.HeightInPixels2);
            grid1.Width = int.Parse(currentWDLanguage.WidthInPixels2);
            // Fixing window size when we have big accessibilityscale
            SetCurrentSSWAccessibilityScaleToPrevious();
            EZDRefreshEZDebloaterTab();
            FTDRunSearchUsedBefore();
            OutputStatusBarMessage("", "seditmodemessage");
            #endregion
        }

        /// <summary>
        /// Points the twenty-one data-file fields at the set for the detected Windows version. Any
        /// value other than "win10" or "win11" gets the Windows 10 set. The same assignments appear
        /// again in the two OS menu handlers, so a new data file has to be added to all five
        /// blocks.
        /// </summary>
        private void ChangeVariablesBasedOnCurrentOS()
        {
            if (windowsOSVersion == "win10")
            {
                #region VariablesAssignationToWin10
                accessibilityScalesTXTFilename = accessibilityScalesTXTFilenameWin10;
                fileNameEZDTxt = fileNameEZDTxtWin10;
                fileNameEZDButtonsTxt = fileNameEZDButtonsTxtWin10;
                englishEZDToolTipsPathAndFilename = englishEZDToolTipsPathAndFilenameWin10;
                englishEZDButtonNamesPathAndFilename = englishEZDButtonNamesPathAndFilenameWin10;
                fileNameADDTxt = fileNameADDTxtWin10;
                fileNameADDDesktopPresetTxt = fileNameADDDesktopPresetTxtWin10;
                fileNameADDLaptopPresetTxt = fileNameADDLaptopPresetTxtWin10;
                fileNameADDMinimalPresetTxt = fileNameADDMinimalPresetTxtWin10;
                fileNameADDVMPresetTxt = fileNameADDVMPresetTxtWin10;
                englishADDToolTipsPathAndFilename = englishADDToolTipsPathAndFilenameWin10;
                englishADDCheckboxNamesPathAndFilename = englishADDCheckboxNamesPathAndFilenameWin10;
                fileNameFTDDataTxt = fileNameFTDDataTxtWin10;
                fileNameFTDFunctionsTxt = fileNameFTDFunctionsTxtWin10;
                fileNameFTDDebloatPresetTxt = fileNameFTDDebloatPresetTxtWin10;
                filenameFTDDefaultPresetTxt = filenameFTDDefaultPresetTxtWin10;
                fileNameLocalizationsTxt = fileNameLocalizationsTxtWin10;
                fileNameFTDTT_EN = fileNameFTDTT_ENWin10;
                englishFTDToolTipsPathAndFilename = englishFTDToolTipsPathAndFilenameWin10;
                englishFTDRadioButtonNamesPathAndFilename = englishFTDRadioButtonNamesPathAndFilenameWin10;
                fileNameUI = fileNameUIWin10;
                #endregion
            }
            else if (windowsOSVersion == "win11")
            {
                #region VariablesAssignationToWin11
                accessibilityScalesTXTFilename = accessibilityScalesTXTFilenameWin11;
                fileNameEZDTxt = fileNameEZDTxtWin11;
                fileNameEZDButtonsTxt = fileNameEZDButtonsTxtWin11;
                englishEZDToolTipsPathAndFilename = englishEZDToolTipsPathAndFilenameWin11;
                englishEZDButtonNamesPathAndFilename = englishEZDButtonNamesPathAndFilenameWin11;
                fileNameADDTxt = fileNameADDTxtWin11;
                fileNameADDDesktopPresetTxt = fileNameADDDesktopPresetTxtWin11;
                fileNameADDLaptopPresetTxt = fileNameADDLaptopPresetTxtWin11;
                fileNameADDMinimalPresetTxt = fileNameADDMinimalPresetTxtWin11;
                fileNameADDVMPresetTxt = fileNameADDVMPresetTxtWin11;
                englishADDToolTipsPathAndFilename = englishADDToolTipsPathAndFilenameWin11;
                englishADDCheckboxNamesPathAndFilename = englishADDCheckboxNamesPathAndFilenameWin11;
                fileNameFTDDataTxt = fileNameFTDDataTxtWin11;
                fileNameFTDFunctionsTxt = fileNameFTDFunctionsTxtWin11;
                fileNameFTDDebloatPresetTxt = fileNameFTDDebloatPresetTxtWin11;
                filenameFTDDefaultPresetTxt = filenameFTDDefaultPresetTxtWin11;
                fileNameLocalizationsTxt = fileNameLocalizationsTxtWin11;
                fileNameFTDTT_EN = fileNameFTDTT_ENWin11;
                englishFTDToolTipsPathAndFilename = englishFTDToolTipsPathAndFilenameWin11;
                englishFTDRadioButtonNamesPathAndFilename = englishFTDRadioButtonNamesPathAndFilenameWin11;
                fileNameUI = fileNameUIWin11;
                #endregion
            }
            else
            {
                #region VariablesAssignationDefaultWin10
                accessibilityScalesTXTFilename = accessibilityScalesTXTFilenameWin10;
                fileNameEZDTxt = fileNameEZDTxtWin10;
                fileNameEZDButtonsTxt = fileNameEZDButtonsTxtWin10;
                englishEZDToolTipsPathAndFilename = englishEZDToolTipsPathAndFilenameWin10;
                englishEZDButtonNamesPathAndFilename = englishEZDButtonNamesPathAndFilenameWin10;
                fileNameADDTxt = fileNameADDTxtWin10;
                fileNameADDDesktopPresetTxt = fileNameADDDesktopPresetTxtWin10;
                fileNameADDLaptopPresetTxt = fileNameADDLaptopPresetTxtWin10;
                fileNameADDMinimalPresetTxt = fileNameADDMinimalPresetTxtWin10;
                fileNameADDVMPresetTxt = fileNameADDVMPresetTxtWin10;
                englishADDToolTipsPathAndFilename = englishADDToolTipsPathAndFilenameWin10;
                englishADDCheckboxNamesPathAndFilename = englishADDCheckboxNamesPathAndFilenameWin10;
                fileNameFTDDataTxt = fileNameFTDDataTxtWin10;
                fileNameFTDFunctionsTxt = fileNameFTDFunctionsTxtWin10;
                fileNameFTDDebloatPresetTxt = fileNameFTDDebloatPresetTxtWin10;
                filenameFTDDefaultPresetTxt = filenameFTDDefaultPresetTxtWin10;
                fileNameLocalizationsTxt = fileNameLocalizationsTxtWin10;
                fileNameFTDTT_EN = fileNameFTDTT_ENWin10;
                englishFTDToolTipsPathAndFilename = englishFTDToolTipsPathAndFilenameWin10;
                englishFTDRadioButtonNamesPathAndFilename = englishFTDRadioButtonNamesPathAndFilenameWin10;
                fileNameUI = fileNameUIWin10;
                #endregion
            }
        }

        /// <summary>
        /// Lets the user pick the Windows 10 data set. Only userSelectedOSVersion is changed;
        /// windowsOSVersion is left as detected.
        /// </summary>
        public void Win10Menu_Click(object sender, RoutedEventArgs e)
        {
            #region VariablesAssignationToWin10
            accessibilityScalesTXTFilename = accessibilityScalesTXTFilenameWin10;
            fileNameEZDTxt = fileNameEZDTxtWin10;
            fileNameEZDButtonsTxt = fileNameEZDButtonsTxtWin10;
            englishEZDToolTipsPathAndFilename = englishEZDToolTipsPathAndFilenameWin10;
            englishEZDButtonNamesPathAndFilename = englishEZDButtonNamesPathAndFilenameWin10;
            fileNameADDTxt = fileNameADDTxtWin10;
            fileNameADDDesktopPresetTxt = fileNameADDDesktopPresetTxtWin10;
            fileNameADDLaptopPresetTxt = fileNameADDLaptopPresetTxtWin10;
            fileNameADDMinimalPresetTxt = fileNameADDMinimalPresetTxtWin10;
            fileNameADDVMPresetTxt = fileNameADDVMPresetTxtWin10;
            englishADDToolTipsPathAndFilename = englishADDToolTipsPathAndFilenameWin10;
            englishADDCheckboxNamesPathAndFilename = englishADDCheckboxNamesPathAndFilenameWin10;
            fileNameFTDDataTxt = fileNameFTDDataTxtWin10;
            fileNameFTDFunctionsTxt = fileNameFTDFunctionsTxtWin10;
            fileNameFTDDebloatPresetTxt = fileNameFTDDebloatPresetTxtWin10;
            filenameFTDDefaultPresetTxt = filenameFTDDefaultPresetTxtWin10;
            fileNameLocalizationsTxt = fileNameLocalizationsTxtWin10;
            fileNameFTDTT_EN = fileNameFTDTT_ENWin10;
            englishFTDToolTipsPathAndFilename = englishFTDToolTipsPathAndFilenameWin10;
            englishFTDRadioButtonNamesPathAndFilename = englishFTDRadioButtonNamesPathAndFilenameWin10;
            fileNameUI = fileNameUIWin10;
            #endregion
            userSelectedOSVersion = "win10";
            // The file fields were set first because the three tab refreshes and the language
            // change that follow read them.
            EZDRefreshEZDebloaterTab();
            ADDRefreshAdvancedDebloaterTab();
            FTDRefreshFineTuningDebloaterTab();
            ChangeLanguageBasedOnSelectedOS();
        }

        /// <summary>
        /// Windows 11 counterpart of Win10Menu_Click, with the same order of steps.
        /// </summary>
        public void Win11Menu_Click(object sender, RoutedEventArgs e)
        {
            #region VariablesAssignationToWin11
            accessibilityScalesTXTFilename = accessibilityScalesTXTFilenameWin11;
            fileNameEZDTxt = fileNameEZDTxtWin11;
            fileNameEZDButtonsTxt = fileNameEZDButtonsTxtWin11;
            englishEZDToolTipsPathAndFilename = englishEZDToolTipsPathAndFilenameWin11;
            englishEZDButtonNamesPathAndFilename = englishEZDButtonNamesPathAndFilenameWin11;
            fileNameADDTxt = fileNameADDTxtWin11;
            fileNameADDDesktopPresetTxt = fileNameADDDesktopPresetTxtWin11;
            fileNameADDLaptopPresetTxt = fileNameADDLaptopPresetTxtWin11;
            fileNameADDMinimalPresetTxt = fileNameADDMinimalPresetTxtWin11;
            fileNameADDVMPresetTxt = fileNameADDVMPresetTxtWin11;
            englishADDToolTipsPathAndFilename = englishADDToolTipsPathAndFilenameWin11;
            englishADDCheckboxNamesPathAndFilename = englishADDCheckboxNamesPathAndFilenameWin11;
            fileNameFTDDataTxt = fileNameFTDDataTxtWin11;
            fileNameFTDFunctionsTxt = fileNameFTDFunctionsTxtWin11;
            fileNameFTDDebloatPresetTxt = fileNameFTDDebloatPresetTxtWin11;
            filenameFTDDefaultPresetTxt = filenameFTDDefaultPresetTxtWin11;
            fileNameLocalizationsTxt = fileNameLocalizationsTxtWin11;
            fileNameFTDTT_EN = fileNameFTDTT_ENWin11;
            englishFTDToolTipsPathAndFilename = englishFTDToolTipsPathAndFilenameWin11;
            englishFTDRadioButtonNamesPathAndFilename = englishFTDRadioButtonNamesPathAndFilenameWin11;
            fileNameUI = fileNameUIWin11;
            #endregion
            userSelectedOSVersion = "win11";
            EZDRefreshEZDebloaterTab();
            ADDRefreshAdvancedDebloaterTab();
            FTDRefreshFineTuningDebloaterTab();
            ChangeLanguageBasedOnSelectedOS();
        }

        /// <summary>
        /// Switches the app theme through ModernWpf, recolours the radio buttons, and records
        /// "dark" in themeSettingDarkLight. The stored value is set before the status bar is
        /// recoloured, and a previous search is run again last.
        /// </summary>
        private void DarkMenu_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Current.ApplicationTheme = ApplicationTheme.Dark;
            FTDChangeRbtnsToDark();
            themeSettingDarkLight = "dark";
            StatusBarChangeColourUsingCurrentThemeSetting();
            FTDRunSearchUsedBefore();
        }

        /// <summary>
        /// Light counterpart of DarkMenu_Click, storing "light" instead.
        /// </summary>
        private void LightMenu_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Current.ApplicationTheme = ApplicationTheme.Light;
            FTDChangeRbtnsToLight();
            themeSettingDarkLight = "light";
            StatusBarChangeColourUsingCurrentThemeSetting();
            FTDRunSearchUsedBefore();
        }

        public void AboutMenu_Click(object sender, RoutedEventArgs e)
        {
            About aboutDialog = new About();
            aboutDialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog is modal, so the main window waits until the About window is closed.
            aboutDialog.ShowDialog();
        }

        private void DonateMenu_Click(object sender, EventArgs e)
        {
            // Through the shell, so the address opens in the default browser.
            Process.Start(new ProcessStartInfo("https://maker.example/donate/") { UseShellExecute = true });
        }

        /// <summary>
        /// Recolours every section's buttons for the dark theme. Nineteen sections use the
        /// two-option recolour, and otherSec alone uses the three-option routine.
        /// </summary>
        public void FTDChangeRbtnsToDark()
        {
            FTDRecolorListRbtns(browsersthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(communicationsthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(developmentthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(documentthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(gamesthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(microsofttoolsthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(multimediatoolsthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(protoolsthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(utilitiesthirdSec.RadioButtons, "dark");
            FTDRecolorListRbtns(windowsAppsSec.RadioButtons, "dark");
            FTDRecolorListRbtns(privacytelemetrySec.RadioButtons, "dark");
            FTDRecolorListRbtns(uipersonSec.RadioButtons, "dark");
            FTDRecolorListRbtns(onedriveSec.RadioButtons, "dark");
            FTDRecolorListRbtns(systemSec.RadioButtons, "dark");
            FTDRecolorListRbtns(startmenuSec.RadioButtons, "dark");
            FTDRecolorListRbtns(uwpappsSec.RadioButtons, "dark");
            FTDRecolorListRbtns(gamingSec.RadioButtons, "dark");
            FTDRecolorListRbtns(defendersecuritySec.RadioButtons, "dark");
            FTDRecolorListRbtns(contextmenuSec.RadioButtons, "dark");
            FTDRecolorListRbtns3Options(otherSec.RadioButtons, "dark");
        }

        /// <summary>
        /// Light counterpart of FTDChangeRbtnsToDark, with the same split between the two-option
        /// and three-option routines.
        /// </summary>
        public void FTDChangeRbtnsToLight()
        {
            FTDRecolorListRbtns(browsersthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(communicationsthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(developmentthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(documentthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(gamesthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(microsofttoolsthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(multimediatoolsthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(protoolsthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(utilitiesthirdSec.RadioButtons, "light");
            FTDRecolorListRbtns(windowsAppsSec.RadioButtons, "light");
            FTDRecolorListRbtns(privacytelemetrySec.RadioButtons, "light");
            FTDRecolorListRbtns(uipersonSec.RadioButtons, "light");
            FTDRecolorListRbtns(onedriveSec.RadioButtons, "light");
            FTDRecolorListRbtns(systemSec.RadioButtons, "light");
            FTDRecolorListRbtns(startmenuSec.RadioButtons, "light");
            FTDRecolorListRbtns(uwpappsSec.RadioButtons, "light");
            FTDRecolorListRbtns(gamingSec.RadioButtons, "light");
            FTDRecolorListRbtns(defendersecuritySec.RadioButtons, "light");
            FTDRecolorListRbtns(contextmenuSec.RadioButtons, "light");
            FTDRecolorListRbtns3Options(otherSec.RadioButtons, "light");
        }
    }
}
