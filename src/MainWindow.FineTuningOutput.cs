/*
 * Turns the radio buttons checked in the twenty fine-tuning sections into a PowerShell script,
 * shows it in tboxOutput, and saves it to a .ps1 file or runs it. It also keeps the buttons'
 * tooltips, colours and checked state in step with the sections. The script is a $tweaks array of
 * quoted names, followed by the functions text and a closing prompt. Saving and running both read
 * tboxOutput, so any edits made in the box are what gets written. Checked selections survive a
 * rebuild of the buttons only if FTDOutputRbtnsToTempMemory runs before FTDClearAllRbtns and
 * FTDCheckAllRbtnsWithSelectList runs once the new buttons exist. Rbtn_Checked and Rbtn_Clicked
 * share a bool flag in each button's DataContext, so a click on a checked radio button unchecks
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Windows.Controls;
using System.Windows;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow
    {
        /// <summary>
        /// Builds the whole script in one string from top to bottom: the fixed tweaks, then one
        /// commented block per section in the same order as FTDAllSections, then the closing
        /// parenthesis, the functions and a prompt. Each section block comes from
        /// FTDOutputRbtnsFromTab on that section's buttons.
        /// </summary>
        public void FTDOutputPowerShell(object sender, RoutedEventArgs e)
        {
            // These three names always open the array, ahead of every section, whatever is
            // checked.
            var tweaksToCheckFirst = new List<string>
            {
                "RequireAdmin",
                "CreateRestorePoint",
                "InstallFTTProgs"
            };

            // functions file is opened later since the functions are appended at the end of the file
            string stringOutput = "";
            // A PowerShell array literal. Each element below is written on its own line as a tab,
            // the quoted name and a comma.
            stringOutput += "$tweaks = @(";
            stringOutput += Environment.NewLine;
            stringOutput += "\t";
            stringOutput += "# Require administrator privileges";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;

            foreach (var tweak in tweaksToCheckFirst)
            {
                // Example: RequireAdmin becomes a tab, "RequireAdmin", a comma and a line break.
                stringOutput += "\t";
                stringOutput += "\"";
                stringOutput += tweak;
                stringOutput += "\"";
                stringOutput += ',';
                stringOutput += Environment.NewLine;
            }

            stringOutput += Environment.NewLine;

            // Every section block has the same shape: a tab-indented # header, a blank line, the
            // section's text, and a line break after it. A new section needs a block of this
            // shape, in the same place as in the other section lists.
            stringOutput += "\t";
            stringOutput += "# Browsers 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            // The commas in this text take part in the last-comma search further down.
            stringOutput += FTDOutputRbtnsFromTab(browsersthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Communications 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(communicationsthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Development 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(developmentthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Document 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(documentthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Games 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(gamesthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Microsoft Tools 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(microsofttoolsthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Multimedia Tools 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(multimediatoolsthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Pro Tools 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(protoolsthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Utilities 3rd Party Programs";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(utilitiesthirdSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Windows Apps";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(windowsAppsSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Privacy & Telemetry";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(privacytelemetrySec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# UI & Personalization";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(uipersonSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# OneDrive";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(onedriveSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# System";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(systemSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Start menu";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(startmenuSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# UWP Apps";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(uwpappsSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Gaming";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(gamingSec.RadioButtons);
            stringOutput += Environment.NewLine;
            
            stringOutput += "\t";
            stringOutput += "# Defender & Security";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(defendersecuritySec.RadioButtons);
            stringOutput += Environment.NewLine;

            stringOutput += "\t";
            stringOutput += "# Context menu";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            stringOutput += FTDOutputRbtnsFromTab(contextmenuSec.RadioButtons);
            stringOutput += Environment.NewLine;

            stringOutput += "\t";
            stringOutput += "# Other";
            stringOutput += Environment.NewLine;
            stringOutput += Environment.NewLine;
            // The last block gets no line break of its own here; one is added after the trailing
            // comma has been removed.
            stringOutput += FTDOutputRbtnsFromTab(otherSec.RadioButtons);
            
            // Removes the single last comma in the whole text, so the final element ends without
            // one. Example: text ending in a tab, "X", a comma and a line break becomes a tab, "X"
            // and the line break, and then another line break and ")" follow. The three fixed
            // tweaks always contribute commas, so LastIndexOf finds one here.
            int lastIndexOf = stringOutput.LastIndexOf(',');
            var beforeLastComma = stringOutput.Substring(0, lastIndexOf);
            var afterLastComma = stringOutput.Substring(lastIndexOf + 1);
            stringOutput = beforeLastComma + afterLastComma;
            stringOutput += Environment.NewLine;
            stringOutput += ")";
            stringOutput += Environment.NewLine;

            // The functions text is appended only after the $tweaks array has been closed.
            FTDOpenFunctionsFile();
            stringOutput += stringFTDFunctions;
            stringOutput += Environment.NewLine;
            // Read-Host keeps the PowerShell window open until Enter is pressed, so the output can
            // be read when the script is run from FTDRunPowerShellBtn.
            stringOutput += "Read-Host -Prompt \"Press Enter to exit\"";

            // Replaces whatever the box held, including manual edits.
            tboxOutput.Text = stringOutput;
            OutputStatusBarMessage("", "sftdps1rbtnoutputmessage");
        }

        /// <summary>
        /// Save: with no remembered path it behaves like Save As. Once a path is stored, later
        /// saves overwrite that file without asking.
        /// </summary>
        private void FTDPS1SaveBtn(object sender, RoutedEventArgs e)
        {
            // An empty fileNamePS1 means no file has been chosen yet. A cancelled dialog writes
            // nothing and leaves it empty.
            if (fileNamePS1 == "")
            {
                var textToWrite = tboxOutput.Text;

                var saveFileDialog = new Microsoft.Win32.SaveFileDialog
                {
                    Filter = "PowerShell Scripts(*.ps1)|*.ps1"
                };

                if (saveFileDialog.ShowDialog() == true)
                {
                    // The chosen path is remembered for the next Save click.
                    fileNamePS1 = saveFileDialog.FileName;
                    System.IO.File.WriteAllText(saveFileDialog.FileName, textToWrite);
                    OutputStatusBarMessage(fileNamePS1, "sftdps1rbtnfilecreatemessage");
                }
            }
            else
            {
                var textToWrite = tboxOutput.Text;
                // WriteAllText replaces the file's content, or creates the file again if it no
                // longer exists.
                System.IO.File.WriteAllText(fileNamePS1, textToWrite);
                OutputStatusBarMessage(fileNamePS1, "sftdps1rbtnsavedchangesmessage");
            }
        }

        /// <summary>
        /// Always asks for a path. The chosen path replaces fileNamePS1, so later Save clicks write
        /// to the new file.
        /// </summary>
        private void FTDPS1SaveAsBtn(object sender, RoutedEventArgs e)
        {
            var textToWrite = tboxOutput.Text;

            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "PowerShell Scripts(*.ps1)|*.ps1"
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                fileNamePS1 = saveFileDialog.FileName;
                System.IO.File.WriteAllText(saveFileDialog.FileName, textToWrite);
                OutputStatusBarMessage(fileNamePS1, "sftdps1rbtnfilecreatemessage");
            }
        }

        /// <summary>
        /// Runs the current text of tboxOutput as a script, but only when the selected Windows
        /// version matches the installed one.
        /// </summary>
        private void FTDRunPowerShellBtn(object sender, RoutedEventArgs e)
        {
            if (SameUserSelectedAndInstalledWindowsVersionGo())
            {
                // This is a relative name, so the file is written in the process's current working
                // directory, overwriting the file from any earlier run.
                string powershellFileName = "runpsscript.ps1";
                var textToWrite = tboxOutput.Text;

                // Empty text, or text that still holds the <#browsersthird#> marker, is not run
                // and gets the empty-box message instead.
                if (textToWrite != "" & textToWrite.IndexOf("<#browsersthird#>") == -1)
                {
                    System.IO.File.WriteAllText(powershellFileName, textToWrite);

                    // using var disposes the Process when the block ends, after the script has
                    // exited.
                    using var runScript = new System.Diagnostics.Process();
                    runScript.StartInfo.FileName = "C:\\Windows\\system32\\WindowsPowerShell\\v1.0\\powershell.exe";
                    // The ./ prefix makes PowerShell look for the file in its working directory.
                    // No WorkingDirectory is set, so that is the directory this process is using.
                    runScript.StartInfo.Arguments = @"-executionpolicy unrestricted ./" + powershellFileName;
               
                    runScript.Start();
                    // Blocks the calling thread, here the UI thread, until PowerShell exits. For
                    // generated scripts that is when Enter is pressed at the final Read-Host.
                    runScript.WaitForExit();
                }
                else
                {
                    ModernWpf.MessageBox.Show(sftdemptytboxmessage);
                }
            }
            else
            {
                // Substring(1) drops the leading line break of OutputCurrentAndSelectedOS, because
                // one is already added here. The message then lists the installed version and then
                // the selected one.
                ModernWpf.MessageBox.Show(swinosdoesnotmatchmessage + "\n" + OutputCurrentAndSelectedOS().Substring(1));
            }
        }

        /// <summary>
        /// Calls MakeToolTipsList on all twenty sections, in the order of FTDAllSections.
        /// </summary>
        public void FTDMakeRbtnsToolTipsList()
        {
            browsersthirdSec.MakeToolTipsList();
            communicationsthirdSec.MakeToolTipsList();
            developmentthirdSec.MakeToolTipsList();
            documentthirdSec.MakeToolTipsList();
            gamesthirdSec.MakeToolTipsList();
            microsofttoolsthirdSec.MakeToolTipsList();
            multimediatoolsthirdSec.MakeToolTipsList();
            protoolsthirdSec.MakeToolTipsList();
            utilitiesthirdSec.MakeToolTipsList();

            windowsAppsSec.MakeToolTipsList();
            privacytelemetrySec.MakeToolTipsList();
            uipersonSec.MakeToolTipsList();
            onedriveSec.MakeToolTipsList();
            systemSec.MakeToolTipsList();
            startmenuSec.MakeToolTipsList();
            uwpappsSec.MakeToolTipsList();
            gamingSec.MakeToolTipsList();
            defendersecuritySec.MakeToolTipsList();
            contextmenuSec.MakeToolTipsList();
            otherSec.MakeToolTipsList();
        }

        /// <summary>
        /// Calls ListToDict on all twenty sections, in the order of FTDAllSections.
        /// </summary>
        public void FTDMakeRbtnsToolTipsDict()
        {
            browsersthirdSec.ListToDict();
            communicationsthirdSec.ListToDict();
            developmentthirdSec.ListToDict();
            documentthirdSec.ListToDict();
            gamesthirdSec.ListToDict();
            microsofttoolsthirdSec.ListToDict();
            multimediatoolsthirdSec.ListToDict();
            protoolsthirdSec.ListToDict();
            utilitiesthirdSec.ListToDict();

            windowsAppsSec.ListToDict();
            privacytelemetrySec.ListToDict();
            uipersonSec.ListToDict();
            onedriveSec.ListToDict();
            systemSec.ListToDict();
            startmenuSec.ListToDict();
            uwpappsSec.ListToDict();
            gamingSec.ListToDict();
            defendersecuritySec.ListToDict();
            contextmenuSec.ListToDict();
            otherSec.ListToDict();
        }

        /// <summary>
        /// Tooltips are reset to an empty string on the radio buttons of every section.
        /// </summary>
        public void FTDClearToolTipsToAllRbtns()
        {
            // Third-party sections and the others are gathered in two lists and walked together;
            // the split does not change the result.
            var lstRbtsThird = new List<List<RadioButton>>();
            lstRbtsThird.Add(browsersthirdSec.RadioButtons);
            lstRbtsThird.Add(communicationsthirdSec.RadioButtons);
            lstRbtsThird.Add(developmentthirdSec.RadioButtons);
            lstRbtsThird.Add(documentthirdSec.RadioButtons);
            lstRbtsThird.Add(gamesthirdSec.RadioButtons);
            lstRbtsThird.Add(microsofttoolsthirdSec.RadioButtons);
            lstRbtsThird.Add(multimediatoolsthirdSec.RadioButtons);
            lstRbtsThird.Add(protoolsthirdSec.RadioButtons);
            lstRbtsThird.Add(utilitiesthirdSec.RadioButtons);


            var lstRbts = new List<List<RadioButton>>();
            lstRbts.Add(windowsAppsSec.RadioButtons);
            lstRbts.Add(privacytelemetrySec.RadioButtons);
            lstRbts.Add(uipersonSec.RadioButtons);
            lstRbts.Add(onedriveSec.RadioButtons);
            lstRbts.Add(systemSec.RadioButtons);
            lstRbts.Add(startmenuSec.RadioButtons);
            lstRbts.Add(uwpappsSec.RadioButtons);
            lstRbts.Add(gamingSec.RadioButtons);
            lstRbts.Add(defendersecuritySec.RadioButtons);
            lstRbts.Add(contextmenuSec.RadioButtons);
            lstRbts.Add(otherSec.RadioButtons);

            foreach (var lstOfRbts in lstRbtsThird.Concat(lstRbts))
            {
                foreach (var rbt in lstOfRbts)
                {
                    rbt.ToolTip = "";
                }
            }
        }

        /// <summary>
        /// Gives every radio button in all twenty sections a fresh ToolTip, taken from that
        /// section's DictToolTips.
        /// </summary>
        public void FTDAddToolTipsToAllRbtns()
        {
            FTDAddToolTipsToRbtns(browsersthirdSec.RadioButtons, browsersthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(communicationsthirdSec.RadioButtons, communicationsthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(developmentthirdSec.RadioButtons, developmentthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(documentthirdSec.RadioButtons, documentthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(gamesthirdSec.RadioButtons, gamesthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(microsofttoolsthirdSec.RadioButtons, microsofttoolsthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(multimediatoolsthirdSec.RadioButtons, multimediatoolsthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(protoolsthirdSec.RadioButtons, protoolsthirdSec.DictToolTips);
            FTDAddToolTipsToRbtns(utilitiesthirdSec.RadioButtons, utilitiesthirdSec.DictToolTips);

            FTDAddToolTipsToRbtns(windowsAppsSec.RadioButtons, windowsAppsSec.DictToolTips);
            FTDAddToolTipsToRbtns(privacytelemetrySec.RadioButtons, privacytelemetrySec.DictToolTips);
            FTDAddToolTipsToRbtns(uipersonSec.RadioButtons, uipersonSec.DictToolTips);
            FTDAddToolTipsToRbtns(onedriveSec.RadioButtons, onedriveSec.DictToolTips);
            FTDAddToolTipsToRbtns(systemSec.RadioButtons, systemSec.DictToolTips);
            FTDAddToolTipsToRbtns(startmenuSec.RadioButtons, startmenuSec.DictToolTips);
            FTDAddToolTipsToRbtns(uwpappsSec.RadioButtons, uwpappsSec.DictToolTips);
            FTDAddToolTipsToRbtns(gamingSec.RadioButtons, gamingSec.DictToolTips);
            FTDAddToolTipsToRbtns(defendersecuritySec.RadioButtons, defendersecuritySec.DictToolTips);
            FTDAddToolTipsToRbtns(contextmenuSec.RadioButtons, contextmenuSec.DictToolTips);
            FTDAddToolTipsToRbtns(otherSec.RadioButtons, otherSec.DictToolTips);
        }

        /// <summary>
        /// The lookup key is the button's Name. Example: a button named X whose entry is "Y" shows
        /// "X: Y", and a button with no entry shows just X. Every button gets a new ToolTip object,
        /// which replaces any earlier one.
        /// </summary>
        public void FTDAddToolTipsToRbtns(List<RadioButton> listRbtns, Dictionary<string, string> dictToolTips)
        {
            foreach (var rbt in listRbtns)
            {
                if (dictToolTips.ContainsKey(rbt.Name))
                {
                    var toolTip = new ToolTip
                    {
                        Content = rbt.Name + ": " + dictToolTips[rbt.Name]
                    };

                    rbt.ToolTip = "";
                    rbt.ToolTip = toolTip;
                }
                else
                {
                    var toolTip = new ToolTip
                    {
                        Content = rbt.Name
                    };

                    rbt.ToolTip = "";
                    rbt.ToolTip = toolTip;
                }
            }
        }

        /// <summary>
        /// File.Exists returns false for a missing file and for a null, empty or invalid path.
        /// </summary>
        public bool CheckFileExists(string strFileName)
        {
            return System.IO.File.Exists(strFileName);
        }

        /// <summary>
        /// sKey names one of the UI string fields. Its current text, then sExtra when one is given,
        /// goes to the status bar. An empty or unknown key gives no text.
        /// </summary>
        public void OutputStatusBarMessage(string sExtra, string sKey)
        {
            // Looks up a public static field of MainWindow with exactly this name. A missing field
            // gives null through ?., and a field that is not a string gives null through as. Both
            // end up as an empty message.
            string sMessage = typeof(MainWindow).GetField(sKey, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as string ?? "";
            // Example: a key with a file name as sExtra shows that field's text, then a space,
            // then the file name.
            tbkStatus.Text = sExtra == "" ? sMessage : sMessage + " " + sExtra;
        }

        /// <summary>
        /// The installed and the selected Windows version, each after a line break. Callers drop
        /// the first one.
        /// </summary>
        public string OutputCurrentAndSelectedOS()
        {
            // Shape: line break, scurrentos, space, windowsOSVersion, line break, sselectedos,
            // space, userSelectedOSVersion.
            return "\n" + scurrentos + " " + windowsOSVersion + "\n" + sselectedos + " " + userSelectedOSVersion;
        }

        /// <summary>
        /// Scripts are run only when the Windows version selected in the menu is the installed one.
        /// </summary>
        public bool SameUserSelectedAndInstalledWindowsVersionGo()
        {
            // A plain equality test: no nearby or newer version counts as a match.
            return userSelectedOSVersion == windowsOSVersion;
        }

        /// <summary>
        /// Only "dark" gives the dark templates, as for the status bar.
        /// </summary>
        public void FTDChangeRbtnsThemeToCurrentSetting()
        {
            if (themeSettingDarkLight == "dark")
            {
                FTDChangeRbtnsToDark();
            }
            else
            {
                FTDChangeRbtnsToLight();
            }
        }

        /// <summary>
        /// Rows of two, as the builders lay them out: the left radio button sky blue, the right
        /// one powder blue.
        /// </summary>
        public void FTDRecolorListRbtns(List<RadioButton> listRbtns, string theme)
        {
            FTDRecolorRowsOfRbtns(listRbtns, theme, 2);
        }

        /// <summary>
        /// Rows of three, where only the middle radio button is powder blue.
        /// </summary>
        public void FTDRecolorListRbtns3Options(List<RadioButton> listRbtns, string theme)
        {
            FTDRecolorRowsOfRbtns(listRbtns, theme, 3);
        }

        /// <summary>
        /// The buttons of a section are listed row by row, so the index gives the place in the row.
        /// Templates: styleRbtn + LightMode or DarkMode + SkyBlue or PowderBlue.
        /// </summary>
        private void FTDRecolorRowsOfRbtns(List<RadioButton> listRbtns, string theme, int rbtnsInRow)
        {
            // Any theme other than "dark", including an empty one, picks LightMode.
            string mode = theme == "dark" ? "DarkMode" : "LightMode";
            for (int i = 0; i < listRbtns.Count; i++)
            {
                // Only the second place in a row (index mod rbtnsInRow equal to 1) is powder blue.
                // With rows of three, index 4 gives 1, the middle of the second row, while index 5
                // gives 2 and stays sky blue. With rows of two, every odd index is powder blue.
                string colour = i % rbtnsInRow == 1 ? "PowderBlue" : "SkyBlue";
                // FindResource throws when no resource has the built key, so all four styleRbtn
                // templates must be reachable from the window.
                listRbtns[i].Template = (ControlTemplate)FindResource("styleRbtn" + mode + colour);
            }
        }

        /// <summary>
        /// Only IsChecked changes; the DataContext flag is left as it is.
        /// </summary>
        public void FTDUncheckListRbtns(List<RadioButton> listRbtns)
        {
            foreach (RadioButton rbtn in listRbtns)
            {
                rbtn.IsChecked = false;
            }
        }

        /// <summary>
        /// In each row of two the other option is checked, and the row's radio group unchecks the
        /// first. A row with nothing checked stays so.
        /// </summary>
        public void FTDSelectOppositeRbtns(List<RadioButton> listRbtns)
        {
            // Steps through pairs. With an odd count, the last button has no partner and is left
            // alone.
            for (int i = 0; i + 1 < listRbtns.Count; i += 2)
            {
                if (listRbtns[i].IsChecked == true)
                {
                    listRbtns[i + 1].IsChecked = true;
                    // Cleared as in FTDCheckAllRbtnsWithSelectList, so that a later click on this
                    // now checked button unchecks it in Rbtn_Clicked.
                    listRbtns[i + 1].DataContext = false;
                }
                else if (listRbtns[i + 1].IsChecked == true)
                {
                    listRbtns[i].IsChecked = true;
                    listRbtns[i].DataContext = false;
                }
            }
        }

        /// <summary>
        /// Checks every radio button whose Uid is in its section's SelectList. Nothing is
        /// unchecked.
        /// </summary>
        public void FTDCheckAllRbtnsWithSelectList()
        {
            foreach (Section section in FTDAllSections())
            {
                // The entries are trimmed before comparing but the Uids are not, and Contains is
                // case-sensitive.
                List<string> listSelected = section.SelectList.Select(item => item.Trim()).ToList();
                foreach (RadioButton rbtn in section.RadioButtons)
                {
                    if (listSelected.Contains(rbtn.Uid))
                    {
                        rbtn.IsChecked = true;
                        // Checked set the flag. Cleared, the next click on the button unchecks it.
                        rbtn.DataContext = false;
                    }
                }
            }
        }

        /// <summary>
        /// The Uids of the checked radio buttons are kept in each section's SelectList, because the
        /// buttons themselves are thrown away by a rebuild.
        /// </summary>
        public void FTDOutputRbtnsToTempMemory()
        {
            // Replaces each whole list, so a section with nothing checked ends up with an empty
            // SelectList. This must run while section.RadioButtons still holds the old buttons,
            // before FTDClearAllRbtns.
            foreach (Section section in FTDAllSections())
            {
                section.SelectList = section.RadioButtons.Where(rbtn => rbtn.IsChecked == true).Select(rbtn => rbtn.Uid).ToList();
            }
        }

        /// <summary>
        /// Restores what FTDOutputRbtnsToTempMemory stored by delegating to
        /// FTDCheckAllRbtnsWithSelectList, so it only works once the rebuilt buttons are in the
        /// sections' lists.
        /// </summary>
        public void FTDOpenCurrentRbtnSelectionsFromTempMemory()
        {
            FTDCheckAllRbtnsWithSelectList();
        }

        /// <summary>
        /// Removes the buttons from the twenty panels only on screen. The sections' RadioButtons
        /// lists still hold them until FTDClearAllRbtns runs.
        /// </summary>
        public void FTDClearAllStackPanels()
        {
            foreach (StackPanel sectionStackPanel in new List<StackPanel> { spBrowsersThird, spCommunicationsThird, spDevelopmentThird,
                spDocumentThird, spGamesThird, spMicrosoftToolsThird, spMultimediaToolsThird, spProToolsThird, spUtilitiesThird,
                spWindowsApps, spPrivacyTelemetry, spUIPersonalization, spOneDrive, spSystem, spStartMenu, spUWPApps, spGaming,
                spDefenderSecurity, spContextMenu, spOther })
            {
                sectionStackPanel.Children.Clear();
            }
        }

        /// <summary>
        /// Empties the sections' radio button lists, which the builders only append to.
        /// </summary>
        public void FTDClearAllRbtns()
        {
            foreach (Section section in FTDAllSections())
            {
                section.RadioButtons.Clear();
            }
        }

        /// <summary>
        /// Every section, in the order of the tabs and the files.
        /// </summary>
        private static List<Section> FTDAllSections()
        {
            // Builds a new list on each call, so adding to or removing from it does not change the
            // shared static sections it points to.
            return new List<Section> { browsersthirdSec, communicationsthirdSec, developmentthirdSec, documentthirdSec, gamesthirdSec,
                microsofttoolsthirdSec, multimediatoolsthirdSec, protoolsthirdSec, utilitiesthirdSec, windowsAppsSec, privacytelemetrySec,
                uipersonSec, onedriveSec, systemSec, startmenuSec, uwpappsSec, gamingSec, defendersecuritySec, contextmenuSec, otherSec };
        }

        /// <summary>
        /// Checked comes before Click. The flag in DataContext tells Rbtn_Clicked that this click
        /// checked the button.
        /// </summary>
        public void Rbtn_Checked(object sender, RoutedEventArgs e)
        {
            ((RadioButton)sender).DataContext = true;
        }

        /// <summary>
        /// A click on a radio button that was already checked unchecks it, so a row can be left
        /// with no choice.
        /// </summary>
        public void Rbtn_Clicked(object sender, RoutedEventArgs e)
        {
            // The sender is cast directly, so this handler is only for RadioButtons.
            RadioButton rbtn = (RadioButton)sender;
            // The unboxing needs a bool in DataContext. On a click that checks an unchecked
            // button, Checked has just stored true, so the flag is cleared and the button stays
            // checked. On a click on a button that was already checked, Checked is not raised, the
            // flag is still false, and the button is unchecked.
            if ((bool)rbtn.DataContext)
            {
                rbtn.DataContext = false;
            }
            else
            {
                rbtn.IsChecked = false;
            }
        }
    }
}
