/*
 * Drives three parts of the main window: checking a selection file and cutting it into per-section
 * strings, the essentials tab, and the advanced tab. On the essentials side a button name becomes
 * a "<#name#>" marker, and the block after that marker is cut out of the loaded script text
 * stringEZD. That block is shown summarized or raw, and when run it is split into message groups
 * that each run in a fresh PowerShell runspace. The advanced side ticks checkboxes from preset
 * files, builds a script from the ticked boxes, runs it as one block after a confirmation, and
 * builds the checkbox rows with their Read/Edit buttons. State passes through fields: the block
 * lookup stores the block in globalEZDScriptHolder for the run button, so a function button must
 * be clicked before running, and the grouping methods fill dictionaries that are reset after each
 * essentials run but are not cleared before an advanced grouping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow : Window
    {
        #region Custom Functions

        /// <summary>
        /// Checks that a selection file holds every section header, counted and in order, and if it
        /// does fills each section's SelectString from it. The result is returned and also kept in
        /// boolOpenMenuSelectFileCompatible. A missing file or a failed check sets false and shows
        /// a message box, and in both cases no SelectString is changed here.
        /// </summary>
        public bool FTDOpenPS1SelectFileAndReturnIfCompatible(string filenameSelect)
        {
            // Only an existing file is read; the not-found branch at the end builds its message
            // from the file name.
            if (CheckFileExists(filenameSelect))
            {
                // The raw text is kept in the stringFTDSelect field, while only the cleaned copy
                // below is searched and sliced.
                stringFTDSelect = System.IO.File.ReadAllText(filenameSelect);

                // Newlines, carriage returns, tabs and double quotes are removed before any
                // search, so each FindString2 header must be written without them to match, and
                // the section text handed on is in this flattened form too.
                string cleanedStringFTDSelect = stringFTDSelect.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace(@"""", "");

                // One count per header found; a header that appears twice still counts once,
                // because IndexOf only reports that it is present.
                int iSectionCountTracker = 0;
                // 21 is the twenty section headers tested below plus the closing ")", so every one
                // of them must be present for the file to pass.
                int iMatchingSectionCount = 21;

                if (cleanedStringFTDSelect.IndexOf(browsersthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(communicationsthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(developmentthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(documentthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(gamesthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(microsofttoolsthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(multimediatoolsthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(protoolsthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(utilitiesthirdSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(windowsAppsSec.FindString2) != -1) { iSectionCountTracker++; };                
                if (cleanedStringFTDSelect.IndexOf(privacytelemetrySec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(uipersonSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(onedriveSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(systemSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(startmenuSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(uwpappsSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(gamingSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(defendersecuritySec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(contextmenuSec.FindString2) != -1) { iSectionCountTracker++; };
                if (cleanedStringFTDSelect.IndexOf(otherSec.FindString2) != -1) { iSectionCountTracker++; };
                // The ")" marks the end of the last section and is used as the end marker when the
                // final section is cut below.
                if (cleanedStringFTDSelect.IndexOf(")") != -1) { iSectionCountTracker++; };

                // The headers and the ")" must also stand in the order of the sections.
                List<int> headerIndexes = FTDAllSections().Select(section => cleanedStringFTDSelect.IndexOf(section.FindString2)).Append(cleanedStringFTDSelect.IndexOf(")")).ToList();
                // Both checks must pass: the count proves presence, and comparing the index list
                // with its sorted copy proves the headers appear in ascending order, so a file
                // with all the right headers in another order is rejected.
                if (iSectionCountTracker == iMatchingSectionCount && headerIndexes.SequenceEqual(headerIndexes.OrderBy(headerIndex => headerIndex)))
                {
                    // Set before slicing starts, so the flag is already true while the
                    // SelectString values are filled.
                    boolOpenMenuSelectFileCompatible = true;

                    // Each section gets its start index from
                    // FTDReturnFindStringIndexAddStringLength and the following section's header
                    // as its second marker, so this chain must keep the same section order that
                    // the check above enforces.
                    int IndexBrowsers = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, browsersthirdSec.FindString2);
                    browsersthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, browsersthirdSec.FindString2, communicationsthirdSec.FindString2, IndexBrowsers);

                    int IndexCommunications = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, communicationsthirdSec.FindString2);
                    communicationsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, communicationsthirdSec.FindString2, developmentthirdSec.FindString2, IndexCommunications);

                    int IndexDevelopment = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, developmentthirdSec.FindString2);
                    developmentthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, developmentthirdSec.FindString2, documentthirdSec.FindString2, IndexDevelopment);

                    int IndexDocument = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, documentthirdSec.FindString2);
                    documentthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, documentthirdSec.FindString2, gamesthirdSec.FindString2, IndexDocument);

                    int IndexGames = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, gamesthirdSec.FindString2);
                    gamesthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, gamesthirdSec.FindString2, microsofttoolsthirdSec.FindString2, IndexGames);

                    int IndexMicroTools = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, microsofttoolsthirdSec.FindString2);
                    microsofttoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, microsofttoolsthirdSec.FindString2, multimediatoolsthirdSec.FindString2, IndexMicroTools);

                    int IndexMultimediaTools = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, multimediatoolsthirdSec.FindString2);
                    multimediatoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, multimediatoolsthirdSec.FindString2, protoolsthirdSec.FindString2, IndexMultimediaTools);

                    int IndexProTools = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, protoolsthirdSec.FindString2);
                    protoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, protoolsthirdSec.FindString2, utilitiesthirdSec.FindString2, IndexProTools);

                    int IndexUtilities = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, utilitiesthirdSec.FindString2);
                    utilitiesthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, utilitiesthirdSec.FindString2, windowsAppsSec.FindString2, IndexUtilities);

                    int IndexWindowsApps = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, windowsAppsSec.FindString2);
                    windowsAppsSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, windowsAppsSec.FindString2, privacytelemetrySec.FindString2, IndexWindowsApps);

                            int IndexPrivacyTelemetry = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, privacytelemetrySec.FindString2);
                            privacytelemetrySec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, privacytelemetrySec.FindString2, uipersonSec.FindString2, IndexPrivacyTelemetry);

                            int IndexUIPersonalization = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, uipersonSec.FindString2);
                            uipersonSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, uipersonSec.FindString2, onedriveSec.FindString2, IndexUIPersonalization);

                            int IndexOneDrive = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, onedriveSec.FindString2);
                            onedriveSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, onedriveSec.FindString2, systemSec.FindString2, IndexOneDrive);

                            int IndexSystem = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, systemSec.FindString2);
                            systemSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, systemSec.FindString2, startmenuSec.FindString2, IndexSystem);

                            int IndexStartMenu = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, startmenuSec.FindString2);
                            startmenuSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, startmenuSec.FindString2, uwpappsSec.FindString2, IndexStartMenu);

                            int IndexUWPApps = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, uwpappsSec.FindString2);
                            uwpappsSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, uwpappsSec.FindString2, gamingSec.FindString2, IndexUWPApps);

                            int IndexGaming = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, gamingSec.FindString2);
                            gamingSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, gamingSec.FindString2, defendersecuritySec.FindString2, IndexGaming);

                            int IndexDefSec = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, defendersecuritySec.FindString2);
                            defendersecuritySec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, defendersecuritySec.FindString2, contextmenuSec.FindString2, IndexDefSec);

                            int IndexContextMenu = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, contextmenuSec.FindString2);
                            contextmenuSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, contextmenuSec.FindString2, otherSec.FindString2, IndexContextMenu);

                            int IndexOther = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, otherSec.FindString2);
                            // The last section takes ")" as its end marker instead of another
                            // header.
                            otherSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, otherSec.FindString2, ")", IndexOther); ;

                    OutputStatusBarMessage(filenameSelect, "sftdps1rbtnselectionfileloadmessage");
                }
                else
                {
                    boolOpenMenuSelectFileCompatible = false;
                    // The message box shows the file name followed by the not-compatible text.
                    ModernWpf.MessageBox.Show(filenameSelect + " " + sftdps1rbtnselectionfileloadnotcompmessage);
                }
            }
            else
            {
                boolOpenMenuSelectFileCompatible = false;
                string sShowGUI = filenameSelect + " " + sftdselectionfilenotfoundmessage;
                ModernWpf.MessageBox.Show(sShowGUI);
            }

            return boolOpenMenuSelectFileCompatible;
        }

        /// <summary>
        /// Replays whichever search ran last by calling its click handler directly with this window
        /// as sender; any other value of searchUsedPreviously does nothing.
        /// </summary>
        private void FTDRunSearchUsedBefore()
        {
            if (searchUsedPreviously == "third")
            {
                FTDSearchRbtns_Click(this, new RoutedEventArgs());
            }
            else if (searchUsedPreviously == "main")
            {
                FTDMainSearchRbtns_Click(this, new RoutedEventArgs());
            }
        }

        public static string ToAlphaNumericOnly(string input)
        {
            // Everything outside ASCII letters and digits is removed, including spaces, accented
            // letters and punctuation; "Microsoft Edge (Beta)" becomes "MicrosoftEdgeBeta".
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
            return rgx.Replace(input, "");
        }

        /// <summary>
        /// Joins the first two space-separated words without a space, strips non-alphanumerics and
        /// lowercases; "Google Chrome Beta" gives "googlechrome", a single word is kept whole, and
        /// null gives "".
        /// </summary>
        public static string ReturnFirstTwoWordsNoSpaceLower(string s)
        {
            string returnString = "";

            if (s == null)
            {
                returnString = "";
            }
            else
            {
                int index = s.IndexOf(' ');

                // A space at position 0 counts as no split, so " Chrome" is kept whole here and
                // only stripped afterwards.
                if (index > 0)
                {
                    string rpart = s.Substring(index + 1);

                    int index2 = rpart.IndexOf(' ');

                    // index2 of 0 means two spaces in a row; the whole remainder is then appended,
                    // so "A  B" becomes "A B" here and "ab" after stripping and lowercasing.
                    if (index2 > 0)
                    {
                        returnString = s.Substring(0, index) + rpart.Substring(0, index2);
                    }
                    else
                    {
                        returnString = s.Substring(0, index) + rpart;
                    }
                }
                else
                {
                    returnString = s;
                }
            }

            // Stripping runs after the words are joined, so punctuation next to either word is
            // dropped as well.
            returnString = ToAlphaNumericOnly(returnString);

            return returnString.ToLower();
        }

        /// <summary>
        /// The Read/Edit windows keep one "name;text;" record a line. A file's last record then
        /// ends in "\n" too, as the cuts around a record expect.
        /// </summary>
        public static string ReadAllTextEndingInNewLine(string fileName)
        {
            string text = System.IO.File.ReadAllText(fileName);
            // An empty file comes back as "\n", a single empty line.
            return text.EndsWith('\n') ? text : text + "\n";
        }

        /// <summary>
        /// Returns where the record "name;text;" starts, at the start of a line, or -1. A name
        /// that stands inside another record's name or text is passed over.
        /// </summary>
        public static int IndexOfRecord(string text, string name)
        {
            // Ordinal comparison, so names match case-sensitively and culture rules play no part.
            if (text.StartsWith(name + ";", StringComparison.Ordinal))
            {
                return 0;
            }
            // Searching for "\n" plus name plus ";" keeps a record start from matching inside
            // other text; in "ab;1;\nb;2;\n" the name "b" gives 6, where a plain search for "b;"
            // would hit 1.
            int index = text.IndexOf("\n" + name + ";", StringComparison.Ordinal);
            return index == -1 ? -1 : index + 1;
        }

        /// <summary>
        /// Same split as ReturnFirstTwoWordsNoSpaceLower but joins the two words with one space and
        /// keeps case and punctuation; "Google Chrome Beta" gives "Google Chrome", and null gives
        /// "".
        /// </summary>
        public string ReturnFirstTwoWordsWithSpaceAndCaps(string s)
        {
            string returnString = "";

            if (s == null)
            {
                returnString = "";
            }
            else
            {
                int index = s.IndexOf(' ');

                if (index > 0)
                {
                    string rpart = s.Substring(index + 1);

                    int index2 = rpart.IndexOf(' ');

                    // With two spaces in a row index2 is 0, so the whole remainder is kept and "A
                    // B" comes back unchanged.
                    if (index2 > 0)
                    {
                        returnString = s.Substring(0, index) + " " + rpart.Substring(0, index2);
                    }
                    else
                    {
                        returnString = s.Substring(0, index) + " " + rpart;
                    }
                }
                else
                {
                    returnString = s;
                }
            }

            return returnString;
        }

        /// <summary>
        /// Cuts the block that starts at the marker functionNameString and runs up to, but not
        /// including, the next "&lt;#" in stringEZD. Besides returning the block it locks the input
        /// box read-only and stores the marker and block in globals that the run button reads. An
        /// empty stringEZD returns "" and leaves the box and globals as they were.
        /// </summary>
        public string EZDFindFunctionReturnScript(string functionNameString)
        {
            string returnScript = "";

            if (stringEZD != "")
            {
                // The search for the next "<#" starts one character past the marker's start, so
                // the marker's own "<#" is skipped; with "<#a#>\nX\n<#b#>" and "<#a#>" the result
                // is "<#a#>\nX\n". The marker must be present and followed by another "<#", or
                // Substring gets a negative argument and throws.
                returnScript = stringEZD.Substring(stringEZD.IndexOf(functionNameString), stringEZD.IndexOf("<#", stringEZD.IndexOf(functionNameString) + 1) - stringEZD.IndexOf(functionNameString));
                ezdTboxInput.IsReadOnly = true;
                globalEZDFunctionNameString = functionNameString;
                globalEZDScriptHolder = returnScript;
            }

            return returnScript;
        }

        /// <summary>
        /// Builds the readable summary shown in normal mode: the function title, then one numbered
        /// line per Write-Output message with the number of command lines that follow it before the
        /// next message.
        /// </summary>
        public string EZDSummarizeScript(string functionHolder)
        {
            string functionName = "";
            List<string> listScript = new List<string>();
            List<string> listToChange = new List<string>();
            List<string> listNumChanges = new List<string>();
            string stringNumChanges = "";

            // Each line containing any of these words anywhere counts as one change; the test is a
            // case-sensitive substring match.
            List<string> listActionCheck = new List<string>() { "Set", "Disable", "New", "Remove", "Enable", "Checkpoint", "Stop", "Start", "bcdedit", "Add", "cmd", "Add-AppxPackage" };

            // Splitting on "\n" alone leaves any "\r" at the end of each line, which the Contains
            // tests below do not mind.
            listScript = functionHolder.Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

            for (int i = 0; i < listScript.Count; i++)
            {
                string listOrToChanged = "";

                string item = listScript[i];

                // Branch order matters: a "Running" line is taken as the title even if it also
                // holds Write-Output, and the title is the text between its first two double
                // quotes.
                if (item.Contains("Running"))
                {
                    functionName = item.Substring(item.IndexOf(@"""") + 1, item.IndexOf(@"""", item.IndexOf(@"""") + 1) - item.IndexOf(@"""") - 1);                   
                }
                else if (item.Contains("Write-Output") & !item.Contains("Operation") & !item.Contains("Running"))
                {
                    // The message between the first two quotes is stored with a leading "+" and
                    // also appended to stringNumChanges, where that "+" later serves as the
                    // separator for the counts.
                    listOrToChanged = item.Substring(item.IndexOf(@"""") + 1, item.IndexOf(@"""", item.IndexOf(@"""") + 1) - item.IndexOf(@"""") - 1);
                    listOrToChanged = "+" + listOrToChanged;
                    listToChange.Add(listOrToChanged);
                    stringNumChanges = stringNumChanges + listOrToChanged;
                }
                else if (item.Contains("Operation Complete"))
                {
                    
                }
                else if (listActionCheck.Any(item.Contains))
                {
                    // Each action line adds a "1" after the latest message, so stringNumChanges
                    // reads like "+Disabling A11+Disabling B1".
                    stringNumChanges = stringNumChanges + "1";
                }
            }

            // Splitting on "+" gives one leading piece for anything before the first message and
            // then one piece per message; "+Disabling A11+Disabling B1" gives "", "Disabling A11"
            // and "Disabling B1".
            listNumChanges = stringNumChanges.Split(new string[] { "+" }, StringSplitOptions.None).ToList();

            List<string> listNumChangesModified = new List<string>();

            foreach (string numChangesStr in listNumChanges)
            {
                if (numChangesStr.Contains('1'))
                {
                    // The number of '1' characters is the count of pieces from Split('1') minus
                    // one, so "Disabling A11" gives 2 and "Disabling B1" gives 1, and the example
                    // becomes "0", "2", "1".
                    listNumChangesModified.Add((numChangesStr.Split('1').Length - 1).ToString());
                }
                else
                {
                    listNumChangesModified.Add("0");
                }
            }

            listNumChanges = listNumChangesModified;


            int countChanges = 0;
            // The total is the number of messages, which is the denominator of every "(n/total)"
            // prefix.
            int totalChanges = listToChange.Count;

            string returnOutput = sezdsummaryofscriptmessage + "\n";
            returnOutput = returnOutput + "-------------------------------------------------------------------------------------" + "\n";
            returnOutput = returnOutput + functionName + "\n";

            for (int i = 0; i < listToChange.Count; i++)
            {
                if (!listToChange[i].Contains("Running"))
                {
                    countChanges = countChanges + 1;
                    returnOutput = returnOutput + "(" + countChanges.ToString() + "/" + totalChanges.ToString() + ") ";
                    // listNumChanges holds the extra leading piece, so the count for message i
                    // sits at i+1; the example prints "(1/2) +Disabling A (Number of Changes: 2)".
                    returnOutput = returnOutput + listToChange[i] + " (Number of Changes: " + listNumChanges[i+1] + ")" + "\n";
                }
                else
                {
                    returnOutput = returnOutput + listToChange[i] + "\n";
                }
            }

            return returnOutput;
        }

        /// <summary>
        /// Refreshes the language strings first, then writes the status bar; the essential tweaks
        /// marker gets a long-wait message in white on dark red, any other marker the normal
        /// message in the current theme colours.
        /// </summary>
        public void EZDStatusBarMessage(string functionString)
        {
            UserSelectedOSAndChangeUILang();
            if (functionString == "<#essentialtweaks#>")
            {
                OutputStatusBarMessage(functionString, "sezdbtnpressedlongwaitmessage");
                this.tbkStatus.Foreground = System.Windows.Media.Brushes.White;
                this.tbkStatus.Background = System.Windows.Media.Brushes.DarkRed;
            }
            else
            {
                OutputStatusBarMessage(functionString, "sezdbtnpressedmessage");
                StatusBarChangeColourUsingCurrentThemeSetting();
            }
        }

        /// <summary>
        /// Wraps the button name into a "&lt;#name#&gt;" marker, looks up its block and fills the
        /// input box by mode: the summary in "normal", the raw script in "edit", and nothing for
        /// any other mode.
        /// </summary>
        private void EZDFillTextboxInputAndStatusBarMessage(string functionString)
        {
            functionString = "<#" + functionString + "#>";

            string returnScript = EZDFindFunctionReturnScript(functionString);
            globalEZDScriptHolder = returnScript;

            ezdTboxInput.Clear();

            if (modeProgramState == "normal")
            {
                ezdTboxInput.Text = EZDSummarizeScript(returnScript);
                // The summary text is also kept in a global so it can be shown again without
                // rebuilding it.
                globalEZDSummarizedScriptHolder = ezdTboxInput.Text;
            }
            else if (modeProgramState == "edit")
            {
                ezdTboxInput.Text = returnScript;
            }

            EZDStatusBarMessage(functionString);
        }

        private void EZDButtons_Click(object sender, RoutedEventArgs e)
        {
            Button clickedButton = (Button)sender;
            // The clicked button's Name is the function name, so each essentials button must be
            // named after its marker text without the "<#" and "#>".
            string functionString = clickedButton.Name;

            EZDFillTextboxInputAndStatusBarMessage(functionString);
        }

        private void EZDClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ezdTboxInput.Clear();
                eztbOutput.Clear();
            }
            catch (Exception execp)
            {
                eztbOutput.Text = eztbOutput.Text + "\r\n" + serrorscriptmessage + execp.Message + "\r\n";
            }
        }

        /// <summary>
        /// Runs the block held in globalEZDScriptHolder, only when the chosen Windows version
        /// matches the installed one. It splits the block into message groups, prints the header
        /// text, runs each group in its own runspace behind a "(n/total)" prefix, and ends with the
        /// footer text; any exception appends the error text to the output box.
        /// </summary>
        private void EZDRunScript_Click(object sender, RoutedEventArgs e)
        {
            if (SameUserSelectedAndInstalledWindowsVersionGo())
            {
                #region Modified Try Catch

                try
                {
                    eztbOutput.Clear();

                    // This fills listStringEZDHeaderFooterScript and
                    // dictStringListStringEZDScript, which must be empty here for a fresh run; the
                    // finally block below leaves them empty.
                    EZDCreateDictScriptToRun(globalEZDScriptHolder);

                    int functionCount = dictStringListStringEZDScript.Count;
                    int functionCountCurrent = 0;
                    string headerFunction = "";

                    // The header comes from the first line collected as header or footer, and only
                    // the text between its first and last double quote is printed; an empty list
                    // makes the [0] access throw, which the catch below reports.
                    eztbOutput.Text += listStringEZDHeaderFooterScript[0].Substring(listStringEZDHeaderFooterScript[0].IndexOf(@"""") + 1,
                              listStringEZDHeaderFooterScript[0].LastIndexOf(@"""") - listStringEZDHeaderFooterScript[0].IndexOf(@"""") - 1);
                    eztbOutput.Text += "\n";

                    foreach (KeyValuePair<string, List<string>> keyValuePair in dictStringListStringEZDScript)
                    {
                        headerFunction = "";
                        // A group's script is its Write-Output line followed by its command lines,
                        // joined as they are with no separator added.
                        headerFunction += keyValuePair.Key;

                        foreach (string stringInValue in keyValuePair.Value)
                        {
                            headerFunction += stringInValue;
                        }

                        // Counted before printing, so the prefix runs from 1 to the number of
                        // groups.
                        functionCountCurrent++;

                        eztbOutput.Text = eztbOutput.Text + "(" + functionCountCurrent.ToString() + "/" + functionCount.ToString() + ") ";

                        string stringOut = EZDRunScript(headerFunction);

                        // EZDRunScript ends its text with a line break from AppendLine; cutting at
                        // one before the last "\n" drops that break and the character just before
                        // it, which on Windows is its "\r".
                        eztbOutput.Text += stringOut.Substring(0, stringOut.LastIndexOf("\n")-1);
                    }                 

                    // The footer comes from the last line collected by EZDCreateDictScriptToRun,
                    // trimmed to the text between its first and last quote like the header.
                    string footerFunction = listStringEZDHeaderFooterScript[listStringEZDHeaderFooterScript.Count - 1].Substring(listStringEZDHeaderFooterScript[listStringEZDHeaderFooterScript.Count - 1].IndexOf(@"""") + 1,
                              listStringEZDHeaderFooterScript[listStringEZDHeaderFooterScript.Count - 1].LastIndexOf(@"""") - listStringEZDHeaderFooterScript[listStringEZDHeaderFooterScript.Count - 1].IndexOf(@"""") - 1);
                    eztbOutput.Text += footerFunction;
                }
                catch (Exception execp)
                {
                    eztbOutput.Text = eztbOutput.Text + "\r\n" + serrorscriptmessage + "\r\n" + execp.Message;
                }
                finally
                {
                    // EZDCreateDictScriptToRun appends to both collections and skips keys already
                    // present, so they are reset after every run, a failed one too, to keep the
                    // next run from reusing old groups.
                    listStringEZDHeaderFooterScript = new List<string>();
                    dictStringListStringEZDScript = new Dictionary<string, List<string>>();
                }

                #endregion // Modified Try Catch
            }
            else
            {
                // Substring(1) drops the first character of the OS text before it is shown.
                ModernWpf.MessageBox.Show(swinosdoesnotmatchmessage + "\n" + OutputCurrentAndSelectedOS().Substring(1));
            }
        }

        /// <summary>
        /// Sorts a block's lines into header/footer lines and message groups. Marker lines are
        /// skipped, "Running" and "Operation Complete" lines go to listStringEZDHeaderFooterScript,
        /// and each other line is flagged '0' for a message or '1' for a command in boolString,
        /// with listItem holding the lines at the same positions. The second loop turns the flags
        /// into dictionary entries keyed by the message line.
        /// </summary>
        public void EZDCreateDictScriptToRun(string functionHolder)
        {
            List<string> listScript = new List<string>();
            string boolString = "";

            listScript = functionHolder.Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

            List<string> listItem = new List<string>();

            for (int i = 0; i < listScript.Count; i++)
            {

                string item = listScript[i];

                // Any line with "<#" is dropped, which removes the marker line that the block
                // lookup leaves at the top.
                if (item.Contains("<#"))
                {
                    continue;
                }
                else if (item.Contains("Write-Output \"Running"))
                {
                    listStringEZDHeaderFooterScript.Add(item);
                    continue;
                }
                else if (item.Contains("Write-Output") & !item.Contains("Operation"))
                {
                    // The flag and the line are added together, so boolString[i] always describes
                    // listItem[i].
                    boolString = boolString + "0";
                    listItem.Add(item);
                    continue;
                }
                else if (item.Contains("Operation Complete"))
                {
                    listStringEZDHeaderFooterScript.Add(item);
                    continue;
                }
                else if (item != Environment.NewLine)
                {
                    boolString = boolString + "1";
                    listItem.Add(item);
                }
            }

            List<string> listToAdd = new List<string>();
            string stringToAdd = "";

            // One pass over the flags; the index is shared with listItem.
            for (int i = 0; i < boolString.Length; i++)
            {
                var item = boolString[i];
                // On a '0' the message line becomes the current key and a new list is started,
                // except for the very first key, which keeps the list created before the loop.
                if (item == '0')
                {
                    stringToAdd = listItem[i];
                    if (dictStringListStringEZDScript.Count > 0)
                    {
                        listToAdd = new List<string>();
                    }
                }
                else
                {
                    // A '1' goes into the current list, which the dictionary already holds by
                    // reference, so lines added after the key was stored still show up under it.
                    listToAdd.Add(listItem[i]);
                }

                // The add check runs on every flag, but a key enters only once. Tracing "0 1 1 0
                // 1": A is stored with the first list, the two commands join it, then B gets a new
                // list holding the last command. Command lines before the first message end up
                // under the key "". A repeated message line keeps its first group; lines after the
                // later copy go into a list that is never stored.
                if (dictStringListStringEZDScript.Count == 0)
                {
                    dictStringListStringEZDScript.Add(stringToAdd, listToAdd);
                }
                else
                {
                    if (!dictStringListStringEZDScript.ContainsKey(stringToAdd))
                    {
                        dictStringListStringEZDScript.Add(stringToAdd, listToAdd);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a new runspace for each call and runs the script with Out-String appended, so all
        /// output arrives as formatted text. Each returned object's text is joined with a line
        /// break, and the using declaration disposes the runspace when the method returns.
        /// Exceptions from Invoke reach the caller, and each calling button handler shown here
        /// catches them.
        /// </summary>
        public string EZDRunScript(string scriptText)
        {
            using Runspace runspace = RunspaceFactory.CreateRunspace();
            runspace.Open();
            Pipeline pipeline = runspace.CreatePipeline();
            pipeline.Commands.AddScript(scriptText);

            // Add Out-String to get output as string
            pipeline.Commands.Add("Out-String");

            Collection<PSObject> output = pipeline.Invoke();
            runspace.Close();

            StringBuilder stringBuilder = new StringBuilder();

            foreach (PSObject outputObject in output)
            {
                // Out-String output is already text, so ToString returns it as it stands.
                stringBuilder.AppendLine(outputObject.ToString());
            }

            return stringBuilder.ToString();
        }

        #region Edit and Read Mode

        public void EZDReadButton(object sender, RoutedEventArgs e)
        {
            // Read mode only locks the box; its text stays as it is.
            ezdTboxInput.IsReadOnly = true;
            OutputStatusBarMessage("", "sezdreadmodemessage");
        }

        public void EZDEditButton(object sender, RoutedEventArgs e)
        {
            // Edit mode unlocks the box so the shown script text can be changed.
            ezdTboxInput.IsReadOnly = false;
            OutputStatusBarMessage("", "sezdeditmodemessage");
        }

        #endregion // Edit and Read Mode

        #endregion // Essentials Debloat Functions

        #region Advanced Debloat Functions

        /// <summary>
        /// Builds the script from the ticked boxes and shows it in a modal ADDSeeScript window; an
        /// empty or null script only shows a message.
        /// </summary>
        public void ADDSeeScript_Click(object sender, RoutedEventArgs e)
        {
            string stringInputScript = ADDReturnCreatedScriptFromSelections();
            // The string == operator accepts null, so both sides of the non-short-circuit | can be
            // evaluated.
            if (stringInputScript == "" | stringInputScript == null)
            {
                ModernWpf.MessageBox.Show(saddchosenothingmessage);
            }
            else
            {
                ADDSeeScript ADDSeeScript = new ADDSeeScript(stringInputScript)
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                ADDSeeScript.ShowDialog();
            }
        }

        /// <summary>
        /// Looks up the "&lt;#undoessentialtweaks#&gt;" block in stringADD and, after a Yes on the
        /// warning box, runs it in one runspace and shows the output in a modal ADDRunOutput
        /// window; No does nothing.
        /// </summary>
        public void ADDUndoAll_Click(object sender, RoutedEventArgs e)
        {
            string stringOutput = "";
            string functionString = "<#undoessentialtweaks#>";
            string functionScript = ADDFindFunctionReturnScript(functionString);

            try
            {
                if (ModernWpf.MessageBox.Show(saddundoallmessageboxmessage, saddundoallmessageboxcaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    stringOutput = EZDRunScript(functionScript);
                    ADDRunOutput ADDOutputWindow = new ADDRunOutput(stringOutput)
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    ADDOutputWindow.ShowDialog();
                }
                else
                {

                }

            }
            catch (Exception execp)
            {
                // On an exception the error text is appended to whatever output there is and shown
                // in a message box.
                stringOutput = stringOutput + "\r\n" + serrorscriptmessage + execp.Message + "\r\n";
                ModernWpf.MessageBox.Show(stringOutput);
            }
        }

        /// <summary>
        /// Same marker slicing as EZDFindFunctionReturnScript but over stringADD, with no change to
        /// the input box or globals; an empty stringADD returns "".
        /// </summary>
        public string ADDFindFunctionReturnScript(string functionNameInput)
        {
            string returnScript = "";

            if (stringADD != "")
            {
                returnScript = stringADD.Substring(stringADD.IndexOf(functionNameInput), stringADD.IndexOf("<#", stringADD.IndexOf(functionNameInput) + 1) - stringADD.IndexOf(functionNameInput));
            }

            return returnScript;
        }

        /// <summary>
        /// Like the essentials run it is gated on matching Windows versions, but the whole
        /// generated script runs as one block in a single runspace after a Yes confirmation, and
        /// its output goes to a modal ADDRunOutput window instead of the output box.
        /// </summary>
        public void ADDRunScript_Click(object sender, RoutedEventArgs e)
        {
            if (SameUserSelectedAndInstalledWindowsVersionGo())
            {
                string stringOutput = "";
                string scriptOutput = "";

                #region Modified Try Catch

                try
                {
                    scriptOutput = ADDReturnCreatedScriptFromSelections();

                    // Nothing ticked gives an empty script, which only shows a message and never
                    // reaches the confirmation box.
                    if (scriptOutput == "" | scriptOutput == null)
                    {
                        ModernWpf.MessageBox.Show(saddchosenothingmessage);
                    }
                    else
                    {
                        if (ModernWpf.MessageBox.Show(saddrunscriptmessageboxmessage, saddrunscriptmessageboxcaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            stringOutput = EZDRunScript(scriptOutput);
                            ADDRunOutput ADDOutputWindow = new ADDRunOutput(stringOutput)
                            {
                                WindowStartupLocation = WindowStartupLocation.CenterScreen
                            };
                            ADDOutputWindow.ShowDialog();
                        }
                        else
                        {

                        }                       
                    }
                }
                catch (Exception execp)
                {
                    stringOutput = stringOutput + "\r\n" + serrorscriptmessage + execp.Message + "\r\n";
                    ModernWpf.MessageBox.Show(stringOutput);
                }

                #endregion // Modified Try Catch
            }
            else
            {
                ModernWpf.MessageBox.Show(swinosdoesnotmatchmessage + "\n" + OutputCurrentAndSelectedOS().Substring(1));
            }
        }

        /// <summary>
        /// Loads a preset file into stringADDPreset; a missing file leaves stringADDPreset empty
        /// and shows a message with the file name.
        /// </summary>
        public void ADDOpenPresetFileToString(string presetFile)
        {
            if (CheckFileExists(presetFile))
            {
                stringADDPreset = System.IO.File.ReadAllText(presetFile);
            }
            else
            {
                stringADDPreset = "";
                string stringShowGUI = presetFile + " " + sfiledoesnotexistmessage;
                ModernWpf.MessageBox.Show(stringShowGUI);
            }
        }

        /// <summary>
        /// Rebuilds listStringADDCboxChecked from scratch with the DataContext text of each ticked
        /// box in dictCboxStringADDScript, in the dictionary's key order; each ticked box needs a
        /// non-null DataContext.
        /// </summary>
        public void ADDGetCboxesCheckedToList()
        {
            listStringADDCboxChecked = new List<string>();

            foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
            {
                if (addCheckBox.IsChecked == true)
                {
                    listStringADDCboxChecked.Add(addCheckBox.DataContext.ToString());
                }
            }
        }

        /// <summary>
        /// Ticks each box whose trimmed DataContext equals a trimmed entry in
        /// listStringADDCboxChecked; boxes not listed are left as they are, so it only adds ticks.
        /// It reads the list that ADDGetCboxesCheckedToList fills, so that must run first.
        /// </summary>
        public void ADDCheckCboxesUsingList()
        {
            foreach (string stringCheckedFromList in listStringADDCboxChecked)
            {
                foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
                {
                    if (addCheckBox.DataContext.ToString().Trim() == stringCheckedFromList.Trim())
                    {
                        addCheckBox.IsChecked = true;
                    }
                }
            }
        }

        public void ADDPresetStringToList()
        {            
            // Splitting only on '\n' leaves any "\r" at the line ends; the Trim in the preset
            // comparisons removes it.
            listStringADDPreset = stringADDPreset.Split(new char[] { '\n' }).ToList();

        }

        /// <summary>
        /// Clears all ticks first so that only the preset's lines end up ticked, then ticks each
        /// box whose trimmed DataContext equals a trimmed preset line; lines with no matching box
        /// are ignored. The other three preset handlers differ only in the file they load.
        /// </summary>
        public void ADDDesktopPreset_Click(object sender, RoutedEventArgs e)
        {
            ADDUncheckCboxes();
            ADDOpenPresetFileToString(fileNameADDDesktopPresetTxt);          

            ADDPresetStringToList();

            foreach (string stringItemInList in listStringADDPreset)
            {
                foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
                {
                    if (addCheckBox.DataContext.ToString().Trim() == stringItemInList.Trim())
                    {
                        addCheckBox.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the desktop preset, reading the laptop preset file.
        /// </summary>
        public void ADDLaptopPreset_Click(object sender, RoutedEventArgs e)
        {
            ADDUncheckCboxes();
            ADDOpenPresetFileToString(fileNameADDLaptopPresetTxt);

            ADDPresetStringToList();

            foreach (string stringItemInList in listStringADDPreset)
            {
                foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
                {
                    if (addCheckBox.DataContext.ToString().Trim() == stringItemInList.Trim())
                    {
                        addCheckBox.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the desktop preset, reading the minimal preset file.
        /// </summary>
        public void ADDMinimalPreset_Click(object sender, RoutedEventArgs e)
        {
            ADDUncheckCboxes();
            ADDOpenPresetFileToString(fileNameADDMinimalPresetTxt);

            ADDPresetStringToList();

            foreach (string stringItemInList in listStringADDPreset)
            {
                foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
                {
                    if (addCheckBox.DataContext.ToString().Trim() == stringItemInList.Trim())
                    {
                        addCheckBox.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the desktop preset, reading the VM preset file.
        /// </summary>
        public void ADDVMPreset_Click(object sender, RoutedEventArgs e)
        {
            ADDUncheckCboxes();
            ADDOpenPresetFileToString(fileNameADDVMPresetTxt);

            ADDPresetStringToList();

            foreach (string stringItemInList in listStringADDPreset)
            {
                foreach (CheckBox addCheckBox in dictCboxStringADDScript.Keys)
                {
                    if (addCheckBox.DataContext.ToString().Trim() == stringItemInList.Trim())
                    {
                        addCheckBox.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the "&lt;#essentialtweaks#&gt;" block from stringADD into scriptADD, the text
        /// ADDCreateDict splits; an empty stringADD sets scriptADD to "".
        /// </summary>
        public void ADDGetScript()
        {
            string functionString = "<#essentialtweaks#>";

            string returnScript = "";

            if (stringADD != "")
            {
                returnScript = stringADD.Substring(stringADD.IndexOf(functionString), stringADD.IndexOf("<#", stringADD.IndexOf(functionString) + 1) - stringADD.IndexOf(functionString));
            }

            scriptADD = returnScript;
        }

        /// <summary>
        /// Groups scriptADD into dictStringListStringADDScript the way EZDCreateDictScriptToRun
        /// does, keyed by each message line, but drops the marker, the "Running Essential
        /// Tweaks..." line and "Operation Complete" lines instead of keeping them. The dictionary
        /// is not cleared here, so keys from an earlier call stay and repeats of them are skipped.
        /// ADDGetScript must run first, since scriptADD is read.
        /// </summary>
        public void ADDCreateDict()
        {
            List<string> listScript = new List<string>();
            string boolString = "";

            listScript = scriptADD.Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

            List<string> listItem = new List<string>();

            for (int i = 0; i < listScript.Count; i++)
            {
                string item = listScript[i];

                // These lines must be dropped before the message branch, which would take a title
                // line holding Write-Output as a group key.
                if (item.Contains("<#essentialtweaks#>") | item.Contains("Running Essential Tweaks..."))
                {
                    continue;
                }
                else if (item.Contains("Write-Output") & !item.Contains("Operation"))
                {
                    boolString = boolString + "0";
                    listItem.Add(item);
                }
                else if (item.Contains("Operation Complete"))
                {
                    continue;
                }
                else if (item != Environment.NewLine)
                {
                    boolString = boolString + "1";
                    listItem.Add(item);
                }
            }

            string stringToAdd = "";
            List<string> listToAdd = new List<string>();

            for (int i = 0; i < boolString.Length; i++)
            {
                var item = boolString[i];
                if (item == '0')
                {
                    stringToAdd = listItem[i];
                    // As in the essentials version, the first key keeps the list made before the
                    // loop, and each later message starts a new list.
                    if (dictStringListStringADDScript.Count > 0)
                    {
                        listToAdd = new List<string>();
                    }                   
                }
                else
                {
                    // Command lines land in the list already stored under the current key, so they
                    // appear in the dictionary without a second Add.
                    listToAdd.Add(listItem[i]);
                }

                if (dictStringListStringADDScript.Count == 0)
                {
                    dictStringListStringADDScript.Add(stringToAdd, listToAdd);
                }
                else
                {
                    if (!dictStringListStringADDScript.ContainsKey(stringToAdd))
                    {
                        dictStringListStringADDScript.Add(stringToAdd, listToAdd);
                    }
                }
            }
        }

        #region Add to UI Functions

        /// <summary>
        /// The button's Tag holds the checkbox text set when the row was built; "LeaveAlone" and
        /// "None" open nothing, and any other name is stored in functionNameReadEdit and opens a
        /// modal ADDReadEdit window for that function and button.
        /// </summary>
        public void ADDReadEditWindow(object sender, EventArgs e)
        {
            Button clickedButton = sender as Button;
            functionNameReadEdit = clickedButton.Tag.ToString();
            if (functionNameReadEdit != "LeaveAlone" & functionNameReadEdit != "None")
            {
                ADDReadEdit ADDReadEditWindow = new ADDReadEdit(functionNameReadEdit, clickedButton)
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                ADDReadEditWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the button's Name instead of its Tag, matching the essentials buttons that are
        /// named after their markers.
        /// </summary>
        public void EZDReadEditWindow(object sender, EventArgs e)
        {
            Button clickedButton = sender as Button;
            functionNameReadEdit = clickedButton.Name;
            if (functionNameReadEdit != "LeaveAlone" & functionNameReadEdit != "None")
            {
                EZDReadEdit EZDReadEditWindow = new EZDReadEdit(functionNameReadEdit, clickedButton)
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                EZDReadEditWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Builds one horizontal row per checkbox in dictCboxStringADDScript, an "RE" button
        /// followed by the checkbox, and adds each row to addMainStackPanel in dictionary order;
        /// listChksADD is rebuilt with the checkboxes in the same order.
        /// </summary>
        private void ADDAddCboxWithReadEditButtonFromDictToTab()
        {
            listChksADD = new List<System.Windows.Controls.CheckBox>();

            foreach (KeyValuePair<CheckBox, string> boxAndScript in dictCboxStringADDScript)
            {
                StackPanel stackCheckPanel = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                // Content must be non-null; its text becomes the Tag that ADDReadEditWindow reads
                // as the function name, while Uid carries the checkbox Name.
                string stringFunctionName = boxAndScript.Key.Content.ToString();

                Button readEditButton = new Button
                {
                    Content = "RE",
                    FontSize = 9,
                    Width = 21,
                    Height = 21,
                    Uid = boxAndScript.Key.Name,
                    Tag = stringFunctionName
                };

                // Each RE button opens the Read/Edit window for its own row through its Tag.
                readEditButton.Click += ADDReadEditWindow;

                readEditButton.Margin = new Thickness
                {
                    Bottom = 0,
                    Left = 0,
                    Right = 3,
                    Top = 0
                };

                readEditButton.Padding = new Thickness
                {
                    Bottom = 0,
                    Left = 0,
                    Right = 0,
                    Top = 0
                };

                if (!stackCheckPanel.Children.Contains(readEditButton))
                {
                    stackCheckPanel.Children.Add(readEditButton);
                }

                if (!stackCheckPanel.Children.Contains(boxAndScript.Key))
                {
                    listChksADD.Add(boxAndScript.Key);
                    // A WPF element can have only one parent, so a checkbox already placed in a
                    // panel must be taken out of it before this method builds the rows again.
                    stackCheckPanel.Children.Add(boxAndScript.Key);
                }

                addMainStackPanel.Children.Add(stackCheckPanel);
            }
        }


        #endregion // Add to UI Functions

        #endregion // Advanced Debloat Functions
    }
}
