/*
 * Loads the program's text data files into string fields on the main window and cuts three of them
 * into per-section text using fixed marker strings. The selection file, the fine-tuning data file
 * and the tooltips file are each split into twenty pieces, one per section object, by taking the
 * text between one section's FindString and the next section's FindString; the last piece ends at
 * "<#end#>". The pieces go to SelectString, FirstString and StringToolTips respectively, and
 * FTDReturnFindStringIndexAddStringLength and FTDReturnFirstString do the cutting for all three.
 * The other loaders only copy a file into a field, or show a message box when CheckFileExists
 * returns false. The file also sets the status bar on tab changes, lists the names of checked
 * radio buttons, and opens the read/edit dialog.
 */
using ModernWpf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{

    public partial class MainWindow : Window
    {
		/// <summary>
		/// Reads a selection file and, if it holds all twenty section markers plus "&lt;#end#&gt;"
		/// in the order of the sections, stores each section's text in that section's
		/// SelectString. It returns boolOpenMenuSelectFileCompatible, which a missing file sets
		/// to false.
		/// </summary>
		public bool FTDOpenSelectFileAndReturnIfCompatible(string filenameSelect)
		{
			if (CheckFileExists(filenameSelect))
			{
				// The raw text stays in stringFTDSelect; only the cleaned copy below is searched
				// and cut, so no SelectString holds spaces, tabs, quotes or line breaks.
				stringFTDSelect = File.ReadAllText(filenameSelect);
				// Because these five characters are stripped, a FindString containing any of them
				// can never be found here; for example a line "\t\"RemoveX\"," written by
				// FTDOutputRbtnsFromTab becomes "RemoveX," in the cleaned text.
				string cleanedStringFTDSelect = stringFTDSelect.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "").Replace(" ", "");
				// Count only records which markers are present; IndexOf stops at the first match,
				// so a marker written twice still adds one, and order is checked separately below.
				int Count = 0;
				// Every section marker plus "<#end#>", one check below for each.
				int noOfCounts = listStringFTDSectionComments.Count;
				//Count=Count+1 for every true below
				if (cleanedStringFTDSelect.IndexOf(browsersthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(communicationsthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(developmentthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(documentthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(gamesthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(microsofttoolsthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(multimediatoolsthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(protoolsthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(utilitiesthirdSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(windowsAppsSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(privacytelemetrySec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(uipersonSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(onedriveSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(systemSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(startmenuSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(uwpappsSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(gamingSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(defendersecuritySec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(contextmenuSec.FindString) != -1)
				{
					Count += 1;
				}
				if (cleanedStringFTDSelect.IndexOf(otherSec.FindString) != -1)
				{
					Count += 1;
				}
				// "<#end#>" is the end boundary for otherSec, the last section in the chain, so it
				// is counted like a marker.
				if (cleanedStringFTDSelect.IndexOf("<#end#>") != -1)
				{
					Count += 1;
				}

				// Every section's SelectString is replaced only when all markers are found, in the
				// order of the sections. An incompatible file leaves the previous selection in place.
				List<int> markerIndexes = listStringFTDSectionComments.Select(marker => cleanedStringFTDSelect.IndexOf(marker)).ToList();
				// Both tests must pass: Count must equal the number of entries in
				// listStringFTDSectionComments, and those entries' positions must already be
				// ascending, which SequenceEqual checks against a sorted copy. For example,
				// positions 0, 25, 40 pass, but 0, 40, 25 sort to 0, 25, 40 and fail. The ordering
				// test is what keeps every cut below from getting a negative length.
				if (Count == noOfCounts && markerIndexes.SequenceEqual(markerIndexes.OrderBy(markerIndex => markerIndex)))
				{
					// The flag is set before the cuts because it is the value returned at the end.
					boolOpenMenuSelectFileCompatible = true;

					// index is the first character after browsersthirdSec's marker; passing it as
					// substractRet makes the length end exactly where communicationsthirdSec's
					// marker starts. Each pair below repeats this with the next section as the end
					// boundary, so the order of sections in this chain must match the file layout.
					int index = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, browsersthirdSec.FindString);
					browsersthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, browsersthirdSec.FindString, communicationsthirdSec.FindString, index);
					int index2 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, communicationsthirdSec.FindString);
					communicationsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, communicationsthirdSec.FindString, developmentthirdSec.FindString, index2);
					int index3 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, developmentthirdSec.FindString);
					developmentthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, developmentthirdSec.FindString, documentthirdSec.FindString, index3);
					int index4 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, documentthirdSec.FindString);
					documentthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, documentthirdSec.FindString, gamesthirdSec.FindString, index4);
					int index5 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, gamesthirdSec.FindString);
					gamesthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, gamesthirdSec.FindString, microsofttoolsthirdSec.FindString, index5);
					int index6 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, microsofttoolsthirdSec.FindString);
					microsofttoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, microsofttoolsthirdSec.FindString, multimediatoolsthirdSec.FindString, index6);
					int index7 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, multimediatoolsthirdSec.FindString);
					multimediatoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, multimediatoolsthirdSec.FindString, protoolsthirdSec.FindString, index7);
					int index8 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, protoolsthirdSec.FindString);
					protoolsthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, protoolsthirdSec.FindString, utilitiesthirdSec.FindString, index8);
					int index9 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, utilitiesthirdSec.FindString);
					utilitiesthirdSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, utilitiesthirdSec.FindString, windowsAppsSec.FindString, index9);
					int index10 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, windowsAppsSec.FindString);
					windowsAppsSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, windowsAppsSec.FindString, privacytelemetrySec.FindString, index10);
					int index11 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, privacytelemetrySec.FindString);
					privacytelemetrySec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, privacytelemetrySec.FindString, uipersonSec.FindString, index11);
					int index12 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, uipersonSec.FindString);
					uipersonSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, uipersonSec.FindString, onedriveSec.FindString, index12);
					int index13 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, onedriveSec.FindString);
					onedriveSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, onedriveSec.FindString, systemSec.FindString, index13);
					int index14 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, systemSec.FindString);
					systemSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, systemSec.FindString, startmenuSec.FindString, index14);
					int index15 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, startmenuSec.FindString);
					startmenuSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, startmenuSec.FindString, uwpappsSec.FindString, index15);
					int index16 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, uwpappsSec.FindString);
					uwpappsSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, uwpappsSec.FindString, gamingSec.FindString, index16);
					int index17 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, gamingSec.FindString);
					gamingSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, gamingSec.FindString, defendersecuritySec.FindString, index17);
					int index18 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, defendersecuritySec.FindString);
					defendersecuritySec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, defendersecuritySec.FindString, contextmenuSec.FindString, index18);
					int index19 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, contextmenuSec.FindString);
					contextmenuSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, contextmenuSec.FindString, otherSec.FindString, index19);
					int index20 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDSelect, otherSec.FindString);
					// otherSec is the last section, so its text runs up to "<#end#>" and not to
					// another section's marker.
					otherSec.SelectString = FTDReturnFirstString(cleanedStringFTDSelect, otherSec.FindString, "<#end#>", index20);


					// The success message is sent only after all twenty SelectStrings have been
					// set.
					OutputStatusBarMessage(filenameSelect, "sftdrbtnselectionfileloadmessage");

				}
				else
				{
					// Either failed test leaves every SelectString as it was before the call.
					boolOpenMenuSelectFileCompatible = false;

					ModernWpf.MessageBox.Show(filenameSelect + " " + sftdrbtnselectionfileloadnotcompmessage);

				}
			}
			else
			{
				// For a missing file the same flag is cleared and nothing is read, so
				// stringFTDSelect also keeps its previous text.
				boolOpenMenuSelectFileCompatible = false;
				string sSelectFileNotExist = filenameSelect + sftdselectionfilenotfoundmessage;
				ModernWpf.MessageBox.Show(sSelectFileNotExist);
			}

			// The result is stored in a field as well as returned, so it remains readable after
			// this call.
			return boolOpenMenuSelectFileCompatible;
		}



		//This function gets the coice of user on the tab it's called from, appends the strings of rbtn id-s, function
		public string FTDOutputRbtnsFromTab(List<RadioButton> listRbtns)
		{

			// Each accepted button adds one line shaped as tab, quoted name, comma and
			// Environment.NewLine; if no button qualifies, the result is an empty string.
			string returnOutString = "";

			for (int i = 0; i < listRbtns.Count(); i++)
			{
				// IsChecked is a nullable bool, so comparing it to true skips both unchecked and
				// indeterminate buttons.
				if (listRbtns[i].IsChecked == true)
				{
					if (listRbtns[i].Name != null)
					{
						// Buttons with an empty name, or named "LeaveAlone" or "None", are left
						// out. For example, if checked buttons are named "RemoveX" and "None",
						// only the line for "RemoveX" is written.
						if (listRbtns[i].Name != "" & listRbtns[i].Name != "LeaveAlone" & listRbtns[i].Name != "None")
						{
							// Tabs, quotes and the newline are the same characters
							// FTDOpenSelectFileAndReturnIfCompatible removes, so after cleaning
							// this output reads as "RemoveX," per name.
							returnOutString += "\t";
							returnOutString += "\"";
							returnOutString += listRbtns[i].Name;
							returnOutString += "\"";
							returnOutString += ",";
							returnOutString += Environment.NewLine;
						}
					}
				}

			}

			return returnOutString;
		}

		/// <summary>
		/// The start is the first character after the first match of stringFirstFind, and the
		/// length is the index of stringSecondFind minus substractRet. Callers pass that same start
		/// as substractRet, which gives the text between the two markers. Example: in
		/// "&lt;#a#&gt;xy&lt;#b#&gt;", "&lt;#a#&gt;" is at 0 with length 5, so the start is 5;
		/// "&lt;#b#&gt;" is at 7, so the length is 7 − 5 = 2 and the result is "xy".
		/// stringSecondFind must come after the start, because a negative length makes Substring
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public string FTDReturnFirstString(string stringHolder, string stringFirstFind, string stringSecondFind, int substractRet)
		{
			return stringHolder.Substring(stringHolder.IndexOf(stringFirstFind) +
			stringFirstFind.Length,
			stringHolder.IndexOf(stringSecondFind) - substractRet);
		}

		private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The outer tab's Name, not its header text, chooses which status message is shown.
			var tab = (sender as TabControl).SelectedItem as TabItem;
			String TabName = tab.Name;

			switch (TabName)
			{
				case "ezdebloatertabitem":
					// The colours set in this branch are replaced by
					// StatusBarChangeColourUsingCurrentThemeSetting at the end of the handler, so
					// the theme decides the final colours.
					OutputStatusBarMessage("", "swelcomemessage");
					tbkStatus.Foreground = System.Windows.Media.Brushes.Black;
					tbkStatus.Background = System.Windows.Media.Brushes.Transparent;
					break;
				case "advanceddebloatertabitem":
					OutputStatusBarMessage("", "saddstatusbarmessage");
					break;
				case "finetuningtabitem":

					// Inside the fine-tuning tab, the status message depends on which inner tab of
					// Tabs2 is selected; any inner tab other than "outputtabitem", and any
					// selection that is not a TabItem, gets the generic message.
					if (Tabs2.SelectedItem is TabItem innerTab)
					{
						String innerTabName = innerTab.Name;
						if (innerTabName == "outputtabitem")
						{
							OutputStatusBarMessage("", "sftdoutputmessage");
						}
						else
						{
							OutputStatusBarMessage("", "sftdothermessage");
						}
					}
					else
					{
						OutputStatusBarMessage("", "sftdothermessage");
					}

					break;

				default:
					// Any outer tab name not listed above gets the same generic message.
					OutputStatusBarMessage("", "sftdothermessage");
					break;
			}

			// This runs after every branch, so the status bar colours always follow
			// themeSettingDarkLight after a tab change.
			StatusBarChangeColourUsingCurrentThemeSetting();

		}

		public void StatusBarChangeColourUsingCurrentThemeSetting()
		{

			// Only the exact string "dark" gives white text; any other value, including null,
			// gives black text. The background is transparent in both cases.
			if (themeSettingDarkLight == "dark")
			{
				tbkStatus.Foreground = System.Windows.Media.Brushes.White;
				tbkStatus.Background = System.Windows.Media.Brushes.Transparent;
			}
			else
			{
				tbkStatus.Foreground = System.Windows.Media.Brushes.Black;
				tbkStatus.Background = System.Windows.Media.Brushes.Transparent;
			}

		}

		public void FTDReadEditWindow(Object sender, EventArgs e)
		{
			Button btn = sender as Button;

			// The button's DataContext is expected to be the RadioButton that the dialog will work
			// on; if it is something else, rbt is null and null is what FTDReadEdit receives.
			RadioButton rbt = btn.DataContext as RadioButton;

			// The first three characters of the button's Name are dropped to get the function
			// name, so a Name shorter than three characters throws. For example, "btnRemoveX"
			// gives "RemoveX", and functionNameReadEdit becomes "Function RemoveX".
			String buttonFunctionText = btn.Name.Substring(3);

			// The shared field is updated even for "LeaveAlone" and "None", even though no dialog
			// opens for those two.
			functionNameReadEdit = "Function " + buttonFunctionText;

			if (buttonFunctionText != "LeaveAlone" & buttonFunctionText != "None")
			{
				var ReadEditWindow = new FTDReadEdit(functionNameReadEdit, rbt);
				ReadEditWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
				// ShowDialog is modal, so this handler does not return until the edit window
				// closes.
				ReadEditWindow.ShowDialog();
			}
		}

		public void OpenUIFileSelection(string filenameUISelection)
		{
			if (CheckFileExists(filenameUISelection))
			{
				// stringUI is only read into here; if the file is missing, its previous contents
				// stay.
				stringUI = File.ReadAllText(filenameUISelection);
			}
			else
			{
				string sFileNotExist = filenameUISelection + " " + sfiledoesnotexistmessage;
				ModernWpf.MessageBox.Show(sFileNotExist); //file does not exist
			}
		}

		//makes all the tab tooltips
		public void FTDMakeToolTipsStringForAllSections()
		{
			//Replace the new line, return carriage etc chars so it's easier to work with string
			string cleanedString = stringFTDToolTips.Replace("\n", "").Replace("\r", "");

			// Each pair cuts the text between one section's marker and the next section's marker,
			// as in the selection loader, but here spaces and tabs are kept. No presence or order
			// check is done first, so a missing or out-of-order marker can make Substring throw.
			int br_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, browsersthirdSec.FindString);
			browsersthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, browsersthirdSec.FindString, communicationsthirdSec.FindString, br_indx);

			int comm_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, communicationsthirdSec.FindString);
			communicationsthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, communicationsthirdSec.FindString, developmentthirdSec.FindString, comm_indx);

			int dev_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, developmentthirdSec.FindString);
			developmentthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, developmentthirdSec.FindString, documentthirdSec.FindString, dev_indx);

			int doc_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, documentthirdSec.FindString);
			documentthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, documentthirdSec.FindString, gamesthirdSec.FindString, doc_indx);

			int game_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, gamesthirdSec.FindString);
			gamesthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, gamesthirdSec.FindString, microsofttoolsthirdSec.FindString, game_indx);

			int msdev_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, microsofttoolsthirdSec.FindString);
			microsofttoolsthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, microsofttoolsthirdSec.FindString, multimediatoolsthirdSec.FindString, msdev_indx);

			int mutools_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, multimediatoolsthirdSec.FindString);
			multimediatoolsthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, multimediatoolsthirdSec.FindString, protoolsthirdSec.FindString, mutools_indx);

			int protools_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, protoolsthirdSec.FindString);
			protoolsthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, protoolsthirdSec.FindString, utilitiesthirdSec.FindString, protools_indx);

			int utils_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, utilitiesthirdSec.FindString);
			utilitiesthirdSec.StringToolTips = FTDReturnFirstString(cleanedString, utilitiesthirdSec.FindString, windowsAppsSec.FindString, utils_indx);

			int win_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, windowsAppsSec.FindString);
			windowsAppsSec.StringToolTips = FTDReturnFirstString(cleanedString, windowsAppsSec.FindString, privacytelemetrySec.FindString, win_indx);

			int priv_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, privacytelemetrySec.FindString);
			privacytelemetrySec.StringToolTips = FTDReturnFirstString(cleanedString, privacytelemetrySec.FindString, uipersonSec.FindString, priv_indx);

			int uipers_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, uipersonSec.FindString);
			uipersonSec.StringToolTips = FTDReturnFirstString(cleanedString, uipersonSec.FindString, onedriveSec.FindString, uipers_indx);

			int onedr_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, onedriveSec.FindString);
			onedriveSec.StringToolTips = FTDReturnFirstString(cleanedString, onedriveSec.FindString, systemSec.FindString, onedr_indx);

			int sysdr_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, systemSec.FindString);
			systemSec.StringToolTips = FTDReturnFirstString(cleanedString, systemSec.FindString, startmenuSec.FindString, sysdr_indx);

			int startmu_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, startmenuSec.FindString);
			startmenuSec.StringToolTips = FTDReturnFirstString(cleanedString, startmenuSec.FindString, uwpappsSec.FindString, startmu_indx);

			int uwpapps_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, uwpappsSec.FindString);
			uwpappsSec.StringToolTips = FTDReturnFirstString(cleanedString, uwpappsSec.FindString, gamingSec.FindString, uwpapps_indx);

			int games_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, gamingSec.FindString);
			gamingSec.StringToolTips = FTDReturnFirstString(cleanedString, gamingSec.FindString, defendersecuritySec.FindString, games_indx);

			int defsec_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, defendersecuritySec.FindString);
			defendersecuritySec.StringToolTips = FTDReturnFirstString(cleanedString, defendersecuritySec.FindString, contextmenuSec.FindString, defsec_indx);

			int ctxtmenu_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, contextmenuSec.FindString);
			contextmenuSec.StringToolTips = FTDReturnFirstString(cleanedString, contextmenuSec.FindString, otherSec.FindString, ctxtmenu_indx);

			int other_indx = FTDReturnFindStringIndexAddStringLength(cleanedString, otherSec.FindString);
			// As in the other chains, the tooltips for otherSec end at "<#end#>".
			otherSec.StringToolTips = FTDReturnFirstString(cleanedString, otherSec.FindString, "<#end#>", other_indx);
		}

		//Gets all the tooltips in the stringToolTips
		//Then sets all the stringToolTip in all tabs the stringToolTips obtained from opening the filenameToolTips
		public void FTDOpenToolTipsFileSelection(string filenameToolTipsSelection)
		{

			if (CheckFileExists(filenameToolTipsSelection))
			{
				// The field is cleared before reading, so if ReadAllText throws, stringFTDToolTips
				// is left empty instead of holding the previous file.
				stringFTDToolTips = "";
				stringFTDToolTips = File.ReadAllText(filenameToolTipsSelection);

				//Parse the tooltips string to stringToolTips in tabs
				FTDMakeToolTipsStringForAllSections();
			}
			else
			{
				// If the file is missing, the tooltips already stored in every section stay
				// unchanged.
				string sFileNotExist = filenameToolTipsSelection + " " + sfiledoesnotexistmessage;
				ModernWpf.MessageBox.Show(sFileNotExist); //file does not exist
			}

		}

		public int FTDReturnFindStringIndexAddStringLength(string stringHolder, string stringFind)
		{
			// IndexOf returns the position of the first match, and adding the marker's length
			// gives the first character of the section body; for example, "<#a#>" found at 10
			// gives 15. If the marker is missing, IndexOf returns −1 and the result is the length
			// minus one.
			return stringHolder.IndexOf(stringFind) + stringFind.Length;
		}

		public void FTDOpenFunctionsFile()
		{
			if (CheckFileExists(fileNameFTDFunctionsTxt))
			{
				// Only the raw text is stored here; nothing in this method splits
				// stringFTDFunctions into parts.
				stringFTDFunctions = File.ReadAllText(fileNameFTDFunctionsTxt);
			}
			else
			{
				string sFileNotExist = fileNameFTDFunctionsTxt + " " + sfiledoesnotexistmessage;
				ModernWpf.MessageBox.Show(sFileNotExist); //file does not exist
			}
		}

		public void EZDOpenEZDFile()
		{
			if (CheckFileExists(fileNameEZDTxt))
            {
				// Clearing stringEZD first means that if ReadAllText throws, the field is left
				// empty rather than holding the previous file.
				stringEZD = "";
				stringEZD = File.ReadAllText(fileNameEZDTxt);
			}
			else
			{
				string sFileNotExist = fileNameEZDTxt + " " + sfiledoesnotexistmessage;
				ModernWpf.MessageBox.Show(sFileNotExist); //file does not exist
			}
		}


			public void ADDOpenADDFile()
		{
			if (CheckFileExists(fileNameADDTxt))
			{
				// Like the loader above, stringADD is emptied before the read, so a failed read
				// leaves it empty.
				stringADD = "";
				stringADD = File.ReadAllText(fileNameADDTxt);
			}
			else
			{
				string sFileNotExist = fileNameADDTxt + " " + sfiledoesnotexistmessage;
				ModernWpf.MessageBox.Show(sFileNotExist); //file does not exist
			}
		}
		



		public void OpenLocalizationsFile()
		{

			if (CheckFileExists(fileNameLocalizationsTxt))
			{
				// Like the loaders above, the field is emptied before the read; if the file is
				// missing, stringLocalizations keeps what it had.
				stringLocalizations = "";
				stringLocalizations = File.ReadAllText(fileNameLocalizationsTxt);


			}
			else
			{
				ModernWpf.MessageBox.Show(fileNameLocalizationsTxt + " " + sfiledoesnotexistmessage); //file does not exist
			}

		}


		public void FTDGetAllSectionsFirstString()
		{
			// This applies the same five-character cleaning as the selection loader, so
			// FirstString values and SelectString values are written in the same whitespace-free,
			// quote-free form.
			string cleanedStringFTDData = stringFTDData.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "").Replace(" ", "");

			// The twenty cuts follow the same section order as the other two chains, ending with
			// otherSec at "<#end#>". Unlike the selection loader, no presence or order check runs
			// first.
			int indx = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, browsersthirdSec.FindString);
			browsersthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, browsersthirdSec.FindString, communicationsthirdSec.FindString, indx);

			int indx2 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, communicationsthirdSec.FindString);
			communicationsthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, communicationsthirdSec.FindString, developmentthirdSec.FindString, indx2);

			int indx3 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, developmentthirdSec.FindString);
			developmentthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, developmentthirdSec.FindString, documentthirdSec.FindString, indx3);

			int indx4 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, documentthirdSec.FindString);
			documentthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, documentthirdSec.FindString, gamesthirdSec.FindString, indx4);

			int indx5 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, gamesthirdSec.FindString);
			gamesthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, gamesthirdSec.FindString, microsofttoolsthirdSec.FindString, indx5);

			int indx6 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, microsofttoolsthirdSec.FindString);
			microsofttoolsthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, microsofttoolsthirdSec.FindString, multimediatoolsthirdSec.FindString, indx6);

			int indx7 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, multimediatoolsthirdSec.FindString);
			multimediatoolsthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, multimediatoolsthirdSec.FindString, protoolsthirdSec.FindString, indx7);

			int indx8 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, protoolsthirdSec.FindString);
			protoolsthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, protoolsthirdSec.FindString, utilitiesthirdSec.FindString, indx8);

			int indx9 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, utilitiesthirdSec.FindString);
			utilitiesthirdSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, utilitiesthirdSec.FindString, windowsAppsSec.FindString, indx9);

			int indx10 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, windowsAppsSec.FindString);
			windowsAppsSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, windowsAppsSec.FindString, privacytelemetrySec.FindString, indx10);

			int indx11 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, privacytelemetrySec.FindString);
			privacytelemetrySec.FirstString = FTDReturnFirstString(cleanedStringFTDData, privacytelemetrySec.FindString, uipersonSec.FindString, indx11);

			int indx12 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, uipersonSec.FindString);
			uipersonSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, uipersonSec.FindString, onedriveSec.FindString, indx12);

			int indx13 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, onedriveSec.FindString);
			onedriveSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, onedriveSec.FindString, systemSec.FindString, indx13);

			int indx14 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, systemSec.FindString);
			systemSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, systemSec.FindString, startmenuSec.FindString, indx14);

			int indx15 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, startmenuSec.FindString);
			startmenuSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, startmenuSec.FindString, uwpappsSec.FindString, indx15);

			int indx16 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, uwpappsSec.FindString);
			uwpappsSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, uwpappsSec.FindString, gamingSec.FindString, indx16);

			int indx17 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, gamingSec.FindString);
			gamingSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, gamingSec.FindString, defendersecuritySec.FindString, indx17);

			int indx18 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, defendersecuritySec.FindString);
			defendersecuritySec.FirstString = FTDReturnFirstString(cleanedStringFTDData, defendersecuritySec.FindString, contextmenuSec.FindString, indx18);

			int indx19 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, contextmenuSec.FindString);
			contextmenuSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, contextmenuSec.FindString, otherSec.FindString, indx19);

			int indx20 = FTDReturnFindStringIndexAddStringLength(cleanedStringFTDData, otherSec.FindString);
			otherSec.FirstString = FTDReturnFirstString(cleanedStringFTDData, otherSec.FindString, "<#end#>", indx20);

		}


		//This should get all the strings, call for all subsections
		public void FTDOpenDataFile()
		{

			if (CheckFileExists(fileNameFTDDataTxt))
			{
				stringFTDData = "";
				// stringFTDData is cleared and then refilled before FTDGetAllSectionsFirstString
				// runs, because that method reads this field rather than taking a parameter.
				stringFTDData = File.ReadAllText(fileNameFTDDataTxt);

				FTDGetAllSectionsFirstString();
			}
			else
			{
				// If the data file is missing, neither stringFTDData nor any FirstString is
				// changed.
				ModernWpf.MessageBox.Show(fileNameFTDDataTxt + " " + sfiledoesnotexistmessage); //file does not exist
			}

		}

    }
}
