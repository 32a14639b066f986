/*
 * Loads localized text into the main window from text files and applies it as advanced-debloater
 * checkbox tooltips, fine-tuning radio button tooltips and UI labels. Each language method builds
 * a path from a localization folder, a subfolder and a language code, then hands it to a sequence
 * of load, list, dictionary and apply calls. The folder is chosen from windowsOSVersion, then
 * overridden by userSelectedOSVersion when the user picked one. ChangeUILanguage copies every
 * entry of dictStringStringUI into string fields and then onto the named controls. Two key
 * handlers let Enter start the fine-tuning searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using ModernWpf;
using Expander = System.Windows.Controls.Expander;
using TabControl = System.Windows.Controls.TabControl;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow : Window
    {
        #region Adv Debloat Functions
        /// <summary>
        /// Rebuilds dictStringStringADDToolTips from listStringADDToolTips, read as alternating key
        /// and tooltip lines. Each call starts from a new empty dictionary, so entries from an
        /// earlier file do not survive.
        /// </summary>
        public void ADDCreateTTDict()
        {
            dictStringStringADDToolTips = new Dictionary<string, string>();

            for (int i = 0; i < listStringADDToolTips.Count() - 1; i = i + 2)
            {
                // A key already present is skipped, so the first pair for a key keeps its text.
                // Keys are trimmed both when tested and when stored.
                if (!dictStringStringADDToolTips.ContainsKey(listStringADDToolTips[i].Trim()))
                {
                    dictStringStringADDToolTips.Add(listStringADDToolTips[i].Trim(), listStringADDToolTips[i + 1].Trim());
                }
            }
        }

        /// <summary>
        /// Loads the tooltip file through ADDOpenFileCreateListCreateDictTT, then gives each
        /// checkbox in dictCboxStringADDScript a tooltip from dictStringStringADDToolTips. The
        /// first pass builds lookup keys from every checkbox's DataContext text. The second pass
        /// tests those keys against each checkbox in turn and stops at the first one that matches.
        /// </summary>
        public void ADDAddTTBasedOnFileName(string fileName)
        {
            ADDOpenFileCreateListCreateDictTT(fileName);

            string cBoxDataContextStr = "";
            string firstTwoWith = "";
            string firstTwoWithNoSpaceLower = "";
            // Maps each lookup key, the lowercased and trimmed result of
            // ReturnFirstTwoWordsNoSpaceLower, to the text from
            // ReturnFirstTwoWordsWithSpaceAndCaps. That second text is what gets searched for
            // inside the DataContext strings.
            Dictionary<string, string> dictTempStrStrFirstTwoWithFirstTwoWithNoSpaceLower = new Dictionary<string, string>();
            List<string> listTempStrFirstTwoWithNoSpaceLower = new List<string>();

            foreach (var keyPair in dictCboxStringADDScript)
            {
                CheckBox itemCBox = keyPair.Key;
                // Every checkbox used as a key must have a non-null DataContext, because
                // ToString() is called on it here and again in the second pass.
                cBoxDataContextStr = itemCBox.DataContext.ToString().Trim();

                firstTwoWith = ReturnFirstTwoWordsWithSpaceAndCaps(cBoxDataContextStr);
                firstTwoWithNoSpaceLower = ReturnFirstTwoWordsNoSpaceLower(cBoxDataContextStr).ToLower().Trim();
                // The indexer overwrites, so when two checkboxes produce the same key, the later
                // checkbox's search text replaces the earlier one.
                dictTempStrStrFirstTwoWithFirstTwoWithNoSpaceLower[firstTwoWithNoSpaceLower] = firstTwoWith;
                // The list keeps insertion order and keeps duplicates. Keys are therefore tried in
                // checkbox order, and a repeated key is simply tested again.
                listTempStrFirstTwoWithNoSpaceLower.Add(firstTwoWithNoSpaceLower);
            }

            foreach (var keyPair in dictCboxStringADDScript)
            {
                CheckBox itemCBox = keyPair.Key;
                cBoxDataContextStr = itemCBox.DataContext.ToString().Trim();

                foreach (string item in listTempStrFirstTwoWithNoSpaceLower)
                {
                    // This lookup cannot miss, because every key placed in the list was also
                    // written to the temporary dictionary in the first pass.
                    string searchWordStr = dictTempStrStrFirstTwoWithFirstTwoWithNoSpaceLower[item];

                    // This is a case-sensitive substring test, so a checkbox can match another
                    // checkbox's search text. Example: if an earlier key's text is "Remove Edge"
                    // and this checkbox reads "Remove Edge Updates", the earlier key is tried
                    // first. It wins if it has a tooltip entry.
                    if (cBoxDataContextStr.Contains(searchWordStr))
                    {
                        // A key that matches but has no tooltip entry does not end the search, so
                        // a later key can still supply the tooltip.
                        if (dictStringStringADDToolTips.ContainsKey(item))
                        {
                            // The break keeps the first usable match. A checkbox with no usable
                            // match keeps whatever tooltip it already had.
                            keyPair.Key.ToolTip = dictStringStringADDToolTips[item];
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
        }
        #endregion

        #region FTD RBTNS Functions
        /// <summary>
        /// Calls GetLanguageAndSetCurrentWDLanguageDefaultEN to set currentWDLanguage. It then
        /// builds the fine-tuning tooltip path and runs the radio button tooltip steps on it. For
        /// code "de" with Windows 11 selected, the path is
        /// "LocalizationsWin11\finetuningdebloater\ftdtooltips_de.txt".
        /// </summary>
        public void ChangeFTDRbtnsToolTipsBaseOnCurrentLang()
        {
            GetLanguageAndSetCurrentWDLanguageDefaultEN();

            // The generic folder is used only when neither OS variable is exactly "win10" or
            // "win11".
            string locFolder = "Localizations\\";

            if (windowsOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (windowsOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }


            // This check runs after the detected-OS check, so a user choice overrides the detected
            // one. Example: windowsOSVersion "win10" with userSelectedOSVersion "win11" gives
            // "LocalizationsWin11\\".
            if (userSelectedOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (userSelectedOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }


            string ftdFolder = "finetuningdebloater\\";
            string ftdRadioFileStartStr = "ftdradiobuttonnames_";
            string ftdTTFileStartStr = "ftdtooltips_";

            string ftdRadioFile = locFolder + ftdFolder + ftdRadioFileStartStr + currentWDLanguage.Code + ".txt";
            string ftdTTfile = locFolder + ftdFolder + ftdTTFileStartStr + currentWDLanguage.Code + ".txt";

            // Stores the language name and tooltip path in fields, so other code can see which
            // translation file is in use.
            sCurrentLanguage = currentWDLanguage.Name;
            currentTranslatedToolTipsPathAndFilenameFTD = ftdTTfile;

            // These four calls run in this fixed order: the file is opened first, then the list,
            // then the dictionary, and finally the tooltips are applied to the radio buttons.
            FTDOpenToolTipsFileSelection(ftdTTfile);

            FTDMakeRbtnsToolTipsList();

            FTDMakeRbtnsToolTipsDict();

            FTDAddToolTipsToAllRbtns();
        }
        #endregion

        #region "UI Functions"
        /// <summary>
        /// Takes the two-letter code of the current UI culture, such as "de" for a German culture,
        /// and stores it in osLang. It then loads the matching UI text file when listWDLanguage has
        /// an entry with that code. If no entry matches, no file is opened and the window text
        /// stays as it was.
        /// </summary>
        public void GetLanguageChangeUILang()
        {
            osLang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            string locFolder = "Localizations\\";

            if (windowsOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (windowsOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }


            if (userSelectedOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (userSelectedOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }

            string uiFolder = "ui\\";
            string fileNameStart = "ui_";
            string fileNameEnd = ".txt";
            string currentFile = "";

            // Codes are compared after trimming both sides, and the comparison is exact and
            // case-sensitive. If several entries share a code, the same file is loaded and applied
            // once for each of them.
            foreach (WDLanguage item in listWDLanguage)
            {
                if (item.Code.Trim() == osLang.Trim())
                {
                    currentFile = locFolder + uiFolder + fileNameStart + item.Code.Trim() + fileNameEnd;

                    OpenUIFileSelection(currentFile);
                    MakeUIList();
                    MakeUIDict();
                    // ChangeUILanguage reads dictStringStringUI, so it runs only after the calls
                    // before it have handled the new file.
                    ChangeUILanguage();
                }
            }
        }

        /// <summary>
        /// Does the same as GetLanguageChangeUILang, except that it reuses the osLang already
        /// stored instead of reading the culture again. It relies on osLang having been set
        /// earlier, because osLang.Trim() is called for every language entry. It is meant to run
        /// after userSelectedOSVersion changes, so the folder choice can switch.
        /// </summary>
        public void UserSelectedOSAndChangeUILang()
        {
            string locFolder = "Localizations\\";

            if (windowsOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (windowsOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }


            if (userSelectedOSVersion == "win10")
            {
                locFolder = "LocalizationsWin10\\";
            }
            else if (userSelectedOSVersion == "win11")
            {
                locFolder = "LocalizationsWin11\\";
            }

            string uiFolder = "ui\\";
            string fileNameStart = "ui_";
            string fileNameEnd = ".txt";
            string currentFile = "";

            foreach (WDLanguage item in listWDLanguage)
            {
                if (item.Code.Trim() == osLang.Trim())
                {
                    currentFile = locFolder + uiFolder + fileNameStart + item.Code.Trim() + fileNameEnd;

                    OpenUIFileSelection(currentFile);
                    MakeUIList();
                    MakeUIDict();
                    ChangeUILanguage();
                }
            }

        }

        /// <summary>
        /// Works in two phases. First, every needed key is read from dictStringStringUI into its
        /// string field. Then those fields are written onto the window's menus, tabs, text blocks
        /// and buttons.
        /// </summary>
        public void ChangeUILanguage()
        {
            try
            {
                // Each lookup throws when its key is missing from the UI file. The fields assigned
                // before that point hold the new language, and the fields after it keep their
                // previous values.
                swindowtitle = dictStringStringUI["swindowtitle"];
                sversionmenu = dictStringStringUI["sversionmenu"];
                soptionsmenu = dictStringStringUI["soptionsmenu"];
                sopenmenuitem = dictStringStringUI["sopenmenuitem"];
                sopenps1menuitem = dictStringStringUI["sopenps1menuitem"];
                sdebloatpresetmenuitem = dictStringStringUI["sdebloatpresetmenuitem"];
                swindowsdefaultpresetmenuitem = dictStringStringUI["swindowsdefaultpresetmenuitem"];
                soppositemenuitem = dictStringStringUI["soppositemenuitem"];
                sclearallmenuitem = dictStringStringUI["sclearallmenuitem"];
                smodemenu = dictStringStringUI["smodemenu"];
                snormalmenuitem = dictStringStringUI["snormalmenuitem"];
                seditmenuitem = dictStringStringUI["seditmenuitem"];
                slanguagemenu = dictStringStringUI["slanguagemenu"];
                sthememenu = dictStringStringUI["sthememenu"];
                sdarkmenuitem = dictStringStringUI["sdarkmenuitem"];
                slightmenuitem = dictStringStringUI["slightmenuitem"];
                saccessibilitymenu = dictStringStringUI["saccessibilitymenu"];
                sscaledownmenuitem = dictStringStringUI["sscaledownmenuitem"];
                sscalemenuitem = dictStringStringUI["sscalemenuitem"];
                sscaleupmenuitem = dictStringStringUI["sscaleupmenuitem"];
                saboutmenu = dictStringStringUI["saboutmenu"];
                sdonatemenu = dictStringStringUI["sdonatemenu"];

                sezdebloatertabtbk = dictStringStringUI["sezdebloatertabtbk"];
                sadvanceddebloatertabtbk = dictStringStringUI["sadvanceddebloatertabtbk"];
                sfinetuningdebloatertabtbk = dictStringStringUI["sfinetuningdebloatertabtbk"];

                sezdebloatertbk = dictStringStringUI["sezdebloatertbk"];
                sezdscriptscrollbarstbk = dictStringStringUI["sezdscriptscrollbarstbk"];
                sezdreadbtn = dictStringStringUI["sezdreadbtn"];
                sezdeditbtn = dictStringStringUI["sezdeditbtn"];
                sezdrunscriptbtn = dictStringStringUI["sezdrunscriptbtn"];
                sezdoutputtbk = dictStringStringUI["sezdoutputtbk"];
                sezdclearbtn = dictStringStringUI["sezdclearbtn"];

                sthirdpartytab = dictStringStringUI["sthirdpartytab"];
                sbrowsersthirdpartytab = dictStringStringUI["sbrowsersthirdpartytab"];
                scommunicationsthirdpartytab = dictStringStringUI["scommunicationsthirdpartytab"];
                sdevelopmentthirdpartytab = dictStringStringUI["sdevelopmentthirdpartytab"];
                sdocumentthirdpartytab = dictStringStringUI["sdocumentthirdpartytab"];
                sgamesthirdpartytab = dictStringStringUI["sgamesthirdpartytab"];
                smicrosofttoolsthirdpartytab = dictStringStringUI["smicrosofttoolsthirdpartytab"];
                smultimediatoolsthirdpartytab = dictStringStringUI["smultimediatoolsthirdpartytab"];
                sprotoolsthirdpartytab = dictStringStringUI["sprotoolsthirdpartytab"];
                sutilitiesthirdpartytab = dictStringStringUI["sutilitiesthirdpartytab"];
                
                swindowsapptab = dictStringStringUI["swindowsapptab"];
                sprivacytelemetrytab = dictStringStringUI["sprivacytelemetrytab"];
                suipersonalizationtab = dictStringStringUI["suipersonalizationtab"];
                sonedrivetab = dictStringStringUI["sonedrivetab"];
                ssystemtab = dictStringStringUI["ssystemtab"];
                sstartmenutab = dictStringStringUI["sstartmenutab"];
                suwpappstab = dictStringStringUI["suwpappstab"];
                sgamingtab = dictStringStringUI["sgamingtab"];
                sdefendersecuritytab = dictStringStringUI["sdefendersecuritytab"];
                scontextmenutab = dictStringStringUI["scontextmenutab"];
                sothertab = dictStringStringUI["sothertab"];
                soutputtab = dictStringStringUI["soutputtab"];

                sftdoutputpowershellbtn = dictStringStringUI["sftdoutputpowershellbtn"];
                sftdsavebtn = dictStringStringUI["sftdsavebtn"];
                sftdsaveasbtn = dictStringStringUI["sftdsaveasbtn"];
                sftdoutputradiobuttonsbtn = dictStringStringUI["sftdoutputradiobuttonsbtn"];
                sftdrbtnsavebtn = dictStringStringUI["sftdrbtnsavebtn"];
                sftdrbtnsaveasbtn = dictStringStringUI["sftdrbtnsaveasbtn"];
                sftdrunpowershellbtn = dictStringStringUI["sftdrunpowershellbtn"];

                swelcomemessage = dictStringStringUI["swelcomemessage"];
                sftdoutputmessage = dictStringStringUI["sftdoutputmessage"];
                sftdothermessage = dictStringStringUI["sftdothermessage"];
                seditmodemessage = dictStringStringUI["seditmodemessage"];
                snormalmodemessage = dictStringStringUI["snormalmodemessage"];

                scurrentos = dictStringStringUI["scurrentos"];
                sselectedos = dictStringStringUI["sselectedos"];
                swinosdoesnotmatchmessage = dictStringStringUI["swinosdoesnotmatchmessage"];

                sftdrbtnselectionfileloadmessage = dictStringStringUI["sftdrbtnselectionfileloadmessage"];
                sftdrbtnselectionfileloadnotcompmessage = dictStringStringUI["sftdrbtnselectionfileloadnotcompmessage"];
                sftdselectionfilenotfoundmessage = dictStringStringUI["sftdselectionfilenotfoundmessage"];
                sftdrbtnoutputmessage = dictStringStringUI["sftdrbtnoutputmessage"];
                sftdrbtnfilecreatemessage = dictStringStringUI["sftdrbtnfilecreatemessage"];
                sftdrbtnsavedchangesmessage = dictStringStringUI["sftdrbtnsavedchangesmessage"];

                sftdps1rbtnselectionfileloadmessage = dictStringStringUI["sftdps1rbtnselectionfileloadmessage"];
                sftdps1rbtnselectionfileloadnotcompmessage = dictStringStringUI["sftdps1rbtnselectionfileloadnotcompmessage"];
                sftdps1rbtnoutputmessage = dictStringStringUI["sftdps1rbtnoutputmessage"];
                sftdps1rbtnfilecreatemessage = dictStringStringUI["sftdps1rbtnfilecreatemessage"];
                sftdps1rbtnsavedchangesmessage = dictStringStringUI["sftdps1rbtnsavedchangesmessage"];

                saddchangessavedmessage = dictStringStringUI["saddchangessavedmessage"];

                sftdoppositemessage = dictStringStringUI["sftdoppositemessage"];
                sftdclearallmessage = dictStringStringUI["sftdclearallmessage"];
                sftddebloatpreset = dictStringStringUI["sftddebloatpreset"];
                sftddefaultpreset = dictStringStringUI["sftddefaultpreset"];

                sezdbtnpressedlongwaitmessage = dictStringStringUI["sezdbtnpressedlongwaitmessage"];
                sezdbtnpressedmessage = dictStringStringUI["sezdbtnpressedmessage"];

                sezdreadmodemessage = dictStringStringUI["sezdreadmodemessage"];
                sezdeditmodemessage = dictStringStringUI["sezdeditmodemessage"];

                sftdrereadedittitle = dictStringStringUI["sftdrereadedittitle"];
                sftdrechangessavedmessage = dictStringStringUI["sftdrechangessavedmessage"];
                sftdrefilenotexist = dictStringStringUI["sftdrefilenotexist"];
                sfiledoesnotexistmessage = dictStringStringUI["sfiledoesnotexistmessage"];
                srequiredfilesarenotfoundmessage = dictStringStringUI["srequiredfilesarenotfoundmessage"];
                sezdsummaryofscriptmessage = dictStringStringUI["sezdsummaryofscriptmessage"];
                serroruitxtmessage = dictStringStringUI["serroruitxtmessage"];
                serrorscriptmessage = dictStringStringUI["serrorscriptmessage"];

                sftdemptytboxmessage = dictStringStringUI["sftdemptytboxmessage"];

                sftdrefunctionnotfound = dictStringStringUI["sftdrefunctionnotfound"];

                sftdsearchbtn = dictStringStringUI["sftdsearchbtn"];
                sftdsearchtbk = dictStringStringUI["sftdsearchtbk"];
                sftdsearchradiobuttontbk = dictStringStringUI["sftdsearchradiobuttontbk"];
                sftdclearbtn = dictStringStringUI["sftdclearbtn"];

                sftdmainsearchtbk = dictStringStringUI["sftdmainsearchtbk"];

                sadvanceddebloatertbk = dictStringStringUI["sadvanceddebloatertbk"];

                sadddesktoppresetbtn = dictStringStringUI["sadddesktoppresetbtn"];
                saddlaptoppresetbtn = dictStringStringUI["saddlaptoppresetbtn"];
                saddminimalpresetbtn = dictStringStringUI["saddminimalpresetbtn"];
                saddvmpresetbtn = dictStringStringUI["saddvmpresetbtn"];
                saddseescriptbtn = dictStringStringUI["saddseescriptbtn"];

                saddundoalltbk = dictStringStringUI["saddundoalltbk"];
                saddundoallbtn = dictStringStringUI["saddundoallbtn"];

                saddrunscripttbk = dictStringStringUI["saddrunscripttbk"];
                saddrunscriptbtn = dictStringStringUI["saddrunscriptbtn"];

                saddstatusbarmessage = dictStringStringUI["saddstatusbarmessage"];
                sadvancedrunoutputtitle = dictStringStringUI["sadvancedrunoutputtitle"];

                saddundoallmessageboxmessage = dictStringStringUI["saddundoallmessageboxmessage"];
                saddundoallmessageboxcaption = dictStringStringUI["saddundoallmessageboxcaption"];

                saddrunscriptmessageboxmessage = dictStringStringUI["saddrunscriptmessageboxmessage"];
                saddrunscriptmessageboxcaption = dictStringStringUI["saddrunscriptmessageboxcaption"];

                saddchosenothingmessage = dictStringStringUI["saddchosenothingmessage"];
                saddclosebtn = dictStringStringUI["saddclosebtn"];

                stooltipenglish = dictStringStringUI["stooltipenglish"];
                stooltiptranslation = dictStringStringUI["stooltiptranslation"];
                sbuttonnameenglish = dictStringStringUI["sbuttonnameenglish"];
                sbuttonnametranslation = dictStringStringUI["sbuttonnametranslation"];
                scheckboxnameenglish = dictStringStringUI["scheckboxnameenglish"];
                scheckboxnametranslation = dictStringStringUI["scheckboxnametranslation"];
                sradiobuttonnameenglish = dictStringStringUI["sradiobuttonnameenglish"];
                sradiobuttonnametranslation = dictStringStringUI["sradiobuttonnametranslation"];

            }
            catch (Exception exT)
            {
                // On a missing key, serroruitxtmessage may still hold the previous language's
                // text, or its initial value, because it is only refreshed partway through the
                // lookups above. The exception text is appended to it.
                ModernWpf.MessageBox.Show(serroruitxtmessage + exT.ToString());
            }

            // The second phase runs even after a failed lookup, so a partly translated file leaves
            // a mix of old and new labels rather than stopping.
            Title = swindowtitle;
            versionmenu.Header = sversionmenu;
            optionsmenu.Header = soptionsmenu;
            openmenuitem.Header = sopenmenuitem;
            openps1menuitem.Header = sopenps1menuitem;
            debloatpresetmenuitem.Header = sdebloatpresetmenuitem;
            windowsdefaultpresetmenuitem.Header = swindowsdefaultpresetmenuitem;
            oppositemenuitem.Header = soppositemenuitem;
            clearallmenuitem.Header = sclearallmenuitem;
            modemenu.Header = smodemenu;
            normalmenuitem.Header = snormalmenuitem;
            editmenuitem.Header = seditmenuitem;
            languagemenu.Header = slanguagemenu;
            accessibilitymenu.Header = saccessibilitymenu;
            aboutmenu.Header = saboutmenu;
            donatemenu.Header = sdonatemenu;

            ezdebloatertbk.Text = sezdebloatertbk;
            // These easy-debloater controls are set inside their own try with an empty catch. An
            // exception here skips only the rest of this block, and the labels after it are still
            // applied.
            try
            {
                ezdscriptscrollbarstbk.Text = sezdscriptscrollbarstbk;
                ezdreadbtn.Content = sezdreadbtn;
                ezdeditbtn.Content = sezdeditbtn;
                ezdrunscriptbtn.Content = sezdrunscriptbtn;
                ezdoutputtbk.Text = sezdoutputtbk;
                ezdclearbtn.Content = sezdclearbtn;
            }
            catch { }

            // Third-party category tabs get their text through a text block inside each tab, not
            // through a tab header.
            thirdpartytabtbk.Text = sthirdpartytab;
            browsersthirdpartytabtbk.Text = sbrowsersthirdpartytab;
            communicationsthirdpartytabtbk.Text = scommunicationsthirdpartytab;
            developmentthirdpartytabtbk.Text = sdevelopmentthirdpartytab;
            documentthirdpartytabtbk.Text = sdocumentthirdpartytab;
            gamesthirdpartytabtbk.Text = sgamesthirdpartytab;
            microsofttoolsthirdpartytabtbk.Text = smicrosofttoolsthirdpartytab;
            multimediatoolsthirdpartytabtbk.Text = smultimediatoolsthirdpartytab;
            protoolsthirdpartytabtbk.Text = sprotoolsthirdpartytab;
            utilitiesthirdpartytabtbk.Text = sutilitiesthirdpartytab;

            windowsapptabtbk.Text = swindowsapptab;
            privacytelemetrytabtbk.Text = sprivacytelemetrytab;
            uipersonalizationtabtbk.Text = suipersonalizationtab;
            onedrivetabtbk.Text = sonedrivetab;
            systemtabtbk.Text = ssystemtab;
            startmenutabtbk.Text = sstartmenutab;
            uwpappstabtbk.Text = suwpappstab;
            gamingtabtbk.Text = sgamingtab;
            defendersecuritytabtbk.Text = sdefendersecuritytab;
            contextmenutabtbk.Text = scontextmenutab;
            othertabtbk.Text = sothertab;
            outputtabtbk.Text = soutputtab;

            // Each fine-tuning action button shows the same translated string as its content and
            // as its tooltip.
            ftdoutputpowershellbtn.Content = sftdoutputpowershellbtn;
            ftdoutputpowershellbtn.ToolTip = sftdoutputpowershellbtn;
            ftdsavebtn.Content = sftdsavebtn;
            ftdsavebtn.ToolTip = sftdsavebtn;
            ftdsaveasbtn.Content = sftdsaveasbtn;
            ftdsaveasbtn.ToolTip = sftdsaveasbtn;
            ftdoutputradiobuttonsbtn.Content = sftdoutputradiobuttonsbtn;
            ftdoutputradiobuttonsbtn.ToolTip = sftdoutputradiobuttonsbtn;
            ftdrbtnsavebtn.Content = sftdrbtnsavebtn;
            ftdrbtnsavebtn.ToolTip = sftdrbtnsavebtn;
            ftdrbtnsaveasbtn.Content = sftdrbtnsaveasbtn;
            ftdrbtnsaveasbtn.ToolTip = sftdrbtnsaveasbtn;
            ftdrunpowershellbtn.Content = sftdrunpowershellbtn;
            ftdrunpowershellbtn.ToolTip = sftdrunpowershellbtn;

            advanceddebloatertbk.Text = sadvanceddebloatertbk;
            adddesktoppresetbtn.Content = sadddesktoppresetbtn;
            addlaptoppresetbtn.Content = saddlaptoppresetbtn;
            addminimalpresetbtn.Content = saddminimalpresetbtn;
            addvmpresetbtn.Content = saddvmpresetbtn;
            addseescriptbtn.Content = saddseescriptbtn;
            addundoalltbk.Text = saddundoalltbk;
            addundoallbtn.Content = saddundoallbtn;
            addrunscripttbk.Text = saddrunscripttbk;
            addrunscriptbtn.Content = saddrunscriptbtn;

            // Theme menu labels and the three top-level tab titles are applied here, after the
            // other groups. Their fields were still filled in the first phase.
            thememenu.Header = sthememenu;
            darkmenuitem.Header = sdarkmenuitem;
            lightmenuitem.Header = slightmenuitem;
            ezdebloatertabtbk.Text = sezdebloatertabtbk;
            advanceddebloatertabtbk.Text = sadvanceddebloatertabtbk;
            finetuningdebloatertabtbk.Text = sfinetuningdebloatertabtbk;

            // The main search and the search tab share the sftdsearchbtn, sftdsearchradiobuttontbk
            // and sftdclearbtn texts. Only ftdmainsearchtbk has its own key.
            ftdsearchbtn.Content = sftdsearchbtn;
            ftdmainsearch.Content = sftdsearchbtn;
            ftdsearchtabtbk.Text = sftdsearchbtn;
            ftdmainsearchtabtbk.Text = sftdsearchbtn;
            ftdsearchtbk.Text = sftdsearchtbk;
            ftdmainsearchtbk.Text = sftdmainsearchtbk;
            ftdsearchradiobuttontbk.Text = sftdsearchradiobuttontbk;
            ftdmainsearchradiobuttontbk.Text = sftdsearchradiobuttontbk;
            ftdclearbtn.Content = sftdclearbtn;
            ftdmainclearbtn.Content = sftdclearbtn;

            // Called with two empty strings once every label has been set.
            OutputStatusBarMessage("","");
        }

        #region Main Search Tab Enter Key Event
        /// <summary>
        /// In the main search text box, Enter runs the same handler as the main search button. It
        /// passes this window as the sender and a new RoutedEventArgs, and every other key is
        /// ignored.
        /// </summary>
        private void FTDTboxMainSearchTab_EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                FTDMainSearchRbtns_Click(this, new RoutedEventArgs());
            }
        }
        #endregion

        #region Search Tab Enter Key Event
        /// <summary>
        /// In the search tab text box, Enter starts the search tab handler in the same way, so
        /// searching by button or by key follows the same path.
        /// </summary>
        private void FTDTboxSearchTab_EnterKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                FTDSearchRbtns_Click(this, new RoutedEventArgs());
            }
        }
        #endregion

        #endregion
    }
}
