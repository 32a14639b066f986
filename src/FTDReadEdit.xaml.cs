using ModernWpf.Controls;
using System;
using System.IO;
using System.IO.Pipes;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    public partial class FTDReadEdit : Window
    {
        // A string for storing whether we are in light or dark mode.
        private string stheme = MainWindow.themeSettingDarkLight;

        // Read/Edit Script window English language strings used for main UI.
        private string sreadbtn = MainWindow.sezdreadbtn;
        private string seditbtn = MainWindow.sezdeditbtn;
        private string ssavebtn = MainWindow.sftdsavebtn;
        private string sreadmodemessage = MainWindow.sezdreadmodemessage;
        private string seditmodemessage = MainWindow.sezdeditmodemessage;
        private string srereadedittitle = MainWindow.sftdrereadedittitle;
        private string srechangessavedmessage = MainWindow.sftdrechangessavedmessage;
        private string srefilenotexist = MainWindow.sftdrefilenotexist;
        private string srefunctionnotfound = MainWindow.sftdrefunctionnotfound;

        // A string for storing the Read/Edit FTD functions holder script's filename and path.
        private string functionsFileName = MainWindow.fileNameFTDFunctionsTxt;

        // Read/Edit Script window English language strings for controls.
        private string stooltiptranslation = MainWindow.stooltiptranslation;
        private string sradiobuttonnameenglish = MainWindow.sradiobuttonnameenglish;
        private string sradiobuttonnametranslation = MainWindow.sradiobuttonnametranslation;

        // A string for storing the function name in the Read/Edit window.
        private string functionNameReadEdit = "";

        // Three strings for storing the options function script.
        private string topScript = "";
        private string bottomScript = "";
        private string functionHolder = "";

        // A string for storing containing the function name without button number.
        private string sJustFunctionName = "";

        // A string for storing the language the OS is currently set to as translated into English.
        private string sCurrentLanguage = MainWindow.sCurrentLanguage;

        // Read/Edit Script Window - ToolTips English Settings.

        // A string for storing the EN ToolTips file's beggining.
        private string sToolTipEnglishTop = "";

        // A string for storing the EN ToolTips file's middle.
        private string sToolTipEnglishFunctionHolder = "";

        // A string for storing the EN ToolTips file's end.
        private string sToolTipEnglishBottom = "";

        // A string for storing the EN ToolTips filename path.
        private string englishToolTipsPathAndFilename = MainWindow.englishFTDToolTipsPathAndFilename;

        // A string for storing the EN Radio Buttons Names filename path.
        private string englishRadioButtonNamesPathAndFilename = MainWindow.englishFTDRadioButtonNamesPathAndFilename;

        // Read/Edit Script Window - ToolTips Translate Settings

        // A string for storing the Translated ToolTips file's beggining.
        private string sToolTipTranslateTop = "";

        // A string for storing the Translated ToolTips file's middle.
        private string sToolTipTranslateFunctionHolder = "";

        // A string for storing the Translated ToolTips file's end.
        private string sToolTipTranslateBottom = "";

        // Read/Edit Script Window - Radio Button Settings

        // A string for storing the English Radio Button Content file's beggining.
        private string sButtonContentEnglishTop = "";

        // A string for storing the English Radio Button Content file's middle.
        private string sButtonContentEnglishFunctionHolder = "";

        // A string for storing the English Radio Button Content file's end.
        private string sButtonContentEnglishBottom = "";

        // A string for storing the Translated Radio Button Content file's beggining.
        private string sButtonContentTranslateTop = "";

        // A string for storing the Translated Radio Button Content file's middle.
        private string sButtonContentTranslateFunctionHolder = "";

        // A string for storing the Translated Radio Button Content file's end.
        private string sButtonContentTranslateBottom = "";

        // A string for storing the Translated ToolTips filename path.
        private string currentTranslatedToolTipsPathAndFilename = MainWindow.currentTranslatedToolTipsPathAndFilenameFTD;

        // A string for storing the Translated Radio Buttons Names filename path.
        private string currentTranslatedRadioButtonNamesPathAndFilename = MainWindow.currentTranslatedRadioButtonNamesPathAndFilenameFTD;

        // Code for the Read/Edit functionality.
        public FTDReadEdit(string functionName, RadioButton rbtn)
        {
            // InitializeComponent has to run first, because every line after it uses controls
            // named in the XAML and they are null until then.
            InitializeComponent();

            // Get the current UI Language's script folder path.
            currentTranslatedToolTipsPathAndFilename = MainWindow.currentTranslatedToolTipsPathAndFilenameFTD;

            // Call the name of the function we are working with and show it in the window's title.
            functionNameReadEdit = functionName;
            Title = srereadedittitle + " " + functionNameReadEdit;

            // Every text box starts read-only. Only EditButton unlocks them, and while they stay
            // locked FlashStatusBarTbck turns the status red on focus.
            tboxReadEdit.IsReadOnly = true;
            tooltipEnglishTbox.IsReadOnly = true;
            tooltipTranslateTbox.IsReadOnly = true;
            buttoncontentEnglishTbox.IsReadOnly = true;
            buttoncontentTranslateTbox.IsReadOnly = true;
            lblReadEditStatus.Text = sreadmodemessage;

            // Set control text and tooltips to the translation.
            tooltipTranslateTb.Text = stooltiptranslation + ": " + sCurrentLanguage;
            radiobuttoncontentEnglishTb.Text = sradiobuttonnameenglish;
            radiobuttoncontentTranslateTb.Text = sradiobuttonnametranslation + ": " + sCurrentLanguage;
            readEditReadBtn.Content = sreadbtn;
            readEditReadBtn.ToolTip = sreadbtn;
            readEditBtn.Content = seditbtn;
            readEditBtn.ToolTip = seditbtn;
            readEditSaveBtn.Content = ssavebtn;
            readEditSaveBtn.ToolTip = ssavebtn;

            // Separte out just the function name.
            sJustFunctionName = functionNameReadEdit.Substring(functionNameReadEdit.IndexOf(" ")).Trim();

            // If the UI language is set to English, make the translated items invisible.
            if (MainWindow.osLang == "en")
            {
                // Hidden rather than Collapsed, so these rows keep their height. The translated
                // loaders and the translated half of SaveButton check osLang themselves, so in
                // English these boxes are never filled or written.
                tooltipTranslateTb.Visibility = Visibility.Hidden;
                tooltipTranslateTbox.Visibility = Visibility.Hidden;
                radiobuttoncontentTranslateTb.Visibility = Visibility.Hidden;
                buttoncontentTranslateTbox.Visibility = Visibility.Hidden;
            }

            // Load the function's ToolTips.
            LoadToolTips();

            // Load the function's radio button content.
            LoadButtonContents();

            // Load the function's script.
            LoadFunctionScript();
        }

        // This code changes the status bar's colour back to match the light/dark mode setting.
        private void ChangeStatusBarColourToDefault()
        {
            // Any theme value other than "dark" gets black text.
            if (stheme == "dark")
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            }
            else
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            }
        }

        // This code changes the script window from edit mode back to readonly.
        public void ReadButton(object sender, RoutedEventArgs e)
        {
            // The colour isn't reset here, so a status turned red by a focus on a read-only box
            // stays red until Edit or Save.
            tboxReadEdit.IsReadOnly = true;
            tooltipEnglishTbox.IsReadOnly = true;
            tooltipTranslateTbox.IsReadOnly = true;
            buttoncontentEnglishTbox.IsReadOnly = true;
            buttoncontentTranslateTbox.IsReadOnly = true;
            lblReadEditStatus.Text = sreadmodemessage;
        }

        // This code removes three empty lines in a row from the saved script, so it doesn't stretch further than it should when editing.
        private string RemoveEmptyLines(string sb)
        {
            // Each pass turns every run of three newlines into one, and the loop repeats until no
            // run of three is left. A run of 3 becomes 1, 4 becomes 2, 5 becomes 3 and then 1, and
            // 6 becomes 2. Only Environment.NewLine ("\r\n" on Windows) is matched, so a bare "\n"
            // is left alone.
            while (sb.Contains(Environment.NewLine + Environment.NewLine +
                    Environment.NewLine))
            {
                sb = sb.Replace((Environment.NewLine + Environment.NewLine + Environment.NewLine),
                     Environment.NewLine);
            }

            return sb;
        }
        // This code changes the script window from readonly back to edit mode.
        public void EditButton(object sender, RoutedEventArgs e)
        {
            // Reset first, because a focus on a read-only box may have left the status red.
            ChangeStatusBarColourToDefault();

            tboxReadEdit.IsReadOnly = false;
            tooltipEnglishTbox.IsReadOnly = false;
            tooltipTranslateTbox.IsReadOnly = false;
            buttoncontentEnglishTbox.IsReadOnly = false;
            buttoncontentTranslateTbox.IsReadOnly = false;
            lblReadEditStatus.Text = seditmodemessage;
        }

        // This code saves the settings to file.
        public void SaveButton(object sender, RoutedEventArgs e)
        {
            ChangeStatusBarColourToDefault();

            // Save the function script.
            string sScript = "";
            // topScript and bottomScript surround the edited block to rebuild the whole functions
            // file. They are whole only when LoadFunctionScript found the block, so the file is
            // written only then, and not with the script box's text alone.
            sScript += topScript;
            sScript += tboxReadEdit.Text;
            sScript += bottomScript;
            // Only the script goes through RemoveEmptyLines; the tooltip and button files are
            // written as built. WriteAllText replaces each file's whole content.
            if (functionHolder != "")
            {
                File.WriteAllText(functionsFileName, RemoveEmptyLines(sScript));
            }

            // Save the English tool tips.
            string sReadEditSaveEN = "";
            sReadEditSaveEN += sToolTipEnglishTop;
            // The entry is rebuilt as name;text; so the loaders can find it again by name and cut
            // the text at the semicolons. Top ends just before the name and Bottom starts at the
            // newline after the entry, so the other lines come back as they were read.
            sReadEditSaveEN += sJustFunctionName + ";" + tooltipEnglishTbox.Text + ";";
            sReadEditSaveEN += sToolTipEnglishBottom;
            File.WriteAllText(englishToolTipsPathAndFilename, sReadEditSaveEN);

            // Save the English radio button names.
            string sReadEditButtonEN = "";
            sReadEditButtonEN += sButtonContentEnglishTop;
            sReadEditButtonEN += sJustFunctionName + ";" + buttoncontentEnglishTbox.Text + ";";
            sReadEditButtonEN += sButtonContentEnglishBottom;
            File.WriteAllText(englishRadioButtonNamesPathAndFilename, sReadEditButtonEN);

            // Check if UI language is set to English.
            if (MainWindow.osLang != "en")
            {
                // Save the translated tool tips.
                string sReadEditSaveTranslated = "";
                // The translated parts are only loaded when the language isn't English, so they
                // are only written back under the same condition.
                sReadEditSaveTranslated += sToolTipTranslateTop;
                sReadEditSaveTranslated += sJustFunctionName + ";" + tooltipTranslateTbox.Text + ";";
                sReadEditSaveTranslated += sToolTipTranslateBottom;
                File.WriteAllText(currentTranslatedToolTipsPathAndFilename, sReadEditSaveTranslated);

                // Save the translated radio button names.
                string sReadEditButtonTranslated = "";
                sReadEditButtonTranslated += sButtonContentTranslateTop;
                sReadEditButtonTranslated += sJustFunctionName + ";" + buttoncontentTranslateTbox.Text + ";";
                sReadEditButtonTranslated += sButtonContentTranslateBottom;
                File.WriteAllText(currentTranslatedRadioButtonNamesPathAndFilename, sReadEditButtonTranslated);

                // Show the user what have been saved.
                lblReadEditStatus.Text = srechangessavedmessage + " " + englishToolTipsPathAndFilename + ", " + currentTranslatedToolTipsPathAndFilename + ", "
                                                                      + englishRadioButtonNamesPathAndFilename + ", " + currentTranslatedRadioButtonNamesPathAndFilename + ", "
                                                                      + functionsFileName + "!";
            }
            else
            {
                // Show the user what has been saved.
                lblReadEditStatus.Text = srechangessavedmessage + " " + englishToolTipsPathAndFilename + ", "
                                                                      + englishRadioButtonNamesPathAndFilename + ", "
                                                                      + functionsFileName + "!";

            }
        }

        // This code loads the Fine Tuning Debloater ToolTips into the window.
        public void LoadToolTips()
        {
            // Firstly load the English ToolTips.

            // Only load the ToolTips if the file exists.
            if (CheckFileExists(englishToolTipsPathAndFilename))
            {
                string extractedToolTips = MainWindow.ReadAllTextEndingInNewLine(englishToolTipsPathAndFilename);

                try
                {
                    // Top is everything before the entry, whose short name starts a line and is
                    // followed by ';'. When the name is missing, IndexOfRecord gives -1,
                    // Substring throws, and the exception is shown while the holder stays empty
                    // and Top keeps the whole file, so a save adds the entry after the others.
                    sToolTipEnglishTop = extractedToolTips;
                    sToolTipEnglishTop = extractedToolTips.Substring(0, MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName));
                    if (sToolTipEnglishTop.Length == 0)
                    {
                        // Here the entry is the first in the file, so the first ';' in the file is
                        // the one after the name. For "A;tip one;\r\nB;tip two;" and name A, ';'
                        // is at 1 and '\n' at 11, giving Substring(1, 10) = ";tip one;\r". The file
                        // is read ending in a newline, so an only entry has one after it too.
                        sToolTipEnglishFunctionHolder = extractedToolTips.Substring(extractedToolTips.IndexOf(";", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1),
                                                                                extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1)
                                                                                - extractedToolTips.IndexOf(";"));
                    }
                    else
                    {
                        int indexFunction = extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1);
                        // -1 means the entry is on the last line with no newline after it.
                        if (indexFunction == -1)
                        {
                            // Everything after the name, then everything after the first ';',
                            // leaving "text;".
                            sToolTipEnglishFunctionHolder = extractedToolTips.Substring(MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length);
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            // From the end of the name up to the newline, then past the first ';'.
                            // This leaves "text;" plus any '\r', which the Trim below removes.
                            sToolTipEnglishFunctionHolder = extractedToolTips.Substring(MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length,
                                                                                extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1)
                                                                                - (MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length));
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);

                        }

                    }

                    // Every ';' is removed, including any typed inside the tooltip text, so such
                    // semicolons are gone after the next load.
                    if (sToolTipEnglishFunctionHolder.IndexOf(";") != -1)
                    {
                        sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Replace(";", "");
                    }

                    // Bottom starts at the newline itself, so SaveButton's "name;text;" is
                    // followed directly by it. A '\r' before that newline falls into the text and
                    // is trimmed, so a rewritten CRLF line ends with '\n' alone.
                    int indexPrepareNewInsertEN = extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1);
                    if (indexPrepareNewInsertEN != -1)
                    {
                        sToolTipEnglishBottom = extractedToolTips.Substring(extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1));
                    }
                    else
                    {
                        // It is ok for this to be empty (the function doesn't contain any other options).
                    }
                }
                catch (Exception exc)
                {
                    System.Windows.MessageBox.Show(exc.ToString());
                }
                // An empty tooltip in the file is treated the same as a missing entry.
                if (sToolTipEnglishFunctionHolder == "")
                {
                    // This writes to the script box, not the tooltip box. LoadFunctionScript runs
                    // later and replaces it whenever the script is found.
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    tooltipEnglishTbox.Text = sToolTipEnglishFunctionHolder.Trim();

                }
            }
            else
            {
                // With the file missing, Top and Bottom stay empty, so a save writes just this one
                // entry to that path.
                System.Windows.MessageBox.Show(englishToolTipsPathAndFilename + srefilenotexist);
            }

            // Secondly load the Translated ToolTips.

            // Only load the ToolTips if the file exists.
            if (CheckFileExists(currentTranslatedToolTipsPathAndFilename) && MainWindow.osLang != "en")
            {
                string extractedToolTips = MainWindow.ReadAllTextEndingInNewLine(currentTranslatedToolTipsPathAndFilename);

                try
                {
                    // The same parsing and edge cases as the English tooltips above.
                    sToolTipTranslateTop = extractedToolTips;
                    sToolTipTranslateTop = extractedToolTips.Substring(0, MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName));
                    if (sToolTipTranslateTop.Length == 0)
                    {
                        sToolTipTranslateFunctionHolder = extractedToolTips.Substring(extractedToolTips.IndexOf(";", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1),
                                                                                extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1)
                                                                                - extractedToolTips.IndexOf(";"));
                    }
                    else
                    {
                        int indexFunction = extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1);
                        if (indexFunction == -1)
                        {
                            sToolTipTranslateFunctionHolder = extractedToolTips.Substring(MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length);
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sToolTipTranslateFunctionHolder = extractedToolTips.Substring(MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length,
                                                                                extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1)
                                                                                - (MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + sJustFunctionName.Length));
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                        }

                    }

                    if (sToolTipTranslateFunctionHolder.IndexOf(";") != -1)
                    {
                        sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Replace(";", "");
                    }

                    int indexPrepareNewInsertEN = extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1);
                    if (indexPrepareNewInsertEN != -1)
                    {
                        sToolTipTranslateBottom = extractedToolTips.Substring(extractedToolTips.IndexOf("\n", MainWindow.IndexOfRecord(extractedToolTips, sJustFunctionName) + 1));
                    }
                    else
                    {
                        // It is ok for this to be empty (the function doesn't contain any other options).
                    }
                }
                catch (Exception exc)
                {
                    System.Windows.MessageBox.Show(exc.ToString());
                }
                if (sToolTipTranslateFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    tooltipTranslateTbox.Text = sToolTipTranslateFunctionHolder.Trim();

                }
            }
            else
            {
                // In English the translated file is skipped without a message.
                if (MainWindow.osLang != "en")
                {
                    System.Windows.MessageBox.Show(currentTranslatedToolTipsPathAndFilename + srefilenotexist);
                }
            }
        }

        // This code loads the chosen function and its script and loads it into the window.
        public void LoadFunctionScript()
        {
            //  Check to see if the file exists.
            if (CheckFileExists(functionsFileName))
            {
                // Create a string to hold the entire functions holder script file's text for future use.
                string allTextFromFile = File.ReadAllText(functionsFileName);
                // The block runs from the last '#' before the first occurrence of the full
                // function name to the last '}' before the next "Function" after it, with that '}'
                // included. With '#' at 100 and that '}' at 480, top is 0..99, the block is
                // Substring(100, 381), and bottom starts at 480. The last function in the file
                // runs to the file's last '}'. Exceptions are shown, and any field already set
                // keeps its value.
                try
                // Find the function's script.
                {
                    // Cut and store the top of the script not related to the current function.
                    topScript = allTextFromFile.Substring(0,
                                                            (allTextFromFile.LastIndexOf("#",
                                                                allTextFromFile.IndexOf(functionNameReadEdit))));

                    // Find where the next function starts, or the end of the file after the last one.
                    int indexNextFunction = allTextFromFile.IndexOf("Function", allTextFromFile.IndexOf(functionNameReadEdit) + 1);
                    if (indexNextFunction == -1)
                    {
                        indexNextFunction = allTextFromFile.Length - 1;
                    }

                    // Cut and store the function's script.
                    functionHolder = allTextFromFile.Substring(allTextFromFile.LastIndexOf("#",
                                                                   allTextFromFile.IndexOf(functionNameReadEdit)),
                                                                       (allTextFromFile.LastIndexOf("}",
                                                                           indexNextFunction) -
                                                                           (allTextFromFile.LastIndexOf("#",
                                                                               allTextFromFile.IndexOf(functionNameReadEdit)) - 1)));

                    // Cut and store the bottom of the script not related to the current function.
                    bottomScript = allTextFromFile.Substring(allTextFromFile.LastIndexOf("}",
                                                                indexNextFunction));
                    // The '}' at the start already ends functionHolder, so dropping it keeps
                    // SaveButton from writing it twice.
                    bottomScript = bottomScript.Substring(1);
                }
                catch (Exception exc)
                {
                    System.Windows.MessageBox.Show(exc.ToString());
                }

                // A parse failure leaves the block empty, so it also shows the not-found text.
                if (functionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    // This runs after the tooltip and button loaders, so it replaces any not-found
                    // text they put in this box.
                    tboxReadEdit.Text = functionHolder;
                }
            }
            else
            {
                System.Windows.MessageBox.Show(functionsFileName + srefilenotexist);
            }
        }

        // This code loads the Fine Tuning Debloater Buttom Names into the window.
        public void LoadButtonContents()
        {
            // Firstly load the English Button Contents.

            // Only load the Button Contents if the file exists.
            if (CheckFileExists(englishRadioButtonNamesPathAndFilename))
            {
                string extractedButtonContents = MainWindow.ReadAllTextEndingInNewLine(englishRadioButtonNamesPathAndFilename);

                try
                {
                    // The same lookup and -1 handling as the tooltips.
                    sButtonContentEnglishTop = extractedButtonContents;
                    sButtonContentEnglishTop = extractedButtonContents.Substring(0, MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName));
                    if (sButtonContentEnglishTop.Length == 0)
                    {
                        // For the first entry the cut gives ";text;\r" as for the tooltips, and
                        // the next line drops the leading ';'.
                        sButtonContentEnglishFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.IndexOf(";", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1),
                                                                                extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1)
                                                                                - extractedButtonContents.IndexOf(";"));
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);

                    }
                    else
                    {
                        if (extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1) > -1)
                        {
                            // The cut runs from the newline before the name to the one after, so
                            // after Trim the first ';' is the one following the name.
                            // "\nB;Label;\r" becomes "B;Label;" and then "Label;".
                            sButtonContentEnglishFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)),
                                                                                extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1)
                                                                                - extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)));
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Trim();
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else {
                            // The last line has no newline after it, so the cut runs to the end of
                            // the file.
                            sButtonContentEnglishFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)));
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);

                        }
                    }

                    if (sButtonContentEnglishFunctionHolder.IndexOf(";") != -1)
                    {
                        // The label is cut at its first ';'. Unlike the tooltips, any text after a
                        // semicolon typed in the label is dropped on the next load, and a '\r'
                        // after the closing ';' goes with it.
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(0, sButtonContentEnglishFunctionHolder.IndexOf(";"));
                    }

                    if (extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentEnglishBottom = extractedButtonContents.Substring(extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1));
                    }
                    else
                    {
                        sButtonContentEnglishBottom = "";
                    }

                }
                catch (Exception exc)
                {
                    System.Windows.MessageBox.Show(exc.ToString());
                }
                // An empty label in the file is treated the same as a missing entry.
                if (sButtonContentEnglishFunctionHolder == "")
                {
                    // This goes to the script box, where LoadFunctionScript may replace it.
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    buttoncontentEnglishTbox.Text = sButtonContentEnglishFunctionHolder;

                }
            }
            else
            {
                System.Windows.MessageBox.Show(englishRadioButtonNamesPathAndFilename + srefilenotexist);
            }

            // Secondly load the Translated Button Contents.

            // Only load the Button Contents if the file exists.
            if (CheckFileExists(currentTranslatedRadioButtonNamesPathAndFilename) && MainWindow.osLang != "en")
            {
                string extractedButtonContents = MainWindow.ReadAllTextEndingInNewLine(currentTranslatedRadioButtonNamesPathAndFilename);

                try
                {
                    // The same parsing and edge cases as the English labels above.
                    sButtonContentTranslateTop = extractedButtonContents;
                    sButtonContentTranslateTop = extractedButtonContents.Substring(0, MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName));
                    if (sButtonContentTranslateTop.Length == 0)
                    {
                        sButtonContentTranslateFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.IndexOf(";", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1),
                                                                                extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1)
                                                                                - extractedButtonContents.IndexOf(";"));
                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);

                    }
                    else
                    {
                        if (extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1) > -1)
                        {
                            sButtonContentTranslateFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)),
                                                                                extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1)
                                                                                - extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)));
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Trim();
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sButtonContentTranslateFunctionHolder = extractedButtonContents.Substring(extractedButtonContents.LastIndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName)));
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);

                        }
                    }

                    if (sButtonContentTranslateFunctionHolder.IndexOf(";") != -1)
                    {
                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(0, sButtonContentTranslateFunctionHolder.IndexOf(";"));
                    }

                    if (extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentTranslateBottom = extractedButtonContents.Substring(extractedButtonContents.IndexOf("\n", MainWindow.IndexOfRecord(extractedButtonContents, sJustFunctionName) + 1));
                    }
                    else
                    {
                        sButtonContentTranslateBottom = "";
                    }

                }
                catch (Exception exc)
                {
                    System.Windows.MessageBox.Show(exc.ToString());
                }
                if (sButtonContentTranslateFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    buttoncontentTranslateTbox.Text = sButtonContentTranslateFunctionHolder;

                }
            }
            else
            {
                // In English the translated file is skipped without a message.
                if (MainWindow.osLang != "en")
                {
                    System.Windows.MessageBox.Show(currentTranslatedRadioButtonNamesPathAndFilename + srefilenotexist);
                }
            }
        }

        // This code returns whether a file exists or not.
        public bool CheckFileExists(string strFileName)
        {
            // File.Exists returns false instead of throwing for null, empty, invalid or
            // inaccessible paths, so each caller shows its not-exist message.
            return File.Exists(strFileName);
        }

        // This code runs when the READ/EDIT window is closed.
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refresh the Fine Tuning Debloater tab.
            MainWindow.mW.FTDRefreshFineTuningDebloaterTab();

        }

        // This code makes the status bar '*read only*' turn red if someone clicks on a TextBox and it is read only.
        private void FlashStatusBarTbck(object sender, RoutedEventArgs e)
        {
            // The XAML wires only TextBox GotFocus events to this handler, so the cast always has
            // a TextBox to work on.
            TextBox isReadOnlyTbox = sender as TextBox;

            if (isReadOnlyTbox.IsReadOnly)
            {
                // Red marks that the box can't be typed in; EditButton and SaveButton set the
                // colour back.
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
            }
            else
            {
                ChangeStatusBarColourToDefault();
            }
        }

    }
}
