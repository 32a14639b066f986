using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// One selectable language: a display name, the code stored in MainWindow.osLang, and four size
    /// values kept as strings.
    /// </summary>
    public class WDLanguage
    {
        public string Name
        {
            get;
            set;
        }
        public string Code
        {
            get;
            set;
        }
        public string HeightInPixels
        {
            get;
            set;
        }
        public string WidthInPixels
        {
            get;
            set;
        }
        public string HeightInPixels2
        {
            get;
            set;
        }
        public string WidthInPixels2
        {
            get;
            set;
        }

        public WDLanguage()
        {
        }

        public WDLanguage(string name, string code, string heightInPixels, string widthInPixels, string heightInPixels2, string widthInPixels2)
        {
            this.Name = name;
            this.Code = code;
            this.HeightInPixels = heightInPixels;
            this.WidthInPixels = widthInPixels;
            this.HeightInPixels2 = heightInPixels2;
            this.WidthInPixels2 = widthInPixels2;
        }
        /// <summary>
        /// Sets both statics before it calls the refresh, so the refresh reads the new code and
        /// this entry. The application's main window must be a MainWindow or the cast throws.
        /// </summary>
        public void LanguageFunction(object sender, EventArgs e)
        {
            MainWindow.osLang = Code;
            MainWindow.currentWDLanguage = this;

            ((MainWindow)Application.Current.MainWindow).EasyChangeLanguageEverythingBasedOnCurrentWDL();
        }
    }

    public partial class About : Window
    {
        /// <summary>
        /// Both fields copy MainWindow statics once, when the window is constructed.
        /// </summary>
        private string sabouttitle = MainWindow.saboutmenu;
        private string theme = MainWindow.themeSettingDarkLight;

        public About()
        {
            InitializeComponent();

            Title = sabouttitle;

            // This code will get the assembly version
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
            var appVersion = info.FileVersion;
            string shortstringversion = appVersion.Substring(0, appVersion.Length - 2);
            txtBlckVersion.Text = "Version " + shortstringversion;

            // This code will take the © part from the dllfile legal copyright var, 
            // add the years to it and pass it to the text block txtBlckCopyright.Text
            FileVersionInfo info2 = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            string copyrightwithoutTheartist = info2.LegalCopyright;
            string firstpartoftheString = copyrightwithoutTheartist.Substring(0, copyrightwithoutTheartist.IndexOf("©") + 1);
            string secondpartoftheString = copyrightwithoutTheartist.Substring(copyrightwithoutTheartist.IndexOf("©") + 1);
            string StringCopyrightDate = firstpartoftheString.Substring(firstpartoftheString.IndexOf(" ")).Trim() + " 2020 - " + secondpartoftheString.Trim();
            txtBlckCopyright.Text = StringCopyrightDate;


            // This block of code will replace the name "Assemblyname" in the window xaml with the tool name, for example "Windows Universal Debloater".
            // It does this by taking the name from Assembly , WindowsUniversalDebloater, and then uses a list to show that the 
            // 'U' in universal, and the 'D' in Debloater is uppercase. And other uppercase letters
            string input = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // Positions of every uppercase letter, in ascending order. The split below needs at
            // least two of them.
            List<int> indices = IndicesIsUpper(input);
            string indicesString = string.Join(",", indices);
            // The  indicesString value will be  > "0,7,16"


            // This bit of code is used to get the substrings inbetween the uppercase letters in the 
            // string and output them.
            string output = "";
            // The first word runs up to the second capital. Any lowercase text before the first
            // capital stays attached to this word.
            output = input.Substring(0, indices[1]);

            // Each pass takes one word, from one capital up to the next. With indices 0,7,16 only
            // i=1 runs and takes Substring(7, 9), which is "Universal".
            for (int i = 1; i < indices.Count - 1; i++)
            {
                output += " " + input.Substring(indices[i], indices[i + 1] - indices[i]);
            }
            // The last word runs from the last capital to the end of the string.
            output += " " + input.Substring(indices[indices.Count - 1]);

            output = output.Trim();
            // output will be "Windows Universal Debloater"

            // Change the textblock's text by the above substrings 
            txtBlck1.Text = output;
        }

        /// <summary>
        /// Hands the link's URI to explorer.exe so the shell opens it, rather than navigating
        /// inside the window.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start("explorer.exe", e.Uri.ToString());
        }

        /// <summary>
        /// Uses char.IsUpper, so any Unicode uppercase letter counts. For example, "ABc" gives 0,1
        /// and an all-lowercase name gives an empty list.
        /// </summary>
        private List<int> IndicesIsUpper(string input)
        {
            var res = new List<int>();
            for (var i = 0; i < input.Length; i++)
            {
                if (char.IsUpper(input[i]))
                {
                    res.Add(i);
                }
            }
            return res;
        }
    }




    public partial class EZDReadEdit : Window
    {
        /// <summary>
        /// Each of these fields copies a MainWindow static once, when the window is built. Changes
        /// made in MainWindow while the window is open are not seen here.
        /// </summary>
        private string stheme = MainWindow.themeSettingDarkLight;
        private string sreadbtn = MainWindow.sezdreadbtn;
        private string seditbtn = MainWindow.sezdeditbtn;
        private string ssavebtn = MainWindow.sftdsavebtn;
        private string sreadmodemessage = MainWindow.sezdreadmodemessage;
        private string seditmodemessage = MainWindow.sezdeditmodemessage;
        private string stooltiptranslation = MainWindow.stooltiptranslation;
        private string sbuttonnameenglish = MainWindow.sbuttonnameenglish;
        private string sbuttonnametranslation = MainWindow.sbuttonnametranslation;
        private string srereadedittitle = MainWindow.sftdrereadedittitle;
        private string srechangessavedmessage = MainWindow.sftdrechangessavedmessage;
        private string srefilenotexist = MainWindow.sftdrefilenotexist;
        private string srefunctionnotfound = MainWindow.sftdrefunctionnotfound;

        private string functionsFileName = MainWindow.fileNameEZDTxt;
        /// <summary>
        /// Starts as the bare button name. LoadFunctionScript rewrites it in place into the
        /// "&lt;#name#&gt;" marker.
        /// </summary>
        private string functionNameReadEdit = "";
        /// <summary>
        /// Text of the functions file up to and including this function's marker.
        /// </summary>
        private string topScript = "";
        /// <summary>
        /// Text of the functions file from the next marker on. It stays empty if no later marker
        /// exists.
        /// </summary>
        private string bottomScript = "";
        /// <summary>
        /// The function body between its marker and the next one. Empty means not found, and Save
        /// then leaves the functions file alone.
        /// </summary>
        private string functionHolder = "";
        /// <summary>
        /// Bare button name, used as the record key in the tooltip and button-name files.
        /// </summary>
        private string sJustFunctionName = "";
        private string sCurrentLanguage = MainWindow.sCurrentLanguage;


        // Variables for Read/Edit tooltips
        private string sToolTipEnglishTop = "";
        private string sToolTipEnglishFunctionHolder = "";
        private string sToolTipEnglishBottom = "";
        private string sButtonContentEnglishTop = "";
        private string sButtonContentEnglishFunctionHolder = "";
        private string sButtonContentEnglishBottom = "";

        private string englishToolTipsPathAndFilename = MainWindow.englishEZDToolTipsPathAndFilename;
        private string englishButtonContentsPathAndFilename = MainWindow.englishEZDButtonNamesPathAndFilename;

        /// <summary>
        /// The translated pieces are filled only when MainWindow.osLang is not "en". Otherwise they
        /// stay empty and are never written.
        /// </summary>
        private string sToolTipTranslateTop = "";
        private string sToolTipTranslateFunctionHolder = "";
        private string sToolTipTranslateBottom = "";

        private string sButtonContentTranslateTop = "";
        private string sButtonContentTranslateFunctionHolder = "";
        private string sButtonContentTranslateBottom = "";

        private string currentTranslatedToolTipsPathAndFilename = MainWindow.currentTranslatedToolTipsPathAndFilenameEZD;
        private string currentTranslatedButtonContentsPathAndFilename = MainWindow.currentTranslatedButtonNamesPathAndFilenameEZD;

        /// <summary>
        /// The caller's function name, handed back to the main window on close.
        /// </summary>
        private string sFunctionName = "";

        public EZDReadEdit(string functionName, Button btn)
        {
            InitializeComponent();

            // The button's Name, not functionName, is the key in every file and appears in the
            // title.
            functionNameReadEdit = btn.Name;

            sFunctionName = functionName;

            this.Title = srereadedittitle + " " + (functionNameReadEdit);

            // The window opens in read mode, with every box locked.
            tboxReadEdit.IsReadOnly = true;

            tooltipEnglishTbox.IsReadOnly = true;
            tooltipTranslateTbox.IsReadOnly = true;
            buttoncontentEnglishTbox.IsReadOnly = true;
            buttoncontentTranslateTbox.IsReadOnly = true;

            lblReadEditStatus.Text = sreadmodemessage; // Read Mode

            tooltipTranslateTb.Text = stooltiptranslation + ": " + sCurrentLanguage;
            buttoncontentEnglishTb.Text = sbuttonnameenglish;
            buttoncontentTranslateTb.Text = sbuttonnametranslation + ": " + sCurrentLanguage;

            readEditReadBtn.Content = sreadbtn;
            readEditReadBtn.ToolTip = sreadbtn;
            readEditBtn.Content = seditbtn;
            readEditBtn.ToolTip = seditbtn;
            readEditSaveBtn.Content = ssavebtn;
            readEditSaveBtn.ToolTip = ssavebtn;

            sJustFunctionName = functionNameReadEdit;

            // In English there is no separate translation, so the translated labels and boxes are
            // hidden.
            if (MainWindow.osLang == "en")
            {
                tooltipTranslateTb.Visibility = Visibility.Hidden;
                tooltipTranslateTbox.Visibility = Visibility.Hidden;
                buttoncontentTranslateTb.Visibility = Visibility.Hidden;
                buttoncontentTranslateTbox.Visibility = Visibility.Hidden;
            }
            // Order matters. Each loader needs sJustFunctionName, which is set above.
            // LoadFunctionScript runs last because it rewrites functionNameReadEdit into marker
            // form and fills tboxReadEdit, replacing any not-found text the first two put there.
            LoadToolTips();
            LoadButtonContents();
            LoadFunctionScript();
        }

        /// <summary>
        /// Only locks the boxes again. It neither resets the status colour nor prevents Save.
        /// </summary>
        public void ReadButton(object sender, RoutedEventArgs e)
        {
            tboxReadEdit.IsReadOnly = true;
            tooltipEnglishTbox.IsReadOnly = true;
            tooltipTranslateTbox.IsReadOnly = true;
            buttoncontentEnglishTbox.IsReadOnly = true;
            buttoncontentTranslateTbox.IsReadOnly = true;
            lblReadEditStatus.Text = sreadmodemessage;
        }

        /// <summary>
        /// Resets the status text colour, which FlashStatusBarTbck may have turned red, and unlocks
        /// all five boxes.
        /// </summary>
        public void EditButton(object sender, RoutedEventArgs e)
        {
            ChangeStatusBarColourToDefault();
            tboxReadEdit.IsReadOnly = false;
            tooltipEnglishTbox.IsReadOnly = false;
            tooltipTranslateTbox.IsReadOnly = false;
            buttoncontentEnglishTbox.IsReadOnly = false;
            buttoncontentTranslateTbox.IsReadOnly = false;
            lblReadEditStatus.Text = seditmodemessage;
        }
        /// <summary>
        /// Replaces each run of three Environment.NewLine sequences ("\r\n" on Windows) with one,
        /// until no run of three is left. Runs of two remain. For example, five newlines become
        /// three after the first pass and one after the second. Lone "\n" endings are not matched.
        /// </summary>
        private string RemoveEmptyLines(string sb)
        {

            while (sb.Contains(Environment.NewLine + Environment.NewLine + Environment.NewLine))
            {
                sb = sb.Replace(Environment.NewLine + Environment.NewLine + Environment.NewLine, Environment.NewLine);

            }
            return sb;
        }
        public void SaveButton(object sender, RoutedEventArgs e)
        {
            ChangeStatusBarColourToDefault();
            StringBuilder fileContent = new StringBuilder();
            // Rebuilds the functions file from the pieces captured at load, with the box text in
            // place of the old body. Save writes in read mode as well as edit mode, and overwrites
            // each file whole. The pieces are whole only when the body was found, so only then is
            // the functions file written.
            fileContent.Append(topScript);
            fileContent.Append(tboxReadEdit.Text);
            fileContent.Append(bottomScript);
            if (functionHolder != "")
            {
                System.IO.File.WriteAllText(functionsFileName, RemoveEmptyLines(fileContent.ToString()));
            }

            // Save texts
            StringBuilder stbEnglishToolTips = new StringBuilder();
            // Each text file is rebuilt as top + "name;text;" + bottom. Bottom begins with the
            // "\n" that ended the old record line, so an unchanged record writes the file back as
            // it was. English files are written on every save, even if they were missing at load.
            // In that case they then hold only this record.
            stbEnglishToolTips.Append(sToolTipEnglishTop);
            // A ';' typed into the box adds a field, and the loader reads back only the text
            // before the first ';'.
            stbEnglishToolTips.Append(sJustFunctionName + ";" + tooltipEnglishTbox.Text + ";");
            stbEnglishToolTips.Append(sToolTipEnglishBottom);
            System.IO.File.WriteAllText(englishToolTipsPathAndFilename, stbEnglishToolTips.ToString());

            StringBuilder stbEnglishButtonContents = new StringBuilder();
            stbEnglishButtonContents.Append(sButtonContentEnglishTop);
            stbEnglishButtonContents.Append(sJustFunctionName + ";" + buttoncontentEnglishTbox.Text + ";");
            stbEnglishButtonContents.Append(sButtonContentEnglishBottom);
            System.IO.File.WriteAllText(englishButtonContentsPathAndFilename, stbEnglishButtonContents.ToString());

            // And the current translated file EZDToolTips_currentLangCode
            if (MainWindow.osLang != "en")
            {
                StringBuilder stbTranslatedToolTips = new StringBuilder();
                stbTranslatedToolTips.Append(sToolTipTranslateTop);
                stbTranslatedToolTips.Append(sJustFunctionName + ";" + tooltipTranslateTbox.Text + ";");
                stbTranslatedToolTips.Append(sToolTipTranslateBottom);

                System.IO.File.WriteAllText(currentTranslatedToolTipsPathAndFilename, stbTranslatedToolTips.ToString());

                var stbTranslatedButtonContents = new StringBuilder();
                stbTranslatedButtonContents.Append(sButtonContentTranslateTop);
                stbTranslatedButtonContents.Append(sJustFunctionName + ";" + buttoncontentTranslateTbox.Text + ";");
                stbTranslatedButtonContents.Append(sButtonContentTranslateBottom);
                System.IO.File.WriteAllText(currentTranslatedButtonContentsPathAndFilename, stbTranslatedButtonContents.ToString());

                // Reports the saved paths in the status line.
                lblReadEditStatus.Text = srechangessavedmessage + " " + englishToolTipsPathAndFilename + ", " + currentTranslatedToolTipsPathAndFilename + ", " + currentTranslatedButtonContentsPathAndFilename + ", " + functionsFileName + "!";

            }
            else
            {
                lblReadEditStatus.Text = srechangessavedmessage + " " + englishToolTipsPathAndFilename + ", " + englishButtonContentsPathAndFilename + ", " + functionsFileName + "!";
            }

        }

        /// <summary>
        /// Fills the English and then the translated tooltip pieces. IndexOfRecord is called again
        /// for each index it needs rather than stored. A record line has the form "name;text;".
        /// </summary>
        public void LoadToolTips()
        {
            // English (Default) EZDToolTipsPathAndFilename

            if (CheckFileExists(englishToolTipsPathAndFilename) == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(MainWindow.ReadAllTextEndingInNewLine(englishToolTipsPathAndFilename));
                try
                {
                    // Top is everything before the record, whose bare name starts a line and is
                    // followed by ';', so an earlier record that contains the name is passed
                    // over. When the name is absent, IndexOfRecord gives -1, Substring throws,
                    // the catch shows the exception, the holder stays empty and Top keeps the
                    // whole file, so a save adds the record after the others.
                    sToolTipEnglishTop = sb.ToString();
                    sToolTipEnglishTop = sb.ToString().Substring(0, MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName));

                    // An empty Top means the record starts the file. This branch expects a "\n"
                    // after the record, which the file is read ending in.
                    if (sToolTipEnglishTop.Length == 0)
                    {
                        // Example: "Btn1;Hello;\nBtn2;Bye;\n" with record Btn1 at 0.
                        // IndexOf(";",1) is 4 and the next "\n" is at 11, so Substring(4, 7) is
                        // ";Hello;", which becomes "Hello;" here. The length uses the file's first
                        // ';', which is the same one only because the record starts the file.
                        sToolTipEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().IndexOf(";", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - sb.ToString().IndexOf(";"));
                        sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        // The record is inside the file with a line after it. The slice runs from
                        // the "\n" that ends the previous line up to the next "\n". Trim drops
                        // both line ends. Example: Btn2 at 12 in the file above gives
                        // "\nBtn2;Bye;", which becomes "Btn2;Bye;" and then "Bye;".
                        if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                        {
                            sToolTipEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - (sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)))).Trim();
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            // No "\n" follows the record, so the slice runs from the previous line
                            // end to the end of the file.
                            sToolTipEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)));
                            sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(sToolTipEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    // Cuts at the second field separator, so "Hello;" becomes "Hello". Text with
                    // no ';' is kept whole.
                    if (!(sToolTipEnglishFunctionHolder.IndexOf(";") == -1))
                    {
                        sToolTipEnglishFunctionHolder = sToolTipEnglishFunctionHolder.Substring(0, sToolTipEnglishFunctionHolder.IndexOf(";"));
                    }

                    // Bottom starts at the "\n" after the record. In the Btn2 example it is "\n",
                    // and top is "Btn1;Hello;\n".
                    if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                    {
                        sToolTipEnglishBottom = sb.ToString().Substring(sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1));
                    }
                    else
                    {
                        sToolTipEnglishBottom = "";
                    }


                }
                catch (Exception e)
                {
                    // Any failure in the slicing lands here after the message is shown. Pieces
                    // assigned before the throw keep their values.
                    MessageBox.Show(e.ToString());
                }

                // Show the English(Default) toolip in the readedit's toolTipEnglishTbox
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
                MessageBox.Show(englishToolTipsPathAndFilename + srefilenotexist);
            }


            // Current Translated
            if ((CheckFileExists(currentTranslatedToolTipsPathAndFilename) == true) && (MainWindow.osLang != "en"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(MainWindow.ReadAllTextEndingInNewLine(currentTranslatedToolTipsPathAndFilename));
                try
                {
                    sToolTipTranslateTop = sb.ToString();
                    sToolTipTranslateTop = sb.ToString().Substring(0, MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName));

                    if (sToolTipTranslateTop.Length == 0)
                    {
                        sToolTipTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().IndexOf(";", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - sb.ToString().IndexOf(";"));
                        sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                        {
                            sToolTipTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - (sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)))).Trim();
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sToolTipTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)));
                            sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(sToolTipTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    if (!(sToolTipTranslateFunctionHolder.IndexOf(";") == -1))
                    {

                        sToolTipTranslateFunctionHolder = sToolTipTranslateFunctionHolder.Substring(0, sToolTipTranslateFunctionHolder.IndexOf(";"));
                    }

                    if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                    {
                        sToolTipTranslateBottom = sb.ToString().Substring(sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1));
                    }
                    else
                    {
                        sToolTipTranslateBottom = "";
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }

                // Show the Current Translated (if current isn't English) toolip/s in the readedit's toolTipTranslateTbox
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
                // A missing translated file is reported only when a translation is expected.
                if (MainWindow.osLang != "en")
                {
                    MessageBox.Show(currentTranslatedToolTipsPathAndFilename + srefilenotexist);
                }
            }
        }


        /// <summary>
        /// Splits the English and translated button-name files around this function's record. It
        /// follows the same rules and examples as LoadToolTips.
        /// </summary>
        public void LoadButtonContents()
        {
            // English (Default) EZDButtonNamesPathAndFilename
            if (CheckFileExists(englishButtonContentsPathAndFilename) == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(MainWindow.ReadAllTextEndingInNewLine(englishButtonContentsPathAndFilename));
                try
                {
                    sButtonContentEnglishTop = sb.ToString();
                    sButtonContentEnglishTop = sb.ToString().Substring(0, MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName));

                    if (sButtonContentEnglishTop.Length == 0)
                    {
                        // The record starts the file, so the first ';' in the file is the one
                        // after the name.
                        sButtonContentEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().IndexOf(";", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - sb.ToString().IndexOf(";"));
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                        {
                            // The record line lies between the previous and next "\n". Trim
                            // removes the line ends before the name is cut off.
                            sButtonContentEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - (sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)))).Trim();
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sButtonContentEnglishFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)));
                            sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(sButtonContentEnglishFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    // Keeps only the text before the closing ';'.
                    if (!(sButtonContentEnglishFunctionHolder.IndexOf(";") == -1))
                    {
                        sButtonContentEnglishFunctionHolder = sButtonContentEnglishFunctionHolder.Substring(0, sButtonContentEnglishFunctionHolder.IndexOf(";"));
                    }

                    if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentEnglishBottom = sb.ToString().Substring(sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1));
                    }
                    else
                    {
                        sButtonContentEnglishBottom = "";
                    }


                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }

                // Show the English(Default) button content in the readedit's buttoncontentEnglishTbox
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
                MessageBox.Show(englishButtonContentsPathAndFilename + srefilenotexist);
            }


            // Current Translated
            if ((CheckFileExists(currentTranslatedButtonContentsPathAndFilename) == true) && (MainWindow.osLang != "en"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(MainWindow.ReadAllTextEndingInNewLine(currentTranslatedButtonContentsPathAndFilename));
                try
                {
                    sButtonContentTranslateTop = sb.ToString();
                    sButtonContentTranslateTop = sb.ToString().Substring(0, MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName));

                    if (sButtonContentTranslateTop.Length == 0)
                    {
                        sButtonContentTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().IndexOf(";", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - sb.ToString().IndexOf(";"));
                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                    }
                    else
                    {
                        if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                        {
                            sButtonContentTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)), sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) - (sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)))).Trim();
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                        else
                        {
                            sButtonContentTranslateFunctionHolder = sb.ToString().Substring(sb.ToString().LastIndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName)));
                            sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(sButtonContentTranslateFunctionHolder.IndexOf(";") + 1);
                        }
                    }

                    if (!(sButtonContentTranslateFunctionHolder.IndexOf(";") == -1))
                    {

                        sButtonContentTranslateFunctionHolder = sButtonContentTranslateFunctionHolder.Substring(0, sButtonContentTranslateFunctionHolder.IndexOf(";"));
                    }

                    if (sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1) > -1)
                    {
                        sButtonContentTranslateBottom = sb.ToString().Substring(sb.ToString().IndexOf("\n", MainWindow.IndexOfRecord(sb.ToString(), sJustFunctionName) + 1));
                    }
                    else
                    {
                        sButtonContentTranslateBottom = "";
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }

                // Show the Current Translated (if current isn't English) button content in the readedit's buttoncontentTranslateTbox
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
                // Reports a missing translated button-name file only when the language is not
                // English.
                if (MainWindow.osLang != "en")
                {
                    MessageBox.Show(currentTranslatedButtonContentsPathAndFilename + srefilenotexist);
                }

            }
        }

        /// <summary>
        /// Cuts the functions file into top, body and bottom around this function's
        /// "&lt;#name#&gt;" marker. Any failure leaves functionHolder empty, with no message.
        /// </summary>
        public void LoadFunctionScript()
        {
            // The closing "#>" keeps a short name from matching a longer one. For example, "<#A#>"
            // is not found inside "<#AB#>".
            functionNameReadEdit = "<#" + functionNameReadEdit + "#>";

            if (CheckFileExists(functionsFileName) == true)
            {
                StringBuilder sb = new StringBuilder();
                // Reads the file as it is, without the trailing-newline guarantee used for the
                // text files.
                sb.Append(File.ReadAllText(functionsFileName));
                try
                {
                    // Top keeps the marker itself, so the rebuilt file still starts the body with
                    // it.
                    topScript = sb.ToString().Substring(0, sb.ToString().IndexOf(functionNameReadEdit) + functionNameReadEdit.Length);
                    // The body ends at the next "<#" after the marker's own. The search starts one
                    // character past the marker start to skip it. Any "<#" inside a body ends the
                    // body there. For the last marker the search gives -1, the length goes
                    // negative, Substring throws, and the empty catch leaves the body and bottom
                    // empty.
                    functionHolder = sb.ToString().Substring(sb.ToString().IndexOf(functionNameReadEdit) + functionNameReadEdit.Length, sb.ToString().IndexOf("<#", sb.ToString().IndexOf(functionNameReadEdit) + 1) - (sb.ToString().IndexOf(functionNameReadEdit) + functionNameReadEdit.Length));
                    // bottomScript starts at the next marker. Example: "<#A#>\nx\n<#B#>" gives
                    // top "<#A#>", body "\nx\n" and bottom "<#B#>", so saving without edits
                    // writes the file back as it was.
                    bottomScript = sb.ToString().Substring(sb.ToString().IndexOf("<#", sb.ToString().IndexOf(functionNameReadEdit) + 1));
                }

                catch (Exception)
                {
                }

                // An empty body is treated as not found, even if the marker exists with nothing
                // after it.
                if (functionHolder == "")
                {
                    tboxReadEdit.Text = srefunctionnotfound;
                }
                else
                {
                    tboxReadEdit.Text = functionHolder;
                }

            }
            else
            {
                MessageBox.Show(functionsFileName + srefilenotexist);
            }
        }

        /// <summary>
        /// File.Exists returns false for a missing file, and also for a null, empty or unreadable
        /// path.
        /// </summary>
        public bool CheckFileExists(string strFileName)
        {
            return System.IO.File.Exists(strFileName);
        }

        /// <summary>
        /// The default colour follows the theme captured when the window opened: white for "dark",
        /// black for any other value.
        /// </summary>
        private void ChangeStatusBarColourToDefault()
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
        /// Runs on every close, saved or not, so the main window reloads this function's texts from
        /// the files.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.mW.EZDRefreshEZDebloaterTabRefreshButton(sFunctionName);
        }

        /// <summary>
        /// Turns the status line red while a locked box is being used, as a hint to switch to edit
        /// mode. In edit mode it restores the theme colour. The sender must be a TextBox.
        /// </summary>
        private void FlashStatusBarTbck(object sender, RoutedEventArgs e)
        {
            TextBox tbx = sender as TextBox;
            if (tbx.IsReadOnly)
            {
                lblReadEditStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
            }
            else
            {
                ChangeStatusBarColourToDefault();
            }
        }
    }
} // WindowsUniversalDebloater
