/*
 * Builds the controls of three debloater tabs and swaps their text and tooltips between languages.
 * The Advanced tab makes one checkbox per parsed script header, and the EZ tab lays out buttons
 * from a semicolon-separated file in two columns. The fine-tuning tab is rebuilt with its radio
 * selections kept. Localization files are read whole, stripped of line breaks, split on ';' and
 * paired into name-to-text dictionaries. Those dictionaries are then applied by control Name to
 * listChksADD, listBtnsEZD or listRbtnsFTD, so the controls and their lists must exist before any
 * translation step runs. The folder comes from the detected Windows version and the user's
 * selection, and the file suffix comes from the current language code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ModernWpf;

namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
		// ----------------------------------------------------------------------------------
		// BEGIN ADD FUNCTIONS
		// ----------------------------------------------------------------------------------

		// Put ADD CheckBoxes Into the TAB
		private void ADDAddCboxFromDictToTab()
		{
			// The list is rebuilt from the dictionary keys, so it holds the same CheckBox
			// instances that the content and tooltip steps later match by Name.
			listChksADD = new List<CheckBox>();
			// Clearing first keeps a second call from stacking a duplicate row for every checkbox.
			addMainStackPanel.Children.Clear();
			// Each checkbox gets its own horizontal StackPanel row, in the dictionary's
			// enumeration order.
			foreach (KeyValuePair<CheckBox, string> entry in dictCboxStringADDScript)
			{
				StackPanel stackPanel = new StackPanel();
				stackPanel.Orientation = Orientation.Horizontal;
				listChksADD.Add(entry.Key);
				stackPanel.Children.Add(entry.Key);
				addMainStackPanel.Children.Add(stackPanel);
			}
		}

		// Many Instructions are in One List<string>, These Instructions Need To Be Split by CategoryTwo Comments
		private void ADDCreateDictCboxString()
		{
			// Keys of dictStringListStringADDScript are header lines and values are their
			// instruction lines; each header with more than two characters becomes one checkbox.
			listChksADD = new List<CheckBox>();
			dictADDWriteOutput = new Dictionary<string, string>();
			foreach (string str in dictStringListStringADDScript.Keys)
			{
				if (str.Length > 2)
				{
					StackPanel stackPanel = new StackPanel();
					stackPanel.Orientation = Orientation.Horizontal;

					CheckBox chk = new CheckBox();
					// The label starts after the first quote and stops three characters before the
					// next quote. For example, quotes at indexes 2 and 12 give start 3 and length
					// 12 - 2 - 4 = 6, which is characters 3 to 8. A header without two quotes that
					// far apart gives a negative length, and Substring throws
					// ArgumentOutOfRangeException.
					chk.Content = str.Substring(str.IndexOf("\"") + 1, (str.IndexOf("\"", str.IndexOf("\"") + 1) - str.IndexOf("\"")) - 4);
					chk.DataContext = chk.Content;
					// The derived name serves as the control's Name, its Uid and the key into
					// dictADDWriteOutput. WPF rejects a Name that is not a valid identifier, and
					// Dictionary.Add throws if two headers derive the same name.
					string chkName = ReturnFirstTwoWordsNoSpaceLower(chk.Content.ToString().Trim());
					chk.Name = chkName;
					dictADDWriteOutput.Add(chkName, str);
					chk.Uid = chk.Name;
					// Tag keeps the full header line so
					// ADDGetEntireUpdatedAdvancedScriptFromMemory can write the header back out.
					chk.Tag = str;
					chk.ToolTip = chk.Content;
					string strScript = "";
					// Every instruction is followed by "\n", so the body always ends with a
					// newline and needs no separator before the next block.
					foreach (string strInstruction in dictStringListStringADDScript[str])
					{
						strScript += strInstruction + "\n";
					}
					listChksADD.Add(chk);
					// This dictionary is not reset here; ADDRefreshAdvancedDebloaterTab creates a
					// fresh one before calling this method.
					dictCboxStringADDScript.Add(chk, strScript);
					// The English copy is filled only while osLang is "en", and it is not cleared
					// in this method.
					if (osLang == "en")
					{
						dictCboxStringADDScriptEnglish.Add(chk, strScript);
                    }
				}
			}
		}

		// Uncheck All CheckBoxes
		void ADDUncheckCboxes()
		{
			foreach (CheckBox chk in dictCboxStringADDScript.Keys)
			{
				chk.IsChecked = false;
			}
		}

		// Create Script To Execute Based On Selections
		public string ADDReturnCreatedScriptFromSelections()
		{
			// Only checked boxes contribute, each as a marker line "<#uid#>", then its header
			// line, then its instruction body. For a Uid of "abc" the block starts "<#abc#>\n".
			string strScript = "";
			foreach (CheckBox chk in dictCboxStringADDScript.Keys)
			{
				// IsChecked is a nullable bool, so both unchecked and indeterminate boxes are
				// skipped.
				if (chk.IsChecked == true)
				{
					strScript += "<#" + chk.Uid + "#>" + "\n";
					// The header is looked up by Uid, which equals the key stored when the
					// checkbox was created.
					strScript += dictADDWriteOutput[chk.Uid.Trim()] + "\n";
					strScript += dictCboxStringADDScript[chk];
				}
			}
			return strScript;
        }

		// This Saves/Appends the Un/Checked CheckBoxes - Some CheckBoxes are Add Functions and other Find Functions
		public void ADDGetEntireUpdatedAdvancedScriptFromMemory()
		{
			// Unlike the selection script, this writes every checkbox whether checked or not. It
			// must run before ADDSaveAdvancedScript, which reads the stored string.
			addGetEntireAdvancedScriptFromUpdatedCheckboxesMemory = "";
			string strScript = "";
			foreach (CheckBox chk in dictCboxStringADDScript.Keys)
			{
				strScript += chk.Tag.ToString() + "\n";
				strScript += dictCboxStringADDScript[chk];
			}
			addGetEntireAdvancedScriptFromUpdatedCheckboxesMemory = strScript;
		}

		// Refresh Whole Fine Tuning Tab - Keeps Current RadioButton Selections
		public void FTDRefreshFineTuningDebloaterTab()
		{
			// The data file and section lists are reloaded before the controls are cleared and
			// recreated.
			FTDOpenDataFile();
			FTDMakeListForAllSections();
			// Current selections are saved before the radio buttons are cleared and restored after
			// they are recreated; moving either step past the clear would lose them.
			FTDOutputRbtnsToTempMemory();
			FTDClearAllStackPanels();
			FTDClearAllRbtns();
			// Edit mode builds the variant with read/edit controls; any other mode builds the
			// plain layout.
			if (modeProgramState == "edit")
			{
				FTDAddAllRbtnsToTabsWithReadEdit();
			}
			else
			{
				FTDAddAllRbtnsToTabsNormal();
			}
			FTDOpenCurrentRbtnSelectionsFromTempMemory();
			FTDChangeRbtnsThemeToCurrentSetting();
			TranslateBasedOnOSLang();
		}

		// Refresh Whole Advanced Tab - Not Just Using Current Script Each Time
		public void ADDRefreshAdvancedDebloaterTab()
		{
			// All script dictionaries and the panel are replaced, so checkboxes from an earlier
			// load are dropped rather than merged with the new ones.
			dictStringListStringADDScript = new Dictionary<string, List<string>>();
			dictCboxStringADDScriptCopy = new Dictionary<CheckBox, string>();
			dictCboxStringADDScript = new Dictionary<CheckBox, string>();
			dictADDWriteOutput = new Dictionary<string, string>();
			addMainStackPanel.Children.Clear();

			// Order matters: the file is read, the script extracted and parsed into the header
			// dictionary, and only then can checkboxes be built from it.
			ADDOpenADDFile();
			ADDGetScript();
			ADDCreateDict();
			ADDCreateDictCboxString();
			if (modeProgramState == "edit")
			{
				ADDAddCboxWithReadEditButtonFromDictToTab();
			}
			else
			{
				ADDAddCboxFromDictToTab();
			}
			TranslateBasedOnOSLang();

			// This runs after the new checkboxes are placed and translated, so it acts on the
			// rebuilt set.
			ADDCheckCboxesUsingList();
		}

		// ----------------------------------------------------------------------------------
		// END ADD FUNCTIONS
		// ----------------------------------------------------------------------------------



		// ----------------------------------------------------------------------------------
		// BEGIN EZD Debloater FUNCTIONS
		// ----------------------------------------------------------------------------------

		// Refresh EZ Debloater Buttons - Using Click Event so RadRefButton
		public void EZDRefreshEZDebloaterTabRefreshButton(string btnName)
		{
			// Both columns are cleared here because the edit-mode builder does not clear them
			// itself.
			stringEZD = "";
			dictStringListStringEZDScript = new Dictionary<string, List<string>>();
			spEZDColOne.Children.Clear();
			spEZDColTwo.Children.Clear();
			EZDOpenEZDFile();
			if (modeProgramState == "edit")
			{
				EZDCreateButtonsWithTTBasedOnLangWithReadEditButtons();
			}
			else
			{
				EZDCreateButtonsWithTTBasedOnLang();
			}
			TranslateBasedOnOSLang();

			// After the rebuild, every button whose Name equals btnName gets a raised Click, so
			// EZDButtons_Click runs as if pressed; if none matches, nothing is raised.
			foreach (Button btn in listBtnsEZD)
			{
				if (btn.Name == btnName)
				{
					btn.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                }
			}
		}

		// Refresh EZ Debloater Buttons/TT/Names
		public void EZDRefreshEZDebloaterTab()
		{
			stringEZD = "";
			dictStringListStringEZDScript = new Dictionary<string, List<string>>();
			spEZDColOne.Children.Clear();
			spEZDColTwo.Children.Clear();
			EZDOpenEZDFile();
			if (modeProgramState == "edit")
			{
				EZDCreateButtonsWithTTBasedOnLangWithReadEditButtons();
			}
			else
			{
				EZDCreateButtonsWithTTBasedOnLang();
			}
			TranslateBasedOnOSLang();
		}

		// For changing localization when already in edit mode
		public void EasyChangeLanguageEverythingBasedOnCurrentWDL()
		{
			// The first two branches already catch every "win10" or "win11" selection, so only
			// userSelectedOSVersion decides the folder here; any other value keeps
			// "Localizations\\".
			string currentFolderLocalizations = "Localizations\\";
			if (userSelectedOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			else if (userSelectedOSVersion == "win10" & windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11" & windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			else if (userSelectedOSVersion == "win11" & windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			else if (userSelectedOSVersion == "win10" & windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			string currentFolderAdvancedDebloater = "advanceddebloater\\";
			string currentAddFilenameCheckBoxes = "addcheckboxnames_";
			string currentAddFilenameToolTips = "addtooltips_";
			// With folder "LocalizationsWin11\\" and code "de" this gives
			// "LocalizationsWin11\\advanceddebloater\\addcheckboxnames_de.txt".
			string addCheckBoxFileName = currentFolderLocalizations + currentFolderAdvancedDebloater + currentAddFilenameCheckBoxes + currentWDLanguage.Code.Trim() + ".txt";
			string addToolTipsFileName = currentFolderLocalizations + currentFolderAdvancedDebloater + currentAddFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderEZD = "ezdebloater\\";
			string currentEZDFilenameButtonName = "ezdbuttonnames_";
			string currentEZDFilenameToolTips = "ezdtooltips_";
			string ezdButtonNamesFilename = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameButtonName + currentWDLanguage.Code.Trim() + ".txt";
			string ezdToolTipsFilename = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderFTD = "finetuningdebloater\\";
			string currentFTDFilenameRbtn = "ftdradiobuttonnames_";
			string currentFTDFilenameToolTips = "ftdtooltips_";
			string ftdRadioBtnNamesFileName = currentFolderLocalizations + currentFolderFTD + currentFTDFilenameRbtn + currentWDLanguage.Code.Trim() + ".txt";
			string ftdToolTipsFileName = currentFolderLocalizations + currentFolderFTD + currentFTDFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderUITranslations = "ui\\";
			string currentUITranslationsFilename = "ui_";
			// Unlike the other paths, the language code is not trimmed here.
			string fileNameUI = currentFolderLocalizations + currentFolderUITranslations + currentUITranslationsFilename + currentWDLanguage.Code + ".txt";
			// osLang is updated so that methods which pick a language by matching listWDLanguage
			// against osLang use the same code afterwards.
			osLang = currentWDLanguage.Code;
			sCurrentLanguage = currentWDLanguage.Name;

			// Update UI Based on Language
			OpenUIFileSelection(fileNameUI);
			MakeUIList();
			MakeUIDict();
			ChangeUILanguage();

			// EZDebloater - ToolTips-Button Names
			currentTranslatedToolTipsPathAndFilenameEZD = ezdToolTipsFilename;
			currentTranslatedButtonNamesPathAndFilenameEZD = ezdButtonNamesFilename;
			// Button text is replaced before tooltips are built, so each tooltip's prefix shows
			// the translated text.
			EZDChangeBtnContentsBasedOnFileName(ezdButtonNamesFilename);
			EZDAddTTBasedOnFileName(ezdToolTipsFilename);

			// AdvancedDebloater - ToolTips-CheckBox Names
			currentTranslatedToolTipsPathAndFilenameADD = addToolTipsFileName;
			currentTranslatedCheckboxNamesPathAndFilenameADD = addCheckBoxFileName;
			ADDAddTTBasedOnFileName(addToolTipsFileName);
			ADDChangeCheckBoxContentsBasedOnFileName(addCheckBoxFileName);

			// This runs after the Advanced tooltips are applied and before the fine-tuning tooltip
			// file is opened.
			ClearToolTipsStringsListsDicts();

			// FineTuningDebloater - ToolTips-RadioButton Names
			currentTranslatedToolTipsPathAndFilenameFTD = ftdToolTipsFileName;
			currentTranslatedRadioButtonNamesPathAndFilenameFTD = ftdRadioBtnNamesFileName;
			// Fine-tuning tooltips go through file, list and dictionary before being applied, and
			// the radio button text is replaced last.
			FTDOpenToolTipsFileSelection(ftdToolTipsFileName);
			FTDMakeRbtnsToolTipsList();
			FTDMakeRbtnsToolTipsDict();
			FTDAddToolTipsToAllRbtns();
			FTDChangeRbtnContentsBasedOnFileName(ftdRadioBtnNamesFileName);

			// Settings
			TranslateAccessibilityMenuItems();
		}

		// Change Language Based On OS Version
		public void ChangeLanguageBasedOnSelectedOS()
		{
			// The detected Windows version picks the folder first and a win10 or win11 user
			// selection overrides it. For example, detected "win11" with no selection gives
			// "LocalizationsWin11\\", and any other pair keeps "Localizations\\".
			string currentFolderLocalizations = "Localizations\\";
			if (windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			if (userSelectedOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}

			string currentFolderAdvancedDebloater = "advanceddebloater\\";
			string currentAddFilenameCheckBoxes = "addcheckboxnames_";
			string currentAddFilenameToolTips = "addtooltips_";
			string addCheckBoxFileName = currentFolderLocalizations + currentFolderAdvancedDebloater + currentAddFilenameCheckBoxes + currentWDLanguage.Code.Trim() + ".txt";
			string addToolTipsFileName = currentFolderLocalizations + currentFolderAdvancedDebloater + currentAddFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderEZD = "ezdebloater\\";
			string currentEZDFilenameButtonName = "ezdbuttonnames_";
			string currentEZDFilenameToolTips = "ezdtooltips_";
			string ezdButtonNamesFilename = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameButtonName + currentWDLanguage.Code.Trim() + ".txt";
			string ezdToolTipsFilename = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderFTD = "finetuningdebloater\\";
			string currentFTDFilenameRbtn = "ftdradiobuttonnames_";
			string currentFTDFilenameToolTips = "ftdtooltips_";
			string ftdRadioBtnNamesFileName = currentFolderLocalizations + currentFolderFTD + currentFTDFilenameRbtn + currentWDLanguage.Code.Trim() + ".txt";
			string ftdToolTipsFileName = currentFolderLocalizations + currentFolderFTD + currentFTDFilenameToolTips + currentWDLanguage.Code.Trim() + ".txt";

			string currentFolderUITranslations = "ui\\";
			string currentUITranslationsFilename = "ui_";
			string fileNameUI = currentFolderLocalizations + currentFolderUITranslations + currentUITranslationsFilename + currentWDLanguage.Code + ".txt";
			osLang = currentWDLanguage.Code;
			sCurrentLanguage = currentWDLanguage.Name;

			// Update UI Based on Language
			OpenUIFileSelection(fileNameUI);
			MakeUIList();
			MakeUIDict();
			ChangeUILanguage();

			// EZDebloater - ToolTips-Button Names
			currentTranslatedToolTipsPathAndFilenameEZD = ezdToolTipsFilename;
			currentTranslatedButtonNamesPathAndFilenameEZD = ezdButtonNamesFilename;
			EZDChangeBtnContentsBasedOnFileName(ezdButtonNamesFilename);
			EZDAddTTBasedOnFileName(ezdToolTipsFilename);

			// AdvancedDebloater - ToolTips-CheckBox Names
			currentTranslatedToolTipsPathAndFilenameADD = addToolTipsFileName;
			currentTranslatedCheckboxNamesPathAndFilenameADD = addCheckBoxFileName;
			ADDAddTTBasedOnFileName(addToolTipsFileName);
			ADDChangeCheckBoxContentsBasedOnFileName(addCheckBoxFileName);

			ClearToolTipsStringsListsDicts();

			// FineTuningDebloater - ToolTips-RadioButton Names
			currentTranslatedToolTipsPathAndFilenameFTD = ftdToolTipsFileName;
			currentTranslatedRadioButtonNamesPathAndFilenameFTD = ftdRadioBtnNamesFileName;
			FTDOpenToolTipsFileSelection(ftdToolTipsFileName);
			FTDMakeRbtnsToolTipsList();
			FTDMakeRbtnsToolTipsDict();
			FTDAddToolTipsToAllRbtns();
			FTDChangeRbtnContentsBasedOnFileName(ftdRadioBtnNamesFileName);

			// Settings
			TranslateAccessibilityMenuItems();
		}

		// Add ToolTips Only Based on Lang
		public void ADDAddTTBasedOnLang()
		{
			// The same folder rule as ChangeLanguageBasedOnSelectedOS applies: detected version
			// first, then the user's choice.
			string currentFolderLocalizations = "Localizations\\";
			if (windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			if (userSelectedOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}

			string currentFolderAdvancedDebloater = "advanceddebloater\\";
			string currentAddFilenameToolTips = "addtooltips_";
			string ofileExtension = ".txt";

			string ofilePathnameADD = "";

			// A tooltip file is loaded only for entries whose Code equals osLang. With no match
			// nothing changes, and each duplicate match loads the file again.
			foreach (WDLanguage language in listWDLanguage)
			{
				if (language.Code == osLang)
				{
					// For code "en" in the Win10 folder this is
					// "LocalizationsWin10\\advanceddebloater\\addtooltips_en.txt".
					ofilePathnameADD = currentFolderLocalizations + currentFolderAdvancedDebloater + currentAddFilenameToolTips + language.Code + ofileExtension;
					ADDAddTTBasedOnFileName(ofilePathnameADD);
				}
			}
		}

		// Change Tt Based on Language
		public void EZDChangeTTBasedOnLang()
		{
			// The folder is chosen by the same detected-then-selected rule as the Advanced
			// tooltips.
			string currentFolderLocalizations = "Localizations\\";
			if (windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			if (userSelectedOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			string currentFolderEZD = "ezdebloater\\";
			string currentEZDFilenameToolTips = "ezdtooltips_";
			string ofileExtension = ".txt";

			string ofilePathnameEZD = "";

			// Only a listWDLanguage entry matching osLang triggers loading, so an unknown osLang
			// leaves the EZ tooltips unchanged.
			foreach (WDLanguage language in listWDLanguage)
			{
				if (language.Code == osLang)
				{
					ofilePathnameEZD = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameToolTips + language.Code + ofileExtension;
					EZDAddTTBasedOnFileName(ofilePathnameEZD);
				}
			}
		}

		// Get All TTFilenames - ADD FTD EZD
		public void GetAllCurrentTTFileNamesForAllThreeModules()
		{
			// Only the detected Windows version picks the folder here; the user's selection is not
			// consulted.
			string currentFolderLocalizations = "Localizations\\";
			if (windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			string currentFolderEZD = "ezdebloater\\";
			string currentFolderADD = "advanceddebloater\\";
			string currentFolderFTD = "finetuningdebloater\\";

			string currentEZDFilenameToolTips = "ezdtooltips_";
			string currentADDFilenameToolTips = "addtooltips_";
			string currentFTDFilenameToolTips = "ftdtooltips_";
			string ofileExtension = ".txt";

			string ofilePathnameEZD = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameToolTips;
			string ofilePathnameADD = currentFolderLocalizations + currentFolderADD + currentADDFilenameToolTips;
			string ofilePathnameFTD = currentFolderLocalizations + currentFolderFTD + currentFTDFilenameToolTips;

			foreach (WDLanguage language in listWDLanguage)
			{
				if (language.Code == osLang)
				{
					// The code is appended to the shared prefixes, so the paths are right only
					// when exactly one language entry matches osLang.
					ofilePathnameEZD += language.Code + ofileExtension;
					ofilePathnameADD += language.Code + ofileExtension;
					ofilePathnameFTD += language.Code + ofileExtension;
					// The three fields change only on a match; otherwise they keep their earlier
					// values.
					currentTranslatedToolTipsPathAndFilenameEZD = ofilePathnameEZD;
					currentTranslatedToolTipsPathAndFilenameADD = ofilePathnameADD;
					currentTranslatedToolTipsPathAndFilenameFTD = ofilePathnameFTD;
				}
			}
		}

		// Change Button Names Based on Language
		public void EZDChangeBCBasedOnLang()
		{
			string currentFolderLocalizations = "Localizations\\";
			// The detected Windows version sets the folder first, and a user selection then
			// overrides it, as for the tooltips.
			if (windowsOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (windowsOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			if (userSelectedOSVersion == "win10")
			{
				currentFolderLocalizations = "LocalizationsWin10\\";
			}
			else if (userSelectedOSVersion == "win11")
			{
				currentFolderLocalizations = "LocalizationsWin11\\";
			}
			string currentFolderEZD = "ezdebloater\\";
			string currentEZDFilenameBC = "ezdbuttonnames_";
			string ofileExtension = ".txt";

			// The language code and extension are appended below, inside the match.
			string ofilePathnameButtonNames = currentFolderLocalizations + currentFolderEZD + currentEZDFilenameBC;

			foreach (WDLanguage language in listWDLanguage)
			{
				if (language.Code == osLang)
				{
					// For code "fr" in the Win11 folder this yields
					// "LocalizationsWin11\\ezdebloater\\ezdbuttonnames_fr.txt".
					ofilePathnameButtonNames += language.Code + ofileExtension;
					EZDChangeBtnContentsBasedOnFileName(ofilePathnameButtonNames);
				}
			}
		}

		// ----------------------------------------------------------------------------------
		// END EZD Debloater FUNCTIONS
		// ----------------------------------------------------------------------------------


		// ----------------------------------------------------------------------------------
		// BEGIN ADD FUNCTIONS
		// ----------------------------------------------------------------------------------
		public void ADDSaveAdvancedScript()
		{
			// The saved file is framed by these markers, with the full checkbox script followed by
			// the undo section returned by ADDFindFunctionReturnScript.
			string advStart = "<#essentialtweaks#>";
			string advUndoEssential = "<#undoessentialtweaks#>";
			string advEnd = "<#end#>";
			string advScript = "";
			advScript += advStart + "\n";
			advScript += addGetEntireAdvancedScriptFromUpdatedCheckboxesMemory + "\n";
			advScript += ADDFindFunctionReturnScript(advUndoEssential) + "\n";
			advScript += advEnd;

			// Line endings are normalised to "\n", then the text is split at every run of three or
			// more newlines and rejoined with one "\n" each. For example, "a\n\n\n\nb" becomes
			// "a\nb\n", while a single blank line survives.
			string[] arrAdv = Regex.Split(Regex.Replace(advScript, @"(?:\r\n|[\r\n])", "\n"), @"\n{3,}");
			string combAdv = "";
			foreach (string str in arrAdv)
			{
				combAdv += str + "\n";
			}

			// The file is overwritten, not appended to.
			File.WriteAllText(fileNameADDTxt, combAdv);
		}
		
		// [EZD] - Open Current Localizations Import To dictStringStringEZDBtnContent
		public void EZDCreateDictBtnContentsBasedOnFileName(string fileName)
		{
			// The file holds name;text pairs. For "b1;One;\nb2;Two;" the split gives b1, One, b2,
			// Two and a trailing empty item, which the Count - 1 bound skips. The dictionary is
			// replaced only when the file exists; otherwise the old one stays and a message is
			// shown.
			if (CheckFileExists(fileName))
			{
				dictStringStringEZDBtnContent = new Dictionary<string, string>();
				stringEZDBtnContent = "";
				stringEZDBtnContent = File.ReadAllText(fileName);
				// Line breaks are removed rather than treated as separators, so entries are
				// delimited only by ';'.
				string strBtnContent = stringEZDBtnContent.Replace("\n", "").Replace("\r", "");
				List<string> listBtnContent = strBtnContent.Split(';').ToList();
				for (int i = 0; i < listBtnContent.Count() - 1; i += 2)
				{
					// Keys are not trimmed here; the first occurrence of a name wins and later
					// duplicates are ignored.
					if (!dictStringStringEZDBtnContent.ContainsKey(listBtnContent[i]))
					{
						dictStringStringEZDBtnContent.Add(listBtnContent[i], listBtnContent[i + 1]);
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(fileName + " " + sfiledoesnotexistmessage);
			}
		}
		
		// [EZD] - Open Current Localizations Import To dictStringStringEZDToolTips_
		public void EZDCreateDictTTBasedOnFileName(string fileName)
		{
			// Same pairing as the button-text file, but keys and values are trimmed.
			if (CheckFileExists(fileName))
			{
				stringEZDToolTips = "";
				dictStringStringEZDToolTips = new Dictionary<string, string>();
				stringEZDToolTips = File.ReadAllText(fileName);
				string strEZDTts = stringEZDToolTips.Replace("\n", "").Replace("\r", "");
				List<string> listEZD = strEZDTts.Split(';').ToList();
				for (int i = 0; i < listEZD.Count() - 1; i += 2)
				{
					if (!dictStringStringEZDToolTips.ContainsKey(listEZD[i].Trim()))
					{
						dictStringStringEZDToolTips.Add(listEZD[i].Trim(), listEZD[i + 1].Trim());
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(fileName + " " + sfiledoesnotexistmessage);
			}
		}

		// [EZD] - Generate EZDebloater Buttons
		public void EZDCreateButtons()
		{
			// The file is read in groups of four items: left name, left text, right name, right
			// text.
			string currentButtonsTxtFile = fileNameEZDButtonsTxt;
			if (CheckFileExists(currentButtonsTxtFile))
			{
				spEZDColOne.Children.Clear();
				spEZDColTwo.Children.Clear();
				string allTxtEZD = File.ReadAllText(currentButtonsTxtFile);
				string strEZD = allTxtEZD.Replace("\n", "").Replace("\r", "");
				List<string> listEZD = strEZD.Split(';').ToList();
				List<string> listEZDLeft = new List<string>();
				List<string> listEZDRight = new List<string>();
				// Indexes i + 1 to i + 3 are read unchecked, so the item count must be a multiple
				// of four. A trailing ';' adds an empty item, which makes the count 4n + 1 and
				// throws ArgumentOutOfRangeException.
				for (int i = 0; i < listEZD.Count; i += 4)
				{
					listEZDLeft.Add(listEZD[i]);
					listEZDLeft.Add(listEZD[i + 1]);
					listEZDRight.Add(listEZD[i + 2]);
					listEZDRight.Add(listEZD[i + 3]);
				}

				listBtnsEZD = new List<Button>();

				// Each group adds two items to each side, so this test holds whenever the loop
				// above completes.
				if (listEZDLeft.Count % 2 == 0 & listEZDRight.Count % 2 == 0)
				{
					int listEZDLeftCount = listEZDLeft.Count / 2;
					int listEZDRightCount = listEZDRight.Count / 2;
					Grid gridEZDLeft = new Grid();
					spEZDColOne.Children.Add(gridEZDLeft);
					for (int i = 0; i < listEZDLeftCount; i++)
					{
						Grid gridEZDTempLeft = new Grid();
						Button btnEZDTemp = new Button();
						// The file's name becomes the button's Name; translations, tooltips and
						// the refresh click all match on it, and WPF rejects names that are not
						// valid identifiers.
						btnEZDTemp.Name = listEZDLeft[(i * 2)];
						btnEZDTemp.Content = listEZDLeft[(i * 2) + 1];
						btnEZDTemp.Click += EZDButtons_Click;
						btnEZDTemp.Height = 32;
						btnEZDTemp.Width = 185;
						// listBtnsEZD collects the left column first, then the right.
						listBtnsEZD.Add(btnEZDTemp);
						gridEZDTempLeft.Margin = new Thickness(5, 5, 5, 5);
						gridEZDTempLeft.Children.Add(btnEZDTemp);
						// One row is added per button and the wrapper grid is placed in row i, so
						// buttons stack top to bottom in file order.
						gridEZDLeft.RowDefinitions.Add(new RowDefinition());
						gridEZDLeft.Children.Add(gridEZDTempLeft);
						Grid.SetRow(gridEZDTempLeft, i);
					}
					Grid gridEZDRight = new Grid();
					spEZDColTwo.Children.Add(gridEZDRight);
					for (int i = 0; i < listEZDRightCount; i++)
					{
						Grid gridEZDTempRight = new Grid();
						Button btnEZDTemp = new Button();
						btnEZDTemp.Name = listEZDRight[(i * 2)];
						btnEZDTemp.Content = listEZDRight[(i * 2) + 1];
						btnEZDTemp.Click += EZDButtons_Click;
						btnEZDTemp.Height = 32;
						btnEZDTemp.Width = 185;
						listBtnsEZD.Add(btnEZDTemp);
						gridEZDTempRight.Margin = new Thickness(5, 5, 5, 5);
						gridEZDTempRight.Children.Add(btnEZDTemp);
						gridEZDRight.RowDefinitions.Add(new RowDefinition());
						gridEZDRight.Children.Add(gridEZDTempRight);
						Grid.SetRow(gridEZDTempRight, i);
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(currentButtonsTxtFile + " " + sfiledoesnotexistmessage);
			}
		}

		// [EZD] - Generate READIT EZDebloater Buttons with TT
		public void EZDCreateButtonsWithReadEditButtons()
		{
			string currentButtonsTxtFile = fileNameEZDButtonsTxt;
			// This builder does not clear the columns, so callers must do it first, as the EZ
			// refresh methods do.
			if (CheckFileExists(currentButtonsTxtFile) & CheckFileExists(currentButtonsTxtFile))
			{
				string allTxtEZD = File.ReadAllText(currentButtonsTxtFile);
				string strEZD = allTxtEZD.Replace("\n", "").Replace("\r", "");
				List<string> listEZD = strEZD.Split(';').ToList();
				List<string> listEZDLeft = new List<string>();
				List<string> listEZDRight = new List<string>();
				for (int i = 0; i < listEZD.Count; i += 4)
				{
					listEZDLeft.Add(listEZD[i]);
					listEZDLeft.Add(listEZD[i + 1]);
					listEZDRight.Add(listEZD[i + 2]);
					listEZDRight.Add(listEZD[i + 3]);
				}

				listBtnsEZD = new List<Button>();

				if (listEZDLeft.Count % 2 == 0 & listEZDRight.Count % 2 == 0)
				{
					int listEZDLeftCount = listEZDLeft.Count / 2;
					int listEZDRightCount = listEZDRight.Count / 2;
					Grid gridEZDLeft = new Grid();
					spEZDColOne.Children.Add(gridEZDLeft);
					for (int i = 0; i < listEZDLeftCount; i++)
					{
						Grid gridEZDTempLeft = new Grid();
						Button btnEZDTemp = new Button();
						StackPanel spEZDTempButtons = new StackPanel();
						spEZDTempButtons.Orientation = Orientation.Horizontal;
						// The "RE" button shares the main button's Name but opens
						// EZDReadEditWindow. It is not added to listBtnsEZD, so translation never
						// changes its text.
						Button btnEZDEditReadButtonLeft = new Button();
						btnEZDEditReadButtonLeft.Name = listEZDLeft[(i * 2)];
						btnEZDEditReadButtonLeft.Content = "RE";
						btnEZDEditReadButtonLeft.Click += EZDReadEditWindow;
						btnEZDEditReadButtonLeft.Height = 32;
						btnEZDEditReadButtonLeft.Width = 32;
						btnEZDEditReadButtonLeft.Margin = new Thickness(0, 0, 3, 0);

						btnEZDTemp.Name = listEZDLeft[(i * 2)];
						btnEZDTemp.Content = listEZDLeft[(i * 2) + 1];
						btnEZDTemp.Click += EZDButtons_Click;
						btnEZDTemp.Height = 32;
						// The 145-wide button plus the 32-wide "RE" button and its 3-unit right
						// margin take 180 units, close to the 185 used without edit buttons.
						btnEZDTemp.Width = 145;
						listBtnsEZD.Add(btnEZDTemp);
						
						spEZDTempButtons.Children.Add(btnEZDEditReadButtonLeft);
						spEZDTempButtons.Children.Add(btnEZDTemp);
						
						gridEZDTempLeft.Margin = new Thickness(5, 5, 5, 5);
						gridEZDTempLeft.Children.Add(spEZDTempButtons);
						gridEZDLeft.RowDefinitions.Add(new RowDefinition());
						gridEZDLeft.Children.Add(gridEZDTempLeft);
						Grid.SetRow(gridEZDTempLeft, i);
					}
					Grid gridEZDRight = new Grid();
					spEZDColTwo.Children.Add(gridEZDRight);
					for (int i = 0; i < listEZDRightCount; i++)
					{
						Grid gridEZDTempRight = new Grid();
						Button btnEZDTemp = new Button();
						StackPanel spEZDTempButtons = new StackPanel();
						spEZDTempButtons.Orientation = Orientation.Horizontal;
						Button btnEZDEditReadButtonLeft = new Button();
						btnEZDEditReadButtonLeft.Name = listEZDRight[(i * 2)];
						btnEZDEditReadButtonLeft.Content = "RE";
						btnEZDEditReadButtonLeft.Click += EZDReadEditWindow;
						btnEZDEditReadButtonLeft.Height = 32;
						btnEZDEditReadButtonLeft.Width = 32;
						btnEZDEditReadButtonLeft.Margin = new Thickness(0, 0, 3, 0);

						btnEZDTemp.Name = listEZDRight[(i * 2)];
						btnEZDTemp.Content = listEZDRight[(i * 2) + 1];
						btnEZDTemp.Click += EZDButtons_Click;
						btnEZDTemp.Height = 32;
						btnEZDTemp.Width = 145;
						listBtnsEZD.Add(btnEZDTemp);

						spEZDTempButtons.Children.Add(btnEZDEditReadButtonLeft);
						spEZDTempButtons.Children.Add(btnEZDTemp);

						gridEZDTempRight.Margin = new Thickness(5, 5, 5, 5);
						gridEZDTempRight.Children.Add(spEZDTempButtons);
						gridEZDRight.RowDefinitions.Add(new RowDefinition());
						gridEZDRight.Children.Add(gridEZDTempRight);
						Grid.SetRow(gridEZDTempRight, i);
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(currentButtonsTxtFile + " " + sfiledoesnotexistmessage);
			}
		}

		// [EZD] - Add Tooltips From dictStringStringEZDToolTips to listBtnsEZD Buttons
		public void EZDAddTTtoBtns()
		{
			for (int i = 0; i < listBtnsEZD.Count; i++)
			{
				// The tooltip is the button's current Content plus ": " plus the file text. Its
				// prefix therefore depends on whether button text was replaced before this call.
				string currButtonName = listBtnsEZD[i].Name.Trim();
				if (dictStringStringEZDToolTips.ContainsKey(currButtonName))
				{
					listBtnsEZD[i].ToolTip = listBtnsEZD[i].Content.ToString() + ": " + dictStringStringEZDToolTips[currButtonName];
				}
			}
		}

		// [EZD] - Change Button Contents Of listBtnsEZD Buttons
		public void EZDChangeBtnContentsofBtns()
		{
			for (int i = 0; i < listBtnsEZD.Count; i++)
			{
				// Unlike the tooltip lookup, the Name is used untrimmed.
				string currButtonName = listBtnsEZD[i].Name;
				if (dictStringStringEZDBtnContent.ContainsKey(currButtonName))
				{
					listBtnsEZD[i].Content = dictStringStringEZDBtnContent[currButtonName];
				}
			}
		}

		// [EZD] - Create Buttons With Tooltips BASED ON LANG
		public void EZDCreateButtonsWithTTBasedOnLang()
		{
			// Tooltips are applied before button names are changed, so here their prefix is the
			// text from the buttons file.
			EZDCreateButtons();
			EZDChangeTTBasedOnLang();
			EZDChangeBCBasedOnLang();
		}

		// [EZD] - Create Buttons With Tooltips BASED ON LANG
		public void EZDCreateButtonsWithTTBasedOnLangWithReadEditButtons()
		{
			// Same as the plain builder, but the buttons come with read/edit companions.
			EZDCreateButtonsWithReadEditButtons();
			EZDChangeTTBasedOnLang();
			EZDChangeBCBasedOnLang();
		}

		// [EZD] - Load Specified ToolTips Based On Current ToolTips Programmer Filename
		public void EZDAddTTBasedOnFileName(string fileName)
		{
			// The dictionary must be loaded before it is applied to the existing buttons.
			EZDCreateDictTTBasedOnFileName(fileName);
			EZDAddTTtoBtns();
		}

		// [EZD] - ChangeBtnContentsBasedOnLanguage
		public void EZDChangeBtnContentsBasedOnFileName(string fileName)
		{
			// Only buttons already in listBtnsEZD receive new text.
			EZDCreateDictBtnContentsBasedOnFileName(fileName);
			EZDChangeBtnContentsofBtns();
		}

		// ----------------------------------------------------------------------------------
		// END EZD FUNCTIONS
		// ----------------------------------------------------------------------------------

		// ----------------------------------------------------------------------------------
		// BEGIN FTD FUNCTIONS
		// ----------------------------------------------------------------------------------
		// [FTD] - Load Specified RadioButtonString Contents Based On Current RadioButtonNames Programmer Filename
		public void FTDChangeRbtnContentsBasedOnFileName(string fileName)
		{
			// The dictionary is filled first, then applied by Name to the radio buttons in
			// listRbtnsFTD.
			FTDCreateDictRbtnContentsBasedOnFileName(fileName);
			FTDChangeRbtnContentsofRbtns();
		}

		/// <summary>
		/// Every section comment string is removed before splitting, so comments do not shift the
		/// name;text pairing. With a comment C, "C;r1;One;" would otherwise pair C with r1.
		/// </summary>
		public void FTDCreateDictRbtnContentsBasedOnFileName(string fileName)
		{
			if (CheckFileExists(fileName))
			{
				dictStringStringFTDRbtnContent = new Dictionary<string, string>();
				stringFTDRbtnContent = "";
				stringFTDRbtnContent = File.ReadAllText(fileName);
				string strFTDRbtnContent = stringFTDRbtnContent.Replace("\n", "").Replace("\r", "");
				foreach (string str in listStringFTDSectionComments)
				{
					strFTDRbtnContent = strFTDRbtnContent.Replace(str, "");
				}
				List<string> listFTDRbtn = strFTDRbtnContent.Split(';').ToList();
				for (int i = 0; i < listFTDRbtn.Count() - 1; i += 2)
				{
					if (!dictStringStringFTDRbtnContent.ContainsKey(listFTDRbtn[i].Trim()))
					{
						dictStringStringFTDRbtnContent.Add(listFTDRbtn[i].Trim(), listFTDRbtn[i + 1].Trim());
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(fileName + " " + sfiledoesnotexistmessage);
			}
		}
		
		/// <summary>
		/// Radio buttons whose Name has no entry keep their current text.
		/// </summary>
		public void FTDChangeRbtnContentsofRbtns()
		{
			for (int i = 0; i < listRbtnsFTD.Count; i++)
			{
				string currRbtnName = listRbtnsFTD[i].Name;
				if (dictStringStringFTDRbtnContent.ContainsKey(currRbtnName))
				{
					listRbtnsFTD[i].Content = dictStringStringFTDRbtnContent[currRbtnName];
				}
			}
		}
		// ----------------------------------------------------------------------------------
		// END FTD FUNCTIONS
		// ----------------------------------------------------------------------------------

		// ADD Open CheckBox Content File Based on File Name
		private void ADDChangeCheckBoxContentsBasedOnFileName(string fileName)
		{
			// The new dictionary is applied to the checkboxes in listChksADD, which must already
			// be built.
			ADDCreateDictChkContentsBasedOnFileName(fileName);
			ADDChangeChkContentsOfChks();
		}

		// ADD Open CheckBox Content File Based on File Name and Creates the CheckBox Content Dict
		private void ADDCreateDictChkContentsBasedOnFileName(string fileName)
		{
			// The file holds checkbox-name;text pairs, trimmed, with the first duplicate kept. A
			// missing file leaves the previous dictionary in place.
			if (CheckFileExists(fileName))
			{
				dictStringStringADDChkContent = new Dictionary<string, string>();
				stringADDChkContent = "";
				stringADDChkContent = File.ReadAllText(fileName);
				string strADDChkContent = stringADDChkContent.Replace("\n", "").Replace("\r", "");
				List<string> listADDChk = strADDChkContent.Split(';').ToList();
				for (int i = 0; i < listADDChk.Count() - 1; i += 2)
				{
					if (!dictStringStringADDChkContent.ContainsKey(listADDChk[i].Trim()))
					{
						dictStringStringADDChkContent.Add(listADDChk[i].Trim(), listADDChk[i + 1].Trim());
					}
				}
			}
			else
			{
				ModernWpf.MessageBox.Show(fileName + " " + sfiledoesnotexistmessage);
			}
		}

		// ADD Change Contents of dictStringStringADDChkContent From Current File
		private void ADDChangeChkContentsOfChks()
		{
			// Checkbox Names come from ADDCreateDictCboxString, so the file's names must match
			// those derived names.
			for (int i = 0; i < listChksADD.Count; i++)
			{
				string currChkName = listChksADD[i].Name;
				if (dictStringStringADDChkContent.ContainsKey(currChkName))
				{
					listChksADD[i].Content = dictStringStringADDChkContent[currChkName];
				}
			}
		}

		// [General] - Open File, Create List, Create Dict
		public void ADDOpenFileCreateListCreateDictTT(string fileNameADDToolTips)
		{
			// The three steps depend on each other in this order: read, split, then build the
			// dictionary.
			ADDOpenTTFile(fileNameADDToolTips);
			ADDCreateTTList();
			ADDCreateTTDict();
		}

		// [General] - Open ADD ToolTips File
		public void ADDOpenTTFile(string fileName)
		{
			// When the file is missing, stringADDToolTips keeps its previous value and the list
			// built from it stays unchanged.
			if (CheckFileExists(fileName))
			{
				stringADDToolTips = "";
				stringADDToolTips = File.ReadAllText(fileName);
			}
			else
			{
				ModernWpf.MessageBox.Show(fileName + " file does not exist!");
			}
		}

		// [ADD] - Create listStringADDToolTips 
		public void ADDCreateTTList()
		{
			// The list holds every split item, including the empty one after a trailing ';', and
			// pairing into name and text happens in ADDCreateTTDict.
			listStringADDToolTips = new List<string>();
			string strADD = stringADDToolTips.Replace("\n", "").Replace("\r", "");
			List<string> listADD = strADD.Split(';').ToList();
			listStringADDToolTips = listADD;
		}
	}
}
