/*
 * Lets the user view and edit one advanced-debloater function: its PowerShell script, its English
 * tooltip and checkbox name, and, when MainWindow.osLang is not "en", the translated tooltip and
 * checkbox name. The constructor derives a record key. LoadToolTips and LoadButtonContents then
 * cut each semicolon-delimited file into the text before the key's record, the record's value and
 * the text after it. OutputFunctionScriptToTbox finds the script by matching checkbox Uids against
 * the button's Uid. SaveButton stores the script in the dictionary and has MainWindow save it,
 * then rebuilds each file from the parts kept at load with the edited value in the middle. Closing
 * the window makes MainWindow refresh its advanced tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management.Automation;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    public partial class ADDReadEdit : Window
    {
        /// <summary>
        /// These localized strings, paths and the theme are read from MainWindow once, when the
        /// window is created, so later changes to those statics do not reach an open window; stheme
        /// is compared only with "dark".
        /// </summary>
        private string stheme = MainWindow.themeSettingDarkLight;
        private string sreadbtn = MainWindow.sezdreadbtn;
        private string seditbtn = MainWindow.sezdeditbtn;
        private string ssavebtn = MainWindow.sftdsavebtn;
        private string sreadmodemessage = MainWindow.sezdreadmodemessage;
        private string seditmodemessage = MainWindow.sezdeditmodemessage;
        private string srereadedittitle = MainWindow.sftdrereadedittitle;
        private string srechangessavedmessage = MainWindow.sftdrechangessavedmessage;
        private string srefilenotexist = MainWindow.sftdrefilenotexist;
        private string srefunctionnotfound = MainWindow.sftdrefunctionnotfound;
        /// <summary>
        /// functionsFileName is used only in the save status message; the script itself is saved
        /// through MainWindow's methods.
        /// </summary>
        private string functionsFileName = MainWindow.fileNameADDTxt;
        private string stooltiptranslation = MainWindow.stooltiptranslation;
        private string scheckboxnameenglish = MainWindow.scheckboxnameenglish;
        private string scheckboxnametranslation = MainWindow.scheckboxnametranslation;


        private string functionNameReadEdit = "";
        private string topScript = "";
        private string bottomScript = "";
        private string functionHolder = "";
        /// <summary>
        /// sJustFunctionName is the record key searched for in the tooltip and checkbox-name files,
        /// and it is written back as the first field of each saved record; the constructor sets it
        /// before either loader runs.
        /// </summary>
        private string sJustFunctionName = "";
        private string sCurrentLanguage = MainWindow.sCurrentLanguage;
        //English Tooltip Strings
        private string sToolTipEnglishTop = "";
        /// <summary>
        /// FunctionHolder holds the value parsed from the key's record. The Top field before it
        /// holds the file text ahead of that record, and the Bottom field after it holds the text
        /// from the newline that ends the record. Top and Bottom are kept untouched until
        /// SaveButton joins them around the new record.
        /// </summary>
        private string sToolTipEnglishFunctionHolder = "";
        private string sToolTipEnglishBottom = "";
        /// <summary>
        /// The English files are always read and written; the translated paths further down are
        /// used only when MainWindow.osLang is not "en".
        /// </summary>
        private string englishToolTipsPathAndFilename = MainWindow.englishADDToolTipsPathAndFilename;
        private string englishCheckboxNamesPathAndFilename = MainWindow.englishADDCheckboxNamesPathAndFilename;
        //Translation Tooltip Strings
        private string sToolTipTranslateTop = "";
        private string sToolTipTranslateFunctionHolder = "";
        private string sToolTipTranslateBottom = "";
        //English Checkbox Names
        private string sButtonContentEnglishTop = "";
        private string sButtonContentEnglishFunctionHolder = "";
        private string sButtonContentEnglishBottom = "";

        //Translation Checkbox Names
        private string sButtonContentTranslateTop = "";
        private string sButtonContentTranslateFunctionHolder = "";
        private string sButtonContentTranslateBottom = "";
        //Current Translation Stuff
        private string currentTranslatedToolTipsPathAndFilename = MainWindow.currentTranslatedToolTipsPathAndFilenameADD;
        private string currentTranslatedCheckboxNamesPathAndFilename = MainWindow.currentTranslatedCheckboxNamesPathAndFilenameADD;

        /// <summary>
        /// cbox and sCboxValue only carry the current entry through the loop in
        /// OutputFunctionScriptToTbox.
        /// </summary>
        private CheckBox cbox = new CheckBox();
        private string sCboxValue = "";
 
        /// <summary>
        /// cboxSelected is the key SaveButton writes under. If no Uid matches, it stays this
        /// placeholder CheckBox, and the dictionary indexer then adds it as a new entry.
        /// </summary>
        private CheckBox cboxSelected = new CheckBox();
        string stringPowerShellScript = "";

        /// <summary>
        /// SaveButton replaces the value stored for cboxSelected in this dictionary, which is taken
        /// from MainWindow when the window is created.
        /// </summary>
        Dictionary<CheckBox, string> dictCboxStringAdvancedScript = MainWindow.dictCboxStringADDScript;
        Dictionary<CheckBox, string> dictCboxStringAdvancedScriptEnglish = MainWindow.dictCboxStringADDScriptEnglish; //Im not modding it so reference is ok
        /// <summary>
        /// stwopartname is the clicked button's Uid; after trimming, it is compared with each
        /// checkbox Uid to find the script.
        /// </summary>
        string stwopartname = "";

        /// <summary>
        /// Opens the window in read mode for one function. The order matters. sJustFunctionName
        /// must be set before the two loaders search for it. OutputFunctionScriptToTbox runs last,
        /// so a found script replaces any not-found message the loaders wrote into tboxReadEdit.
        /// </summary>
        public ADDReadEdit(string functionName, Button btn)
        {
            InitializeComponent();
            this.functionNameReadEdit = functionName;
            this.stwopartname = btn.Uid;
            Title = srereadedittitle + " " + this.functionNameReadEdit;
  
            // All five text boxes start read-only, to match the read-mode status text; EditButton
            // unlocks them.
            this.tboxReadEdit.IsReadOnly = true;
            this.tooltipEnglishTbox.IsReadOnly = true;
            this.tooltipTranslateTbox.IsReadOnly = true;
            this.buttoncontentEnglishTbox.IsReadOnly = true;
            this.checkboxcontentTranslateTbox.IsReadOnly = true;
            this.lblReadEditStatus.Text = sreadmodemessage;
            this.tooltipTranslateTb.Text = stooltiptranslation + ": " + sCurrentLanguage;
            this.checkboxcontentTranslateTb.Text = scheckboxnametranslation + ": " + sCurrentLanguage;
            this.checkboxcontentEnglishTb.Text = scheckboxnameenglish;

            this.readEditReadBtn.Content = this.sreadbtn;
            this.readEditReadBtn.ToolTip = this.sreadbtn;
            this.readEditBtn.Content = this.seditbtn;
            this.readEditBtn.ToolTip = this.seditbtn;
            this.readEditSaveBtn.Content = this.ssavebtn;
            this.readEditSaveBtn.ToolTip = this.ssavebtn;

             sJustFunctionName = MainWindow.ReturnFirstTwoWordsNoSpaceLower(functionNameReadEdit);

            // For "en" the translated controls are hidden. The loaders and SaveButton skip the
            // translated files under the same test, so those files are neither read nor written.
            if (MainWindow.osLang == "en") //If its english, just dont use the Translation stuff
            {
                this.tooltipTranslateTb.Visibility = Visibility.Hidden;
                this.tooltipTranslateTbox.Visibility = Visibility.Hidden;

                this.checkboxcontentTranslateTb.Visibility = Visibility.Hidden;
                this.checkboxcontentTranslateTbox.Visibility = Visibility.Hidden;
            }

            LoadToolTips();
            LoadButtonContents();
            OutputFunctionScriptToTbox();

        }

        /// <summary>
        /// Restores the status text colour after FlashStatusBarTbck may have turned it red: white
        /// for the "dark" theme, black for any other value.
        /// </summary>
        void ChangeStatusBarColourToDefault()
        {
            if (stheme == "dark")
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            }
            else
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            }
        }

        /// <summary>
        /// Goes through every dictionary entry without stopping at a match, so if two checkboxes
        /// share a trimmed Uid, the last one enumerated wins. With no match, tboxReadEdit and
        /// cboxSelected keep what they held before.
        /// </summary>
        public void OutputFunctionScriptToTbox()
        {
            foreach (KeyValuePair<CheckBox, string> kvp in dictCboxStringAdvancedScript)
            {
                cbox = kvp.Key;
                sCboxValue = kvp.Value;

                // Both sides are trimmed, so Uids that differ only in surrounding whitespace
                // match, e.g. " x" and "x".
                if (cbox.Uid.Trim() == stwopartname.Trim())
                {
                    cboxSelected = cbox;
                    stringPowerShellScript = sCboxValue;

                    tboxReadEdit.Text = stringPowerShellScript;
                }

            }
        }

        /// <summary>
        /// Returns to read mode. The status colour is not reset here, so it stays as
        /// FlashStatusBarTbck last set it.
        /// </summary>
        public void ReadButton(object sender, RoutedEventArgs e)
        {
            //Just ensure our tboxes read only.

            this.tboxReadEdit.IsReadOnly = true;
            this.tooltipEnglishTbox.IsReadOnly = true;
            this.tooltipTranslateTbox.IsReadOnly = true;
            this.buttoncontentEnglishTbox.IsReadOnly = true;
            this.checkboxcontentTranslateTbox.IsReadOnly = true;
            this.lblReadEditStatus.Text = sreadmodemessage;
        }

        /// <summary>
        /// Unlocks the same five boxes that ReadButton locks, including the translated ones while
        /// they are hidden for "en". Their text is saved only when osLang is not "en".
        /// </summary>
        public void EditButton(object sender, RoutedEventArgs e)
        {
            ChangeStatusBarColourToDefault();

            this.tboxReadEdit.IsReadOnly = false;
            this.tooltipEnglishTbox.IsReadOnly = false;
            this.tooltipTranslateTbox.IsReadOnly = false;
            this.buttoncontentEnglishTbox.IsReadOnly = false;
            this.checkboxcontentTranslateTbox.IsReadOnly = false;
            this.lblReadEditStatus.Text = seditmodemessage;
        }

        /// <summary>
        /// Saves in this order: the script into the dictionary and through MainWindow's three
        /// calls, then the English tooltip and checkbox-name files, then the translated ones for
        /// languages other than "en". Each file is rebuilt from the Top and Bottom captured when
        /// the window opened, so anything else written to those files since then is overwritten.
        /// </summary>
        public void SaveButton(object sender, RoutedEventArgs e)
        {
            ChangeStatusBarColourToDefault();

            //Edit Dict
            dictCboxStringAdvancedScript[cboxSelected] = tboxReadEdit.Text;

            //Save Dict To File.
            MainWindow.mW.ADDGetCboxesCheckedToList();

            MainWindow.mW.ADDGetEntireUpdatedAdvancedScriptFromMemory();
            MainWindow.mW.ADDSaveAdvancedScript();

            //Save Tooltips:
            string FinalStringEnglish = "";
            // Worked example: take the file "a;x;\nb;y;\nc;z;\n" with key "b" found at the start
            // of its line. Top is "a;x;\n" and Bottom is "\nc;z;\n". Editing the tooltip to "w"
            // writes "a;x;\nb;w;\nc;z;\n", so every other line comes back as read.
            FinalStringEnglish += sToolTipEnglishTop;
            // A ';' typed into the box is written as it is, but LoadToolTips removes every ';'
            // from a value, so such text does not read back unchanged.
            FinalStringEnglish += sJustFunctionName + ";" + this.tooltipEnglishTbox.Text + ";";
            FinalStringEnglish += sToolTipEnglishBottom;

            // If the file was missing at load, Top and Bottom are still empty, and this write
            // creates it holding only this one entry.
            System.IO.File.WriteAllText(this.englishToolTipsPathAndFilename, FinalStringEnglish);
            //Save Checkbox Names
            string FinalStringEnglishCheckbox = "";
            FinalStringEnglishCheckbox += sButtonContentEnglishTop;
            // Checkbox names use the same Top + key;value; + Bottom join. On reload,
            // LoadButtonContents keeps only the text before the value's first ';', so "A;B" reads
            // back as "A".
            FinalStringEnglishCheckbox += sJustFunctionName + ";" + this.buttoncontentEnglishTbox.Text + ";";
            FinalStringEnglishCheckbox += sButtonContentEnglishBottom;
            System.IO.File.WriteAllText(this.englishCheckboxNamesPathAndFilename, FinalStringEnglishCheckbox);

            //Translations
            if (MainWindow.osLang != "en")
            {
                //Save Tooltips:
                string FinalString = "";
                FinalString += sToolTipTranslateTop;
                FinalString += sJustFunctionName + ";" + this.tooltipTranslateTbox.Text + ";";
                FinalString += sToolTipTranslateBottom;

                System.IO.File.WriteAllText(this.currentTranslatedToolTipsPathAndFilename, FinalString);
                //Save Checkbox Names
                string FinalStringCheckboxNames = "";
                FinalStringCheckboxNames += sButtonContentTranslateTop;
                FinalStringCheckboxNames += sJustFunctionName + ";" + this.checkboxcontentTranslateTbox.Text + ";";
                FinalStringCheckboxNames += sButtonContentTranslateBottom;
                System.IO.File.WriteAllText(this.currentTranslatedCheckboxNamesPathAndFilename, FinalStringCheckboxNames);

                // The status text lists every file just written; functionsFileName here stands for
                // the script saved through MainWindow.
                lblReadEditStatus.Text = srechangessavedmessage + " " + this.englishToolTipsPathAndFilename + ", " + this.currentTranslatedToolTipsPathAndFilename + ", " +
                    this.englishCheckboxNamesPathAndFilename + ", " + this.currentTranslatedCheckboxNamesPathAndFilename + ", " + this.functionsFileName + "!" ;
            }
            else
            {
                lblReadEditStatus.Text = srechangessavedmessage + " " + this.englishToolTipsPathAndFilename + ", " +
                    this.englishCheckboxNamesPathAndFilename + ", " + this.functionsFileName + "!" ;
            }
        }

        /// <summary>
        /// This splits each file around the key's line: Top is everything before the key, and
        /// Bottom runs from the next "\n" on. A missing key makes Substring(0, -1) throw, the
        /// exception is shown, the holder stays empty and Top keeps the whole file.
        /// </summary>
        public void LoadToolTips()
        {
            //English Tooltips
            if (CheckFileExists(this.englishToolTipsPathAndFilename))
            {
                // Every later index is an offset into this one string, and IndexOfRecord is called
                // again in each expression with the same arguments, so it yields the same position
                // each time.
                string sResult = MainWindow.ReadAllTextEndingInNewLine(englishToolTipsPathAndFilename);

                try
                {
                    // The key is looked for where a line starts, followed by ';'. A key that is
                    // not in the file makes the Substring below throw and leaves the whole file
                    // as Top, so SaveButton adds the entry after the others.
                    sToolTipEnglishTop = sResult;
                    sToolTipEnglishTop = sResult.Substring(0, MainWindow.IndexOfRecord(sResult, sJustFunctionName));
                    // A non-empty Top means the record is not on the first line. Example: the
                    // record "b;Hello;" with key "b" leaves ";Hello;" up to the newline. Cutting
                    // after the first ';' gives "Hello;", and the Replace below removes the rest,
                    // giving "Hello".
                    if (sToolTipEnglishTop.Length != 0)
                    {
                        if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) != -1)
                        {
                            sToolTipEnglishFunctionHolder = sResult.Substring((MainWindow.IndexOfRecord(sResult, sJustFunctionName)) + sJustFunctionName.Length, sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - (MainWindow.IndexOfRecord(sResult, sJustFunctionName) + sJustFunctionName.Length));
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            // When no newline follows the key, the value runs to the end of the
                            // file.
                            sToolTipEnglishFunctionHolder = sResult.Substring((MainWindow.IndexOfRecord(sResult, sJustFunctionName)) + sJustFunctionName.Length);
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);

                        }
                    }
                    else
                    {
                        // Record on the first line. The slice starts at the first ';' after the
                        // key, and its length is measured from sResult.IndexOf(";") counted from
                        // the file start, which is the same ';' when the key holds none. For
                        // "b;Hello;\nc;z;\n" this is Substring(1, 8 - 1) = ";Hello;", which the
                        // Replace below turns into "Hello".
                        sToolTipEnglishFunctionHolder = sResult.Substring(sResult.IndexOf(";", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.IndexOf(";"));
                    }

                    // Every ';' is removed, not only the closing one, so the record "key;a;b;"
                    // loads as "ab".
                    if (sToolTipEnglishFunctionHolder.IndexOf(";") != -1)
                    {
                        sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Replace(";", "");
                    }

                    // When no newline follows the record, Bottom keeps its initial empty value,
                    // and a save ends the file with the rewritten record.
                    if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) != -1)
                    {
                        // Bottom starts at the newline that ends the key's line, so that separator
                        // is kept. The file is read ending in a newline, so the last line has one.
                        sToolTipEnglishBottom = sResult.Substring(sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1));
                    }
                    else
                    {
                        //Last Line
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                // An empty value counts as not found: an existing record "key;;" also puts the
                // not-found message in the script box. OutputFunctionScriptToTbox replaces that
                // message later if the script exists.
                if (sToolTipEnglishFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    tooltipEnglishTbox.Text = sToolTipEnglishFunctionHolder;
                }
            }
            else
            {
                MessageBox.Show(this.englishToolTipsPathAndFilename + srefilenotexist);
            }

            //Translation Tooltips
            if (CheckFileExists(currentTranslatedToolTipsPathAndFilename) && MainWindow.osLang != "en")
            {
                string sResult = MainWindow.ReadAllTextEndingInNewLine(currentTranslatedToolTipsPathAndFilename);

                try
                {
                    sToolTipTranslateTop = sResult;
                    sToolTipTranslateTop = sResult.Substring(0, MainWindow.IndexOfRecord(sResult, sJustFunctionName));
                    if (sToolTipTranslateTop.Length != 0)
                    {
                        if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) != -1)
                        {
                            sToolTipTranslateFunctionHolder = sResult.Substring((MainWindow.IndexOfRecord(sResult, sJustFunctionName)) + sJustFunctionName.Length, sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - (MainWindow.IndexOfRecord(sResult, sJustFunctionName) + sJustFunctionName.Length));
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sToolTipTranslateFunctionHolder = sResult.Substring((MainWindow.IndexOfRecord(sResult, sJustFunctionName)) + sJustFunctionName.Length);
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);

                        }
                    }
                    else
                    {
                        sToolTipTranslateFunctionHolder = sResult.Substring(sResult.IndexOf(";", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.IndexOf(";"));
                    }

                    if (sToolTipTranslateFunctionHolder.IndexOf(";") != -1)
                    {
                        sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Replace(";", "");
                    }

                    if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) != -1)
                    {
                        sToolTipTranslateBottom = sResult.Substring(sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1));
                    }
                    else
                    {
                        //Last Line
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                // An empty translated value also puts the not-found message in the script box,
                // even when the English tooltip was found.
                if (sToolTipTranslateFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    tooltipTranslateTbox.Text = sToolTipTranslateFunctionHolder;
                }

            }
            else
            {
                if(MainWindow.osLang != "en")
                    MessageBox.Show(currentTranslatedToolTipsPathAndFilename + srefilenotexist);
            }
        }

        /// <summary>
        /// Parses the English and translated checkbox-name files into Top, value and Bottom in the
        /// same way as LoadToolTips, with two differences. The value keeps only the text before its
        /// first ';' instead of losing every ';'. When the record is the last line with no newline,
        /// Bottom is set to empty explicitly.
        /// </summary>
        public void LoadButtonContents()
        {
            //English Checkbox Names
            if (CheckFileExists(englishCheckboxNamesPathAndFilename))
            {
                string sResult = MainWindow.ReadAllTextEndingInNewLine(englishCheckboxNamesPathAndFilename);

                try
                {
                    // As for the tooltips, a missing key leaves the whole file as Top.
                    sButtonContentEnglishTop = sResult;
                    sButtonContentEnglishTop = sResult.Substring(0, MainWindow.IndexOfRecord(sResult, sJustFunctionName));
                    // Record on the first line. The slice from the first ';' up to the newline is
                    // ";Name;", cutting after the first ';' gives "Name;", and the cut below
                    // leaves "Name".
                    if (sButtonContentEnglishTop.Length == 0)
                    {
                        sButtonContentEnglishFunctionHolder = sResult.Substring(sResult.IndexOf(";", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.IndexOf(";"));
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) > -1)
                        {
                            // Record past the first line. The slice runs from the newline before
                            // the key, found by LastIndexOf searching backward from the key's
                            // index, to the newline after it. Trim then drops the leading newline
                            // and surrounding whitespace: "\nb;Name;" becomes "b;Name;", then
                            // "Name;" after the first ';'.
                            sButtonContentEnglishFunctionHolder = sResult.Substring(sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName)), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName))).Trim();
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            //Last Line
                            sButtonContentEnglishFunctionHolder = sResult.Substring(sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName)));
                            // Last line with no newline: the slice runs from the preceding newline
                            // to the end of the file.
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    if (sButtonContentEnglishFunctionHolder.IndexOf(";") != -1)
                    {
                        // Keeps only the text before the next ';', so a stored "A;B;" loads as
                        // "A"; the closing ';' of a normal record is dropped the same way.
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(0, sButtonContentEnglishFunctionHolder.IndexOf(";"));
                    }

                    if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentEnglishBottom = sResult.Substring(sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1));
                    }
                    else
                    {
                        //Last Line
                        sButtonContentEnglishBottom = "";
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                // As with tooltips, an empty name counts as not found and puts the message in the
                // script box.
                if (sButtonContentEnglishFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    buttoncontentEnglishTbox.Text = sButtonContentEnglishFunctionHolder;
                }
            }
            else
            {
                MessageBox.Show(englishCheckboxNamesPathAndFilename + srefilenotexist);
            }

            //Translation Checkbox Content
            if (CheckFileExists(currentTranslatedCheckboxNamesPathAndFilename) && MainWindow.osLang != "en")
            {
                // The translated checkbox names are parsed exactly like the English ones, into the
                // Translate fields; this block runs only when osLang is not "en".
                string sResult = MainWindow.ReadAllTextEndingInNewLine(currentTranslatedCheckboxNamesPathAndFilename);

                try
                {
                    sButtonContentTranslateTop = sResult;
                    sButtonContentTranslateTop = sResult.Substring(0, MainWindow.IndexOfRecord(sResult, sJustFunctionName));
                    if (sButtonContentTranslateTop.Length == 0)
                    {
                        sButtonContentTranslateFunctionHolder = sResult.Substring(sResult.IndexOf(";", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.IndexOf(";"));
                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) > -1)
                        {
                            sButtonContentTranslateFunctionHolder = sResult.Substring(sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName)), sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) - sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName))).Trim();
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            //Last Line
                            sButtonContentTranslateFunctionHolder = sResult.Substring(sResult.LastIndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName)));
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    if (sButtonContentTranslateFunctionHolder.IndexOf(";") != -1)
                    {
                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(0, sButtonContentTranslateFunctionHolder.IndexOf(";"));
                    }

                    if (sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentTranslateBottom = sResult.Substring(sResult.IndexOf("\n", MainWindow.IndexOfRecord(sResult, sJustFunctionName) + 1));
                    }
                    else
                    {
                        //Last Line
                        sButtonContentTranslateBottom = "";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                if (sButtonContentTranslateFunctionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    checkboxcontentTranslateTbox.Text = sButtonContentTranslateFunctionHolder;
                }
            }
            else
            {
                if(MainWindow.osLang != "en")
                    MessageBox.Show(currentTranslatedCheckboxNamesPathAndFilename + srefilenotexist);
            }
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or inaccessible path,
        /// so in those cases each loader takes its missing-file branch.
        /// </summary>
        public bool CheckFileExists(string strFileName)
        {
            return System.IO.File.Exists(strFileName);
        }

        /// <summary>
        /// Refreshes MainWindow's advanced tab on every close, whether or not SaveButton ran.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            MainWindow.mW.ADDRefreshAdvancedDebloaterTab();
        }

        private string RemoveEmptyLines(String sb)
        {
            while (sb.Contains(Environment.NewLine + Environment.NewLine + Environment.NewLine))
            {
                sb = sb.Replace(Environment.NewLine + Environment.NewLine + Environment.NewLine, Environment.NewLine);
            }
            return sb;
        }

        /// <summary>
        /// Handles an event raised by a text box and expects the sender to be a TextBox. When that
        /// box is read-only, the status text turns red; otherwise the theme's default colour
        /// returns.
        /// </summary>
        private void FlashStatusBarTbck(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb.IsReadOnly == true)
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
            }
            else
            {
                ChangeStatusBarColourToDefault();
            }
        }
    }
}
