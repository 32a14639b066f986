/*
 * Holds the window's program-wide static state and builds the window's controls in code. The state
 * covers the Windows version in use, the Config and Localizations file paths for each version, the
 * English UI texts, the texts and collections parsed from files, and one Section per Fine Tuning
 * category. InitializeComponent builds the visual tree top-down: a Viewbox around a three-row grid
 * holding the menu, nested tab controls and a status line, and it hooks every interactive control
 * to the class's handlers. Small static helpers put each element into a new grid row or column, a
 * docked slot, a tab, or a scroll viewer. Static fields are set when the class loads, while the
 * control fields stay null until InitializeComponent has run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Eventing.Reader;
using System.IO.Pipes;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using ModernWpf;
using System.Runtime.InteropServices.ComTypes;
using ModernWpf.Controls;


namespace WindowsUniversalDebloater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region variables
        /// <summary>
        /// This is read once, when the class loads, and never re-read. A build of exactly 22000
        /// gives "win11", and 21999 gives "win10".
        /// </summary>
        public static string windowsOSVersion = System.Environment.OSVersion.Version.Build >= 22000 ? "win11" : "win10"; // Windows 11 still reports version 10, from build 22000 on
        /// <summary>
        /// Until something assigns it, this equals neither "win10" nor "win11", so comparing it
        /// with windowsOSVersion cannot match.
        /// </summary>
        public static string userSelectedOSVersion = ""; // win10 or win11
        /// <summary>
        /// The instance is created at class load, so the field is never null even before any scale
        /// has been chosen.
        /// </summary>
        public static WDAccessibilityScale currentWDAccessibilityScale = new WDAccessibilityScale();
        /// <summary>
        /// The two-letter code matches the "_en" suffix that every English tooltip, name and UI
        /// file below carries.
        /// </summary>
        public static string osLang = "en"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sCurrentLanguage = "English"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// An empty string means neither theme has been recorded yet.
        /// </summary>
        public static string themeSettingDarkLight = "";
        /// <summary>
        ///  EZ Windows Debloater tab: names for button files
        ///</summary>
        public static string fileNameEZDTxtWin10 = "ConfigWin10\\ezdebloater\\ezdebloater.txt";
        /// <summary>
        /// These paths are relative. When passed to file APIs they resolve against the process's
        /// current directory, which is not always the executable's folder.
        /// </summary>
        public static string fileNameEZDTxtWin11 = "ConfigWin11\\ezdebloater\\ezdebloater.txt";
        /// <summary>
        /// Each file comes in three paths that differ only in the leading folder, ConfigWin10,
        /// ConfigWin11 or Config, so the folder layout under all three must keep the same subfolder
        /// and file names.
        /// </summary>
        public static string fileNameEZDTxt = "Config\\ezdebloater\\ezdebloater.txt";

        /// <summary>
        /// The EZ tooltip triple follows the same three-folder pattern, but it is rooted at the
        /// Localizations folders instead of Config.
        /// </summary>
        public static string englishEZDToolTipsPathAndFilenameWin10 = "LocalizationsWin10\\ezdebloater\\ezdtooltips_en.txt";
        public static string englishEZDToolTipsPathAndFilenameWin11 = "LocalizationsWin11\\ezdebloater\\ezdtooltips_en.txt";
        public static string englishEZDToolTipsPathAndFilename = "Localizations\\ezdebloater\\ezdtooltips_en.txt";

        /// <summary>
        /// The button-name file sits next to the tooltip file in the same ezdebloater subfolder of
        /// each Localizations folder.
        /// </summary>
        public static string englishEZDButtonNamesPathAndFilenameWin10 = "LocalizationsWin10\\ezdebloater\\ezdbuttonnames_en.txt";
        public static string englishEZDButtonNamesPathAndFilenameWin11 = "LocalizationsWin11\\ezdebloater\\ezdbuttonnames_en.txt";
        public static string englishEZDButtonNamesPathAndFilename = "Localizations\\ezdebloater\\ezdbuttonnames_en.txt";
        /// <summary>
        /// dictCboxStringADDScript   cboxname:Script.
        /// Advanced debloater tab: dictionary for checkbox names
        /// </summary>
        public static Dictionary<CheckBox, string> dictCboxStringADDScript = new Dictionary<CheckBox, string>(); // specific Config folder
        /// <summary>
        /// Keys are CheckBox instances compared by reference, so a lookup finds only the same
        /// control object that was added. Calling Add with a control that is already present throws
        /// ArgumentException.
        /// </summary>
        public static Dictionary<CheckBox, string> dictCboxStringADDScriptEnglish = new Dictionary<CheckBox, string>(); // specific Localizations folder
        /// <summary>
        /// This is a separate dictionary instance from the start, so adding to or removing from the
        /// other two checkbox dictionaries never changes it. Its string values are immutable, so a
        /// value shared with them cannot be altered through either one.
        /// </summary>
        public static Dictionary<CheckBox, string> dictCboxStringADDScriptCopy = new Dictionary<CheckBox, string>(); // specific Config folder : copy must always be ORIGINAL ENGLISH
        /// <summary>
        ///  Advanced debloater tab; names for language were names for checkboxes and tooltips are stored
        ///</summary>
        public static string englishADDToolTipsPathAndFilenameWin10 = "LocalizationsWin10\\advanceddebloater\\addtooltips_en.txt";
        /// <summary>
        /// The Windows 11 path differs from the Windows 10 one only in the top folder name.
        /// </summary>
        public static string englishADDToolTipsPathAndFilenameWin11 = "LocalizationsWin11\\advanceddebloater\\addtooltips_en.txt";
        public static string englishADDToolTipsPathAndFilename = "Localizations\\advanceddebloater\\addtooltips_en.txt";
        /// Advanced debloater tab.
        public static string englishADDCheckboxNamesPathAndFilenameWin10 = "LocalizationsWin10\\advanceddebloater\\addcheckboxnames_en.txt";
        /// <summary>
        /// The checkbox names file pairs with the tooltip file above, and both live in the
        /// advanceddebloater subfolder.
        /// </summary>
        public static string englishADDCheckboxNamesPathAndFilenameWin11 = "LocalizationsWin11\\advanceddebloater\\addcheckboxnames_en.txt";
        public static string englishADDCheckboxNamesPathAndFilename = "Localizations\\advanceddebloater\\addcheckboxnames_en.txt";
        /// <summary>
        ///  Fine Tuning debloater tab : names for files
        ///</summary>
        public static string fileNameFTDFunctionsTxtWin10 = "ConfigWin10\\finetuningdebloater\\functions.txt";
        /// <summary>
        /// The Fine Tuning functions file is read from Config folders, not Localizations, so it is
        /// not one of the translated files.
        /// </summary>
        public static string fileNameFTDFunctionsTxtWin11 = "ConfigWin11\\finetuningdebloater\\functions.txt";
        public static string fileNameFTDFunctionsTxt = "Config\\finetuningdebloater\\functions.txt";

        /// <summary>
        /// This holds the same three strings as fileNameFTDTT_ENWin10, fileNameFTDTT_ENWin11 and
        /// fileNameFTDTT_EN further down. They are separate fields, so assigning one never changes
        /// the other.
        /// </summary>
        public static string englishFTDToolTipsPathAndFilenameWin10 = "LocalizationsWin10\\finetuningdebloater\\ftdtooltips_en.txt";
        public static string englishFTDToolTipsPathAndFilenameWin11 = "LocalizationsWin11\\finetuningdebloater\\ftdtooltips_en.txt";
        public static string englishFTDToolTipsPathAndFilename = "Localizations\\finetuningdebloater\\ftdtooltips_en.txt";

        /// <summary>
        /// The radio button names file shares the finetuningdebloater subfolder with the tooltips
        /// file.
        /// </summary>
        public static string englishFTDRadioButtonNamesPathAndFilenameWin10 = "LocalizationsWin10\\finetuningdebloater\\ftdradiobuttonnames_en.txt";
        public static string englishFTDRadioButtonNamesPathAndFilenameWin11 = "LocalizationsWin11\\finetuningdebloater\\ftdradiobuttonnames_en.txt";
        public static string englishFTDRadioButtonNamesPathAndFilename = "Localizations\\finetuningdebloater\\ftdradiobuttonnames_en.txt";

        /// <summary>
        /// These start empty and hold a path only after some code assigns one, unlike the English
        /// paths above, which are set when the class loads.
        /// </summary>
        public static string currentTranslatedToolTipsPathAndFilenameEZD = "";
        /// <summary>
        /// The EZ, Advanced and Fine Tuning tabs each have one tooltip path and one name path in
        /// this group, six fields in all.
        /// </summary>
        public static string currentTranslatedButtonNamesPathAndFilenameEZD = "";

        public static string currentTranslatedToolTipsPathAndFilenameADD = "";
        public static string currentTranslatedCheckboxNamesPathAndFilenameADD = "";

        public static string currentTranslatedToolTipsPathAndFilenameFTD = "";
        public static string currentTranslatedRadioButtonNamesPathAndFilenameFTD = "";

        /// <summary>
        /// Static field initializers run no later than the first use of the class and before any
        /// instance constructor. These English defaults are therefore in place when constructor
        /// code reads them.
        /// </summary>
        public static string saboutmenu = "About"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// The texts in this group are plain public static fields, so whatever assigned one last
        /// decides what a reader sees. Until then each holds the English literal shown.
        /// </summary>
        public static string sezdreadbtn = "Read"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sezdeditbtn = "Edit"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sftdsavebtn = "Save"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string saddchangessavedmessage = "Saved to memory."; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sezdreadmodemessage = "Read Mode: Can not change/modify."; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sezdeditmodemessage = "Edit Mode: Please be careful."; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// "Read/Edit: " ends in a space, so anything appended directly after it is already
        /// separated from the colon.
        /// </summary>
        public static string sftdrereadedittitle = "Read/Edit: "; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// "Changes saved to: " ends in a space as well, unlike the messages that end in a bare
        /// colon.
        /// </summary>
        public static string sftdrechangessavedmessage = "Changes saved to: "; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// This text starts in lower case, so it reads as the second half of a sentence rather than
        /// as a sentence of its own.
        /// </summary>
        public static string sftdrefilenotexist = "file does not exist! Can not continue to read or edit."; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// The eight English/Translation labels that follow pair up: tooltip, button name, checkbox
        /// name and radio button name.
        /// </summary>
        public static string stooltipenglish = "ToolTip English"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string stooltiptranslation = "ToolTip Translation"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sbuttonnameenglish = "Button Name English"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sbuttonnametranslation = "Button Name Translation"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string scheckboxnameenglish = "Checkbox Name English"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string scheckboxnametranslation = "Checkbox Name Translation"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sradiobuttonnameenglish = "Radiobutton Name English"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sradiobuttonnametranslation = "Radiobutton Name Translation"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sftdrefunctionnotfound = "Function does not exist. Error in Config files"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string saddseescriptbtn = "See Script"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string sadvancedrunoutputtitle = "Run Output"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        /// <summary>
        /// This field only holds the message text. Nothing in this field decides when the message
        /// is shown.
        /// </summary>
        public static string saddchosenothingmessage = "You did not select any preset or checkboxes"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)
        public static string saddclosebtn = "Close"; // must be defined before any ApplyAccessibilityScale is done (i.e. not inside constructor)

        /// <summary>
        ///  Names for the other files that ChangeVariablesBasedOnCurrentOS and the Version menu
        ///  switch: accessibility scales, EZ buttons, Advanced script and presets, Fine Tuning data
        ///  and presets, languages list and UI text
        ///</summary>
        public static string accessibilityScalesTXTFilenameWin10 = "ConfigWin10\\accessibilityscales.txt";
        /// <summary>
        /// The accessibility scales file is the one Config file here that sits directly in the
        /// version folder rather than in a tab subfolder.
        /// </summary>
        public static string accessibilityScalesTXTFilenameWin11 = "ConfigWin11\\accessibilityscales.txt";
        public static string accessibilityScalesTXTFilename = "Config\\accessibilityscales.txt";

        /// <summary>
        /// buttons.txt sits beside ezdebloater.txt in the same ezdebloater subfolder.
        /// </summary>
        public static string fileNameEZDButtonsTxtWin10 = "ConfigWin10\\ezdebloater\\buttons.txt";
        public static string fileNameEZDButtonsTxtWin11 = "ConfigWin11\\ezdebloater\\buttons.txt";
        public static string fileNameEZDButtonsTxt = "Config\\ezdebloater\\buttons.txt";

        /// <summary>
        /// advanceddebloater.txt is the base Advanced file, and the four preset files below share
        /// its subfolder.
        /// </summary>
        public static string fileNameADDTxtWin10 = "ConfigWin10\\advanceddebloater\\advanceddebloater.txt";
        public static string fileNameADDTxtWin11 = "ConfigWin11\\advanceddebloater\\advanceddebloater.txt";
        public static string fileNameADDTxt = "Config\\advanceddebloater\\advanceddebloater.txt";

        /// <summary>
        /// There are four Advanced presets, desktop, laptop, minimal and VM, each with its own file
        /// triple and its own button.
        /// </summary>
        public static string fileNameADDDesktopPresetTxtWin10 = "ConfigWin10\\advanceddebloater\\desktoppreset.txt";
        public static string fileNameADDDesktopPresetTxtWin11 = "ConfigWin11\\advanceddebloater\\desktoppreset.txt";
        public static string fileNameADDDesktopPresetTxt = "Config\\advanceddebloater\\desktoppreset.txt";

        public static string fileNameADDLaptopPresetTxtWin10 = "ConfigWin10\\advanceddebloater\\laptoppreset.txt";
        public static string fileNameADDLaptopPresetTxtWin11 = "ConfigWin11\\advanceddebloater\\laptoppreset.txt";
        public static string fileNameADDLaptopPresetTxt = "Config\\advanceddebloater\\laptoppreset.txt";

        public static string fileNameADDMinimalPresetTxtWin10 = "ConfigWin10\\advanceddebloater\\minimalpreset.txt";
        public static string fileNameADDMinimalPresetTxtWin11 = "ConfigWin11\\advanceddebloater\\minimalpreset.txt";
        public static string fileNameADDMinimalPresetTxt = "Config\\advanceddebloater\\minimalpreset.txt";

        public static string fileNameADDVMPresetTxtWin10 = "ConfigWin10\\advanceddebloater\\vmpreset.txt";
        public static string fileNameADDVMPresetTxtWin11 = "ConfigWin11\\advanceddebloater\\vmpreset.txt";
        public static string fileNameADDVMPresetTxt = "Config\\advanceddebloater\\vmpreset.txt";

        /// <summary>
        /// data.txt sits beside functions.txt in the finetuningdebloater subfolder.
        /// </summary>
        public static string fileNameFTDDataTxtWin10 = "ConfigWin10\\finetuningdebloater\\data.txt";
        public static string fileNameFTDDataTxtWin11 = "ConfigWin11\\finetuningdebloater\\data.txt";
        public static string fileNameFTDDataTxt = "Config\\finetuningdebloater\\data.txt";

        /// <summary>
        /// There are two Fine Tuning presets, debloat and Windows default, each with its own file
        /// triple.
        /// </summary>
        public static string fileNameFTDDebloatPresetTxtWin10 = "ConfigWin10\\finetuningdebloater\\debloatpreset.txt";
        public static string fileNameFTDDebloatPresetTxtWin11 = "ConfigWin11\\finetuningdebloater\\debloatpreset.txt";
        public static string fileNameFTDDebloatPresetTxt = "Config\\finetuningdebloater\\debloatpreset.txt";

        /// <summary>
        /// This name starts with "filename" in lower case, unlike the other fileName fields, so a
        /// search for fileName does not find it.
        /// </summary>
        public static string filenameFTDDefaultPresetTxtWin10 = "ConfigWin10\\finetuningdebloater\\defaultpreset.txt";
        public static string filenameFTDDefaultPresetTxtWin11 = "ConfigWin11\\finetuningdebloater\\defaultpreset.txt";
        public static string filenameFTDDefaultPresetTxt = "Config\\finetuningdebloater\\defaultpreset.txt";

        /// <summary>
        /// The languages list lives directly in each Localizations folder rather than in a tab
        /// subfolder.
        /// </summary>
        public static string fileNameLocalizationsTxtWin10 = "LocalizationsWin10\\localizations.txt";
        public static string fileNameLocalizationsTxtWin11 = "LocalizationsWin11\\localizations.txt";
        public static string fileNameLocalizationsTxt = "Localizations\\localizations.txt";

        /// <summary>
        /// These three strings are equal to englishFTDToolTipsPathAndFilenameWin10, Win11 and the
        /// plain version above, but they are stored in separate fields.
        /// </summary>
        public static string fileNameFTDTT_ENWin10 = "LocalizationsWin10\\finetuningdebloater\\ftdtooltips_en.txt";
        public static string fileNameFTDTT_ENWin11 = "LocalizationsWin11\\finetuningdebloater\\ftdtooltips_en.txt";
        public static string fileNameFTDTT_EN = "Localizations\\finetuningdebloater\\ftdtooltips_en.txt";

        /// <summary>
        /// The UI text file is English-only by name, with the "_en" suffix, and lives in a ui
        /// subfolder.
        /// </summary>
        public static string fileNameUIWin10 = "LocalizationsWin10\\ui\\ui_en.txt";
        public static string fileNameUIWin11 = "LocalizationsWin11\\ui\\ui_en.txt";
        public static string fileNameUI = "Localizations\\ui\\ui_en.txt";

        // "" until a file is chosen in a Save dialog; Save then writes there without asking.
        public static string fileNamePS1 = "";
        /// <summary>
        /// This also starts as an empty string and holds a path only after some code assigns one.
        /// </summary>
        public static string fileNameRbtnTxt = "";

        /// <summary>
        ///  UI texts: English defaults, replaced by ChangeUILanguage from the UI file of the current language
        ///</summary>
        public static string swindowtitle = "Windows Universal Debloater";
        /// <summary>
        /// The menu titles, from here to sdonatemenu, mirror the top-level and item MenuItems that
        /// InitializeComponent creates without any header text.
        /// </summary>
        public static string sversionmenu = "Windows Version";
        public static string soptionsmenu = "Options";
        public static string sopenmenuitem = "Open Selection File";
        public static string sopenps1menuitem = "Open PS1 File";
        public static string sdebloatpresetmenuitem = "Debloat Preset";
        public static string swindowsdefaultpresetmenuitem = "Windows Default Preset";
        public static string soppositemenuitem = "Select Opposite";
        public static string sclearallmenuitem = "Clear All";
        public static string smodemenu = "Mode";
        public static string snormalmenuitem = "Normal";
        public static string seditmenuitem = "Edit";
        public static string slanguagemenu = "Language";
        public static string sthememenu = "Theme";
        public static string sdarkmenuitem = "Dark";
        public static string slightmenuitem = "Light";
        public static string saccessibilitymenu = "Accessibility";
        public static string sscaledownmenuitem = "Scale Down";
        public static string sscalemenuitem = "Scale";
        public static string sscaleupmenuitem = "Scale Up";
        public static string sdonatemenu = "Donate";
        /// <summary>
        /// Tab headers are shown through the TextBlock fields created for each tab, so these
        /// strings reach the screen only once they are copied into those TextBlocks.
        /// </summary>
        public static string sezdebloatertabtbk = "EZ Debloater";
        public static string sadvanceddebloatertabtbk = "Advanced Debloater";
        public static string sezdebloatertbk = "Click a button to see a summary of its script";
        public static string sezdscriptscrollbarstbk = "Script";
        public static string sezdrunscriptbtn = "Run Script";
        public static string sezdoutputtbk = "Output";
        public static string sezdclearbtn = "Clear";
        /// <summary>
        /// The nine third-party category texts match the nine third-party tabs, in the same order
        /// that InitializeComponent adds them.
        /// </summary>
        public static string sthirdpartytab = "3rd Party Programs";
        public static string sbrowsersthirdpartytab = "Browsers";
        public static string scommunicationsthirdpartytab = "Communications";
        public static string sdevelopmentthirdpartytab = "Development";
        public static string sdocumentthirdpartytab = "Document";
        public static string sgamesthirdpartytab = "Games";
        public static string smicrosofttoolsthirdpartytab = "Microsoft Tools";
        public static string smultimediatoolsthirdpartytab = "Multimedia Tools";
        public static string sprotoolsthirdpartytab = "Pro Tools";
        public static string sutilitiesthirdpartytab = "Utilities";
        /// <summary>
        /// The eleven category texts from here to sothertab match the eleven Section fields below
        /// that are not third-party sections.
        /// </summary>
        public static string swindowsapptab = "Windows Apps";
        public static string sprivacytelemetrytab = "Privacy & Telemetry";
        public static string suipersonalizationtab = "UI & Personalization";
        public static string sonedrivetab = "OneDrive";
        public static string ssystemtab = "System";
        public static string sstartmenutab = "Start Menu";
        public static string suwpappstab = "UWP Apps";
        public static string sgamingtab = "Gaming";
        public static string sdefendersecuritytab = "Defender & Security";
        public static string scontextmenutab = "Context Menu";
        public static string sothertab = "Other";
        public static string soutputtab = "Output";
        /// <summary>
        /// The seven output button texts appear in the same order as the buttons in the output
        /// tab's button row.
        /// </summary>
        public static string sftdoutputpowershellbtn = "Output PowerShell";
        public static string sftdsaveasbtn = "Save As";
        public static string sftdoutputradiobuttonsbtn = "Output Selections";
        public static string sftdrbtnsavebtn = "Save Selections";
        public static string sftdrbtnsaveasbtn = "Save Selections As";
        public static string sftdrunpowershellbtn = "Run PowerShell";
        public static string swelcomemessage = "Welcome to Windows Universal Debloater";
        public static string sftdoutputmessage = "Output: create, save or run the PowerShell script";
        public static string sftdothermessage = "Choose the options to change";
        public static string seditmodemessage = "Edit mode";
        public static string snormalmodemessage = "Normal mode";
        /// <summary>
        /// "Installed Windows:" and "Selected Windows:" end in a colon with no space, unlike
        /// sftdrechangessavedmessage.
        /// </summary>
        public static string scurrentos = "Installed Windows:";
        public static string sselectedos = "Selected Windows:";
        public static string swinosdoesnotmatchmessage = "The selected Windows version does not match the installed one.";
        public static string sftdrbtnselectionfileloadmessage = "Selection file loaded:";
        /// <summary>
        /// This text and the PS1 version further down start with "is", so they read as the second
        /// half of a sentence.
        /// </summary>
        public static string sftdrbtnselectionfileloadnotcompmessage = "is not a compatible selection file.";
        public static string sftdselectionfilenotfoundmessage = "selection file not found.";
        public static string sftdrbtnoutputmessage = "Selections written to the output box.";
        public static string sftdrbtnfilecreatemessage = "Selection file created:";
        public static string sftdrbtnsavedchangesmessage = "Selection file saved:";
        public static string sftdps1rbtnselectionfileloadmessage = "PS1 file loaded:";
        public static string sftdps1rbtnselectionfileloadnotcompmessage = "is not a compatible PS1 file.";
        public static string sftdps1rbtnoutputmessage = "PowerShell script written to the output box.";
        public static string sftdps1rbtnfilecreatemessage = "PS1 file created:";
        public static string sftdps1rbtnsavedchangesmessage = "PS1 file saved:";
        public static string sftdoppositemessage = "Opposite options selected.";
        public static string sftdclearallmessage = "All selections cleared.";
        public static string sftddebloatpreset = "Debloat preset loaded.";
        public static string sftddefaultpreset = "Windows default preset loaded.";
        /// <summary>
        /// This text ends with a colon, so on its own it reads as the lead-in to further text.
        /// </summary>
        public static string sezdbtnpressedlongwaitmessage = "Running this can take a long time:";
        public static string sezdbtnpressedmessage = "Selected:";
        public static string sfiledoesnotexistmessage = "file does not exist!";
        public static string srequiredfilesarenotfoundmessage = "Required files are not found.";
        public static string sezdsummaryofscriptmessage = "Summary of the script:";
        /// <summary>
        /// This text and serrorscriptmessage end with ": ", the form that leaves a space before
        /// anything appended to them.
        /// </summary>
        public static string serroruitxtmessage = "Error in the UI text file: ";
        public static string serrorscriptmessage = "Error while running the script: ";
        /// <summary>
        /// Among the default texts, this one describes two separate cases: an empty output box and
        /// one that holds a selection list.
        /// </summary>
        public static string sftdemptytboxmessage = "The output box is empty or holds a selection list, not a PowerShell script.";
        public static string sftdsearchbtn = "Search";
        public static string sftdsearchtbk = "Search the 3rd party programs";
        public static string sftdsearchradiobuttontbk = "Radio buttons found:";
        public static string sftdclearbtn = "Clear";
        public static string sftdmainsearchtbk = "Search all options";
        public static string sadvanceddebloatertbk = "Tick the tweaks to apply, or pick a preset";
        /// <summary>
        /// These four texts are the captions of the four preset buttons, in the order that the
        /// buttons are added.
        /// </summary>
        public static string sadddesktoppresetbtn = "Desktop Preset";
        public static string saddlaptoppresetbtn = "Laptop Preset";
        public static string saddminimalpresetbtn = "Minimal Preset";
        public static string saddvmpresetbtn = "VM Preset";
        public static string saddundoalltbk = "Undo all changes:";
        public static string saddundoallbtn = "Undo All";
        public static string saddrunscripttbk = "Run the ticked tweaks:";
        public static string saddrunscriptbtn = "Run Script";
        public static string saddstatusbarmessage = "Tick tweaks or pick a preset, then run the script";
        /// <summary>
        /// Each message box has a message text and a caption text, and two boxes use them: undo all
        /// and run script.
        /// </summary>
        public static string saddundoallmessageboxmessage = "Undo all the essential tweaks?";
        public static string saddundoallmessageboxcaption = "Undo All";
        public static string saddrunscriptmessageboxmessage = "Run the ticked tweaks?";
        public static string saddrunscriptmessageboxcaption = "Run Script";
        public static string sfinetuningdebloatertabtbk = "Fine Tuning Debloater";

        /// <summary>
        ///  Program state
        ///</summary>
        public static string modeProgramState = "normal"; // normal or edit
        /// <summary>
        /// An empty string means that no search has run yet in this session.
        /// </summary>
        public static string searchUsedPreviously = ""; // main or third once a search has run
        /// <summary>
        /// This starts empty, so no scale menu item is recorded as selected until something assigns
        /// one.
        /// </summary>
        public static string sScaleSelected = "";
        public static string functionNameReadEdit = "";
        public static string globalEZDFunctionNameString = "";
        /// <summary>
        /// The holders in this group start as empty strings, so reading one before it is filled
        /// gives "" rather than null.
        /// </summary>
        public static string globalEZDScriptHolder = "";
        public static string globalEZDSummarizedScriptHolder = "";
        public static string scriptADD = "";
        public static string addGetEntireAdvancedScriptFromUpdatedCheckboxesMemory = "";
        /// <summary>
        /// false is the starting value, set at class load.
        /// </summary>
        public static bool boolOpenMenuSelectFileCompatible = false;
        /// <summary>
        /// WPF sizes are in device-independent units of 1/96 inch, so 250 by 30 is about 2.6 by 0.3
        /// inches at 100% display scale, before the Viewbox scales the whole window.
        /// </summary>
        public static double stdRbtnWidth = 250;
        public static double stdRbtnHeight = 30;

        /// <summary>
        ///  Texts of the files read; "" until a file is read
        ///</summary>
        public static string stringADD = "";
        /// <summary>
        /// Each string in this group is paired with a collection in the next group of the same
        /// family: ADD, EZD, FTD, localizations or UI.
        /// </summary>
        public static string stringADDChkContent = "";
        public static string stringADDPreset = "";
        public static string stringADDToolTips = "";
        public static string stringEZD = "";
        public static string stringEZDBtnContent = "";
        public static string stringEZDToolTips = "";
        /// <summary>
        /// The Fine Tuning texts come in five parts: data, functions, radio button names, selection
        /// and tooltips.
        /// </summary>
        public static string stringFTDData = "";
        public static string stringFTDFunctions = "";
        public static string stringFTDRbtnContent = "";
        public static string stringFTDSelect = "";
        public static string stringFTDToolTips = "";
        public static string stringLocalizations = "";
        public static string stringUI = "";

        /// <summary>
        ///  Lists and dictionaries built from those texts; they start empty
        ///</summary>
        public static Dictionary<string, string> dictADDWriteOutput = new Dictionary<string, string>();
        /// <summary>
        /// String-keyed dictionaries here use the default case-sensitive ordinal comparer, so "Key"
        /// and "key" are separate entries. Add throws ArgumentException on a repeated key, while
        /// the indexer overwrites the old value.
        /// </summary>
        public static Dictionary<string, List<string>> dictStringListStringADDScript = new Dictionary<string, List<string>>();
        /// <summary>
        /// Each value is a List&lt;string&gt;, so one key maps to several lines rather than to a
        /// single string.
        /// </summary>
        public static Dictionary<string, List<string>> dictStringListStringEZDScript = new Dictionary<string, List<string>>();
        public static Dictionary<string, string> dictStringStringADDChkContent = new Dictionary<string, string>();
        public static Dictionary<string, string> dictStringStringADDToolTips = new Dictionary<string, string>();
        public static Dictionary<string, string> dictStringStringEZDBtnContent = new Dictionary<string, string>();
        public static Dictionary<string, string> dictStringStringEZDToolTips = new Dictionary<string, string>();
        public static Dictionary<string, string> dictStringStringFTDRbtnContent = new Dictionary<string, string>();
        public static Dictionary<string, string> dictStringStringUI = new Dictionary<string, string>();
        /// <summary>
        /// The control lists hold references to live controls, so a control that is removed from
        /// the window stays in its list until it is removed from the list as well.
        /// </summary>
        public static List<Button> listBtnsEZD = new List<Button>();
        public static List<CheckBox> listChksADD = new List<CheckBox>();
        /// <summary>
        /// A List allows duplicates, so a code added twice appears twice.
        /// </summary>
        public static List<string> listLangCodes = new List<string>();
        /// <summary>
        /// This starts empty, and InitializeComponent adds nothing to it or to the accessibility
        /// menu.
        /// </summary>
        public static List<MenuItem> listMenuItemAS = new List<MenuItem>();
        public static List<RadioButton> listRbtnsFTD = new List<RadioButton>();
        public static List<string> listStringADDCboxChecked = new List<string>();
        public static List<string> listStringADDPreset = new List<string>();
        public static List<string> listStringADDToolTips = new List<string>();
        public static List<string> listStringEZDHeaderFooterScript = new List<string>();
        public static List<string> listStringUI = new List<string>();
        /// <summary>
        /// This starts empty, unlike currentWDLanguage below, which holds a WDLanguage object from
        /// class load.
        /// </summary>
        public static List<WDLanguage> listWDLanguage = new List<WDLanguage>();
        public static List<string> lstStrLocalizations = new List<string>();

        /// <summary>
        ///  Fine Tuning debloater tab: one section a category tab. FindString marks the section in the
        ///  data, tooltip and selection files, FindString2 is its header in a PS1 file
        ///</summary>
        internal static Section browsersthirdSec = new Section("<#browsersthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Browsers 3rd Party Programs");
        /// <summary>
        /// Every Section gets its own new lists and dictionary in its constructor call, so no two
        /// sections share a collection. Only the marker and the header text differ from one line to
        /// the next.
        /// </summary>
        internal static Section communicationsthirdSec = new Section("<#communicationsthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Communications 3rd Party Programs");
        internal static Section developmentthirdSec = new Section("<#developmentthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Development 3rd Party Programs");
        internal static Section documentthirdSec = new Section("<#documentthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Document 3rd Party Programs");
        internal static Section gamesthirdSec = new Section("<#gamesthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Games 3rd Party Programs");
        internal static Section microsofttoolsthirdSec = new Section("<#microsofttoolsthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Microsoft Tools 3rd Party Programs");
        internal static Section multimediatoolsthirdSec = new Section("<#multimediatoolsthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Multimedia Tools 3rd Party Programs");
        internal static Section protoolsthirdSec = new Section("<#protoolsthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Pro Tools 3rd Party Programs");
        internal static Section utilitiesthirdSec = new Section("<#utilitiesthird#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Utilities 3rd Party Programs");
        /// <summary>
        /// The nine third-party sections end here, and the category sections that follow match
        /// Tabs2's own category tabs.
        /// </summary>
        internal static Section windowsAppsSec = new Section("<#windowsapps#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Windows Apps");
        internal static Section privacytelemetrySec = new Section("<#privacytelemetry#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Privacy & Telemetry");
        internal static Section uipersonSec = new Section("<#uiperson#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# UI & Personalization");
        internal static Section onedriveSec = new Section("<#onedrive#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# OneDrive");
        internal static Section systemSec = new Section("<#system#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# System");
        internal static Section startmenuSec = new Section("<#startmenu#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Start menu");
        internal static Section uwpappsSec = new Section("<#uwpapps#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# UWP Apps");
        internal static Section gamingSec = new Section("<#gaming#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Gaming");
        internal static Section defendersecuritySec = new Section("<#defendersecurity#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Defender & Security");
        internal static Section contextmenuSec = new Section("<#contextmenu#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Context menu");
        /// <summary>
        /// Static field initializers within one file run in textual order, so every section field
        /// above is already assigned when the marker list below is built.
        /// </summary>
        internal static Section otherSec = new Section("<#other#>", "", new List<string>(), "", new List<string>(), "", new List<string>(), new Dictionary<string, string>(), new List<RadioButton>(), "# Other");
        // The section markers, which the radio button names file may hold between its records.
        public static List<string> listStringFTDSectionComments = FTDAllSections().Select(section => section.FindString).Append("<#end#>").ToList();
        
        #endregion

        /// <summary>
        /// Because the object is created at class load, code that reads this field before any
        /// language is chosen gets an object rather than null.
        /// </summary>
        public static WDLanguage currentWDLanguage = new WDLanguage(); // has to be public static

        #region layout controls
        /// <summary>
        /// Viewbox measures its single child with unlimited space and then scales the result to fit
        /// the window. The whole layout in grid1 therefore grows and shrinks as one picture instead
        /// of reflowing.
        /// </summary>
        internal Viewbox vbMainWindow;
        /// <summary>
        /// The grid gets three rows from AddGridRow: the menu in an Auto row, Tabs1 in a 1* row and
        /// the status text in an Auto row.
        /// </summary>
        internal Grid grid1;
        /// <summary>
        /// The version menu is the only menu whose item headers, "Windows 10" and "Windows 11", are
        /// fixed in InitializeComponent and are not among the UI text fields.
        /// </summary>
        internal MenuItem versionmenu;
        internal MenuItem win10menuitem;
        internal MenuItem win11menuitem;
        /// <summary>
        /// The six items are added in this order: open PS1, open selection, debloat preset, Windows
        /// default preset, opposite and clear all.
        /// </summary>
        internal MenuItem optionsmenu;
        internal MenuItem openps1menuitem;
        internal MenuItem openmenuitem;
        internal MenuItem debloatpresetmenuitem;
        internal MenuItem windowsdefaultpresetmenuitem;
        internal MenuItem oppositemenuitem;
        internal MenuItem clearallmenuitem;
        internal MenuItem modemenu;
        internal MenuItem normalmenuitem;
        internal MenuItem editmenuitem;
        /// <summary>
        /// InitializeComponent adds this to the menu with no items and no Click handler.
        /// </summary>
        internal MenuItem languagemenu;
        internal MenuItem thememenu;
        internal MenuItem darkmenuitem;
        internal MenuItem lightmenuitem;
        /// <summary>
        /// This is also added empty, with no items or handler in InitializeComponent.
        /// </summary>
        internal MenuItem accessibilitymenu;
        /// <summary>
        /// The About and Donate menus have Click handlers on the top-level item itself, not on
        /// child items.
        /// </summary>
        internal MenuItem aboutmenu;
        internal MenuItem donatemenu;
        /// <summary>
        /// Tabs1 holds the EZ, Advanced and Fine Tuning tabs in that order, and its
        /// SelectionChanged event goes to TabControl_SelectionChanged.
        /// </summary>
        internal TabControl Tabs1;

        // EZ debloater tab
        internal TabItem ezdebloatertabitem;
        internal TextBlock ezdebloatertabtbk;
        /// <summary>
        /// Despite its name, this is a DockPanel. Its only child is the two-column EZ grid, which
        /// fills it because LastChildFill defaults to true.
        /// </summary>
        internal DockPanel ezStackPanel;
        /// <summary>
        /// This is kept as a field, unlike the first column, so its definition can be reached
        /// outside InitializeComponent.
        /// </summary>
        internal ColumnDefinition secondcolumn;
        internal TextBlock ezdebloatertbk;
        /// <summary>
        /// The two button columns start empty and sit side by side inside a horizontal StackPanel
        /// below ezdebloatertbk.
        /// </summary>
        internal StackPanel spEZDColOne;
        internal StackPanel spEZDColTwo;
        /// <summary>
        /// The right side has six rows: label, script box, button row, output label, output box and
        /// clear button. The two 1* rows, the script box and the output box, split whatever height
        /// is left over.
        /// </summary>
        internal Grid gezdebloaterrightside;
        internal TextBlock ezdscriptscrollbarstbk;
        /// <summary>
        /// The script box starts read-only and keeps line breaks typed into it because
        /// AcceptsReturn is true.
        /// </summary>
        internal TextBox ezdTboxInput;
        internal Grid gezdebloaterreadeditrunbuttons;
        /// <summary>
        /// The read and edit buttons start as Hidden rather than Collapsed, so they keep their
        /// share of the button grid's width while invisible.
        /// </summary>
        internal Button ezdreadbtn;
        internal Button ezdeditbtn;
        internal Button ezdrunscriptbtn;
        internal TextBlock ezdoutputtbk;
        /// <summary>
        /// Unlike the script box, the output box does not set AcceptsReturn, so Enter does not
        /// insert a new line there.
        /// </summary>
        internal TextBox eztbOutput;
        internal Button ezdclearbtn;

        // Advanced debloater tab
        internal TabItem advanceddebloatertabitem;
        internal TextBlock advanceddebloatertabtbk;
        internal TextBlock advanceddebloatertbk;
        internal Button adddesktoppresetbtn;
        internal Button addlaptoppresetbtn;
        internal Button addminimalpresetbtn;
        internal Button addvmpresetbtn;
        /// <summary>
        /// The checkbox panel is created empty and sits between the preset row and the action
        /// button row inside the scrollable Advanced panel.
        /// </summary>
        internal StackPanel addMainStackPanel;
        internal Button addseescriptbtn;
        /// <summary>
        /// The undo and run labels sit inline in the same horizontal row as the buttons, each just
        /// before its button.
        /// </summary>
        internal TextBlock addundoalltbk;
        internal Button addundoallbtn;
        internal TextBlock addrunscripttbk;
        internal Button addrunscriptbtn;

        // Fine Tuning debloater tab
        internal TabItem finetuningtabitem;
        internal TextBlock finetuningdebloatertabtbk;
        /// <summary>
        /// Tabs2 holds the third-party tab, eleven category tabs, a search tab and the output tab,
        /// in that order.
        /// </summary>
        internal TabControl Tabs2;
        internal TabItem tabItemThirdParty;
        internal TextBlock thirdpartytabtbk;
        /// <summary>
        /// ThirdPartyTabs is a third level of tabs, nested inside Tabs2, which is itself nested
        /// inside Tabs1.
        /// </summary>
        internal TabControl ThirdPartyTabs;
        internal TabItem tabItemBrowsersThirdParty;
        internal TextBlock browsersthirdpartytabtbk;
        /// <summary>
        /// Each category StackPanel is wrapped in a ScrollViewer by Scrollable, and the field holds
        /// the inner panel, not the viewer.
        /// </summary>
        internal StackPanel spBrowsersThird;
        internal TabItem tabItemCommunicationsThirdParty;
        internal TextBlock communicationsthirdpartytabtbk;
        internal StackPanel spCommunicationsThird;
        internal TabItem tabItemDevelopmentThirdParty;
        internal TextBlock developmentthirdpartytabtbk;
        internal StackPanel spDevelopmentThird;
        internal TabItem tabItemDocumentThirdParty;
        internal TextBlock documentthirdpartytabtbk;
        internal StackPanel spDocumentThird;
        internal TabItem tabItemGamesThirdParty;
        internal TextBlock gamesthirdpartytabtbk;
        internal StackPanel spGamesThird;
        internal TabItem tabItemMicrosoftToolsThirdParty;
        internal TextBlock microsofttoolsthirdpartytabtbk;
        internal StackPanel spMicrosoftToolsThird;
        internal TabItem tabItemMultimediaToolsThirdParty;
        internal TextBlock multimediatoolsthirdpartytabtbk;
        internal StackPanel spMultimediaToolsThird;
        internal TabItem tabItemProToolsThirdParty;
        internal TextBlock protoolsthirdpartytabtbk;
        internal StackPanel spProToolsThird;
        internal TabItem tabItemUtilitiesThirdParty;
        internal TextBlock utilitiesthirdpartytabtbk;
        internal StackPanel spUtilitiesThird;
        /// <summary>
        /// The third-party search tab is the last tab in ThirdPartyTabs and uses a DockPanel with
        /// LastChildFill turned off.
        /// </summary>
        internal TabItem SearchThirdPartyTabItem;
        internal TextBlock ftdsearchtabtbk;
        internal DockPanel stiDockPanel;
        /// <summary>
        /// Key presses in this box go to FTDTboxSearchTab_EnterKeyDown, separately from the search
        /// button's Click handler.
        /// </summary>
        internal TextBox tboxsearch;
        internal Button ftdsearchbtn;
        internal TextBlock ftdsearchtbk;
        /// <summary>
        /// This TextBlock is docked between the hint text and the clear button.
        /// </summary>
        internal TextBlock ftdsearchradiobuttontbk;
        internal Button ftdclearbtn;
        /// <summary>
        /// The category tabs below are added to Tabs2 directly, not to ThirdPartyTabs.
        /// </summary>
        internal TabItem tabItemWindowsApps;
        internal TextBlock windowsapptabtbk;
        internal StackPanel spWindowsApps;
        internal TabItem tabItemPrivacyTelemetry;
        internal TextBlock privacytelemetrytabtbk;
        internal StackPanel spPrivacyTelemetry;
        internal TabItem tabItemUIPersonalization;
        internal TextBlock uipersonalizationtabtbk;
        internal StackPanel spUIPersonalization;
        internal TabItem tabItemOneDrive;
        internal TextBlock onedrivetabtbk;
        internal StackPanel spOneDrive;
        internal TabItem tabItemSystem;
        internal TextBlock systemtabtbk;
        internal StackPanel spSystem;
        internal TabItem tabItemStartMenu;
        internal TextBlock startmenutabtbk;
        internal StackPanel spStartMenu;
        internal TabItem tabItemUWPApps;
        internal TextBlock uwpappstabtbk;
        internal StackPanel spUWPApps;
        internal TabItem tabItemGaming;
        internal TextBlock gamingtabtbk;
        internal StackPanel spGaming;
        internal TabItem tabItemDefenderSecurity;
        internal TextBlock defendersecuritytabtbk;
        internal StackPanel spDefenderSecurity;
        internal TabItem tabItemContextMenu;
        internal TextBlock contextmenutabtbk;
        internal StackPanel spContextMenu;
        internal TabItem tabItemOther;
        internal TextBlock othertabtbk;
        internal StackPanel spOther;
        /// <summary>
        /// The main search tab repeats the third-party search layout with its own set of five
        /// controls.
        /// </summary>
        internal TabItem searchtabitem;
        internal TextBlock ftdmainsearchtabtbk;
        internal DockPanel searchDockPanel;
        /// <summary>
        /// Key presses here go to FTDTboxMainSearchTab_EnterKeyDown, which is a different handler
        /// from the one used by tboxsearch.
        /// </summary>
        internal TextBox tboxmainsearch;
        internal Button ftdmainsearch;
        internal TextBlock ftdmainsearchtbk;
        internal TextBlock ftdmainsearchradiobuttontbk;
        internal Button ftdmainclearbtn;
        /// <summary>
        /// The output tab is the only tab inside Tabs2 that is given a Name in InitializeComponent.
        /// </summary>
        internal TabItem outputtabitem;
        internal TextBlock outputtabtbk;
        /// <summary>
        /// The Fine Tuning output box is editable, unlike both EZ text boxes, and accepts Enter as
        /// a new line.
        /// </summary>
        internal TextBox tboxOutput;
        /// <summary>
        /// The seven output buttons share one horizontal StackPanel in an Auto row below the output
        /// box, which takes the 1* row.
        /// </summary>
        internal Button ftdoutputpowershellbtn;
        internal Button ftdsavebtn;
        internal Button ftdsaveasbtn;
        internal Button ftdoutputradiobuttonsbtn;
        internal Button ftdrbtnsavebtn;
        internal Button ftdrbtnsaveasbtn;
        /// <summary>
        /// The run button is the last one added to the row, so it sits at the right end.
        /// </summary>
        internal Button ftdrunpowershellbtn;

        // status bar
        internal TextBlock tbkStatus;
        #endregion

        #region layout
        /// <summary>
        /// builds the window layout and wires up the event handlers
        /// </summary>
        public void InitializeComponent()
        {
            vbMainWindow = new Viewbox();
            grid1 = new Grid();
            vbMainWindow.Child = grid1;
            Content = vbMainWindow;

            // menu
            Menu mainMenu = new Menu();

            versionmenu = new MenuItem();
            win10menuitem = new MenuItem();
            win10menuitem.Header = "Windows 10";
            win10menuitem.Click += Win10Menu_Click;
            win11menuitem = new MenuItem();
            win11menuitem.Header = "Windows 11";
            win11menuitem.Click += Win11Menu_Click;
            versionmenu.Items.Add(win10menuitem);
            versionmenu.Items.Add(win11menuitem);
            mainMenu.Items.Add(versionmenu);

            optionsmenu = new MenuItem();
            openps1menuitem = new MenuItem();
            openps1menuitem.Click += FTDOpenPS1Menu_Click;
            openmenuitem = new MenuItem();
            openmenuitem.Click += FTDOpenMenu_Click;
            debloatpresetmenuitem = new MenuItem();
            debloatpresetmenuitem.Click += FTDDebloatPresetMenu_Click;
            windowsdefaultpresetmenuitem = new MenuItem();
            windowsdefaultpresetmenuitem.Click += FTDDefaultPresetMenu_Click;
            oppositemenuitem = new MenuItem();
            oppositemenuitem.Click += FTDOppositeMenu_Click;
            clearallmenuitem = new MenuItem();
            clearallmenuitem.Click += FTDClearAllMenu_Click;
            optionsmenu.Items.Add(openps1menuitem);
            optionsmenu.Items.Add(openmenuitem);
            optionsmenu.Items.Add(debloatpresetmenuitem);
            optionsmenu.Items.Add(windowsdefaultpresetmenuitem);
            optionsmenu.Items.Add(oppositemenuitem);
            optionsmenu.Items.Add(clearallmenuitem);
            mainMenu.Items.Add(optionsmenu);

            modemenu = new MenuItem();
            normalmenuitem = new MenuItem();
            normalmenuitem.Click += NormalMenu_Click;
            editmenuitem = new MenuItem();
            editmenuitem.Click += EditMenu_Click;
            modemenu.Items.Add(normalmenuitem);
            modemenu.Items.Add(editmenuitem);
            mainMenu.Items.Add(modemenu);

            languagemenu = new MenuItem();
            mainMenu.Items.Add(languagemenu);

            thememenu = new MenuItem();
            darkmenuitem = new MenuItem();
            darkmenuitem.Click += DarkMenu_Click;
            lightmenuitem = new MenuItem();
            lightmenuitem.Click += LightMenu_Click;
            thememenu.Items.Add(darkmenuitem);
            thememenu.Items.Add(lightmenuitem);
            mainMenu.Items.Add(thememenu);

            accessibilitymenu = new MenuItem();
            mainMenu.Items.Add(accessibilitymenu);

            aboutmenu = new MenuItem();
            aboutmenu.Click += AboutMenu_Click;
            mainMenu.Items.Add(aboutmenu);

            donatemenu = new MenuItem();
            donatemenu.Click += DonateMenu_Click;
            mainMenu.Items.Add(donatemenu);

            AddGridRow(grid1, mainMenu, GridLength.Auto);

            // main tabs
            Tabs1 = new TabControl();
            Tabs1.SelectionChanged += TabControl_SelectionChanged;
            AddGridRow(grid1, Tabs1, new GridLength(1, GridUnitType.Star));

            // EZ debloater tab
            ezdebloatertabitem = new TabItem();
            // TabControl_SelectionChanged picks the status message by these names.
            ezdebloatertabitem.Name = "ezdebloatertabitem";
            ezdebloatertabtbk = new TextBlock();
            ezStackPanel = new DockPanel();
            SetupTab(ezdebloatertabitem, ezdebloatertabtbk, ezStackPanel);
            Tabs1.Items.Add(ezdebloatertabitem);

            Grid ezdGrid = new Grid();
            ezdGrid.ColumnDefinitions.Add(new ColumnDefinition());
            secondcolumn = new ColumnDefinition();
            ezdGrid.ColumnDefinitions.Add(secondcolumn);
            ezStackPanel.Children.Add(ezdGrid);

            StackPanel ezdLeftSide = new StackPanel();
            ezdebloatertbk = new TextBlock();
            ezdLeftSide.Children.Add(ezdebloatertbk);
            StackPanel ezdButtonColumns = new StackPanel { Orientation = Orientation.Horizontal };
            spEZDColOne = new StackPanel();
            spEZDColTwo = new StackPanel();
            ezdButtonColumns.Children.Add(spEZDColOne);
            ezdButtonColumns.Children.Add(spEZDColTwo);
            ezdLeftSide.Children.Add(ezdButtonColumns);
            Grid.SetColumn(ezdLeftSide, 0);
            ezdGrid.Children.Add(ezdLeftSide);

            gezdebloaterrightside = new Grid();
            Grid.SetColumn(gezdebloaterrightside, 1);
            ezdGrid.Children.Add(gezdebloaterrightside);

            ezdscriptscrollbarstbk = new TextBlock();
            AddGridRow(gezdebloaterrightside, ezdscriptscrollbarstbk, GridLength.Auto);
            ezdTboxInput = new TextBox
            {
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                IsReadOnly = true
            };
            AddGridRow(gezdebloaterrightside, ezdTboxInput, new GridLength(1, GridUnitType.Star));

            gezdebloaterreadeditrunbuttons = new Grid();
            ezdreadbtn = new Button { Visibility = Visibility.Hidden };
            ezdreadbtn.Click += EZDReadButton;
            ezdeditbtn = new Button { Visibility = Visibility.Hidden };
            ezdeditbtn.Click += EZDEditButton;
            ezdrunscriptbtn = new Button();
            ezdrunscriptbtn.Click += EZDRunScript_Click;
            AddGridColumn(gezdebloaterreadeditrunbuttons, ezdreadbtn);
            AddGridColumn(gezdebloaterreadeditrunbuttons, ezdeditbtn);
            AddGridColumn(gezdebloaterreadeditrunbuttons, ezdrunscriptbtn);
            AddGridRow(gezdebloaterrightside, gezdebloaterreadeditrunbuttons, GridLength.Auto);

            ezdoutputtbk = new TextBlock();
            AddGridRow(gezdebloaterrightside, ezdoutputtbk, GridLength.Auto);
            eztbOutput = new TextBox
            {
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            AddGridRow(gezdebloaterrightside, eztbOutput, new GridLength(1, GridUnitType.Star));
            ezdclearbtn = new Button();
            ezdclearbtn.Click += EZDClear_Click;
            AddGridRow(gezdebloaterrightside, ezdclearbtn, GridLength.Auto);

            // Advanced debloater tab
            advanceddebloatertabitem = new TabItem();
            advanceddebloatertabitem.Name = "advanceddebloatertabitem";
            advanceddebloatertabtbk = new TextBlock();
            StackPanel addPanel = new StackPanel();
            SetupTab(advanceddebloatertabitem, advanceddebloatertabtbk, Scrollable(addPanel));
            Tabs1.Items.Add(advanceddebloatertabitem);

            advanceddebloatertbk = new TextBlock();
            addPanel.Children.Add(advanceddebloatertbk);

            StackPanel addPresetPanel = new StackPanel { Orientation = Orientation.Horizontal };
            adddesktoppresetbtn = new Button();
            adddesktoppresetbtn.Click += ADDDesktopPreset_Click;
            addlaptoppresetbtn = new Button();
            addlaptoppresetbtn.Click += ADDLaptopPreset_Click;
            addminimalpresetbtn = new Button();
            addminimalpresetbtn.Click += ADDMinimalPreset_Click;
            addvmpresetbtn = new Button();
            addvmpresetbtn.Click += ADDVMPreset_Click;
            addPresetPanel.Children.Add(adddesktoppresetbtn);
            addPresetPanel.Children.Add(addlaptoppresetbtn);
            addPresetPanel.Children.Add(addminimalpresetbtn);
            addPresetPanel.Children.Add(addvmpresetbtn);
            addPanel.Children.Add(addPresetPanel);

            addMainStackPanel = new StackPanel();
            addPanel.Children.Add(addMainStackPanel);

            StackPanel addButtonPanel = new StackPanel { Orientation = Orientation.Horizontal };
            addseescriptbtn = new Button();
            addseescriptbtn.Click += ADDSeeScript_Click;
            addundoalltbk = new TextBlock();
            addundoallbtn = new Button();
            addundoallbtn.Click += ADDUndoAll_Click;
            addrunscripttbk = new TextBlock();
            addrunscriptbtn = new Button();
            addrunscriptbtn.Click += ADDRunScript_Click;
            addButtonPanel.Children.Add(addseescriptbtn);
            addButtonPanel.Children.Add(addundoalltbk);
            addButtonPanel.Children.Add(addundoallbtn);
            addButtonPanel.Children.Add(addrunscripttbk);
            addButtonPanel.Children.Add(addrunscriptbtn);
            addPanel.Children.Add(addButtonPanel);

            // Fine Tuning debloater tab
            finetuningtabitem = new TabItem();
            finetuningtabitem.Name = "finetuningtabitem";
            finetuningdebloatertabtbk = new TextBlock();
            Tabs2 = new TabControl();
            SetupTab(finetuningtabitem, finetuningdebloatertabtbk, Tabs2);
            Tabs1.Items.Add(finetuningtabitem);

            // third party tab
            tabItemThirdParty = new TabItem();
            thirdpartytabtbk = new TextBlock();
            ThirdPartyTabs = new TabControl();
            SetupTab(tabItemThirdParty, thirdpartytabtbk, ThirdPartyTabs);
            Tabs2.Items.Add(tabItemThirdParty);

            tabItemBrowsersThirdParty = new TabItem();
            browsersthirdpartytabtbk = new TextBlock();
            spBrowsersThird = new StackPanel();
            SetupTab(tabItemBrowsersThirdParty, browsersthirdpartytabtbk, Scrollable(spBrowsersThird));
            ThirdPartyTabs.Items.Add(tabItemBrowsersThirdParty);

            tabItemCommunicationsThirdParty = new TabItem();
            communicationsthirdpartytabtbk = new TextBlock();
            spCommunicationsThird = new StackPanel();
            SetupTab(tabItemCommunicationsThirdParty, communicationsthirdpartytabtbk, Scrollable(spCommunicationsThird));
            ThirdPartyTabs.Items.Add(tabItemCommunicationsThirdParty);

            tabItemDevelopmentThirdParty = new TabItem();
            developmentthirdpartytabtbk = new TextBlock();
            spDevelopmentThird = new StackPanel();
            SetupTab(tabItemDevelopmentThirdParty, developmentthirdpartytabtbk, Scrollable(spDevelopmentThird));
            ThirdPartyTabs.Items.Add(tabItemDevelopmentThirdParty);

            tabItemDocumentThirdParty = new TabItem();
            documentthirdpartytabtbk = new TextBlock();
            spDocumentThird = new StackPanel();
            SetupTab(tabItemDocumentThirdParty, documentthirdpartytabtbk, Scrollable(spDocumentThird));
            ThirdPartyTabs.Items.Add(tabItemDocumentThirdParty);

            tabItemGamesThirdParty = new TabItem();
            gamesthirdpartytabtbk = new TextBlock();
            spGamesThird = new StackPanel();
            SetupTab(tabItemGamesThirdParty, gamesthirdpartytabtbk, Scrollable(spGamesThird));
            ThirdPartyTabs.Items.Add(tabItemGamesThirdParty);

            tabItemMicrosoftToolsThirdParty = new TabItem();
            microsofttoolsthirdpartytabtbk = new TextBlock();
            spMicrosoftToolsThird = new StackPanel();
            SetupTab(tabItemMicrosoftToolsThirdParty, microsofttoolsthirdpartytabtbk, Scrollable(spMicrosoftToolsThird));
            ThirdPartyTabs.Items.Add(tabItemMicrosoftToolsThirdParty);

            tabItemMultimediaToolsThirdParty = new TabItem();
            multimediatoolsthirdpartytabtbk = new TextBlock();
            spMultimediaToolsThird = new StackPanel();
            SetupTab(tabItemMultimediaToolsThirdParty, multimediatoolsthirdpartytabtbk, Scrollable(spMultimediaToolsThird));
            ThirdPartyTabs.Items.Add(tabItemMultimediaToolsThirdParty);

            tabItemProToolsThirdParty = new TabItem();
            protoolsthirdpartytabtbk = new TextBlock();
            spProToolsThird = new StackPanel();
            SetupTab(tabItemProToolsThirdParty, protoolsthirdpartytabtbk, Scrollable(spProToolsThird));
            ThirdPartyTabs.Items.Add(tabItemProToolsThirdParty);

            tabItemUtilitiesThirdParty = new TabItem();
            utilitiesthirdpartytabtbk = new TextBlock();
            spUtilitiesThird = new StackPanel();
            SetupTab(tabItemUtilitiesThirdParty, utilitiesthirdpartytabtbk, Scrollable(spUtilitiesThird));
            ThirdPartyTabs.Items.Add(tabItemUtilitiesThirdParty);

            // third party search tab
            SearchThirdPartyTabItem = new TabItem();
            ftdsearchtabtbk = new TextBlock();
            stiDockPanel = new DockPanel { LastChildFill = false };
            SetupTab(SearchThirdPartyTabItem, ftdsearchtabtbk, stiDockPanel);
            ThirdPartyTabs.Items.Add(SearchThirdPartyTabItem);

            tboxsearch = new TextBox();
            tboxsearch.KeyDown += FTDTboxSearchTab_EnterKeyDown;
            ftdsearchbtn = new Button();
            ftdsearchbtn.Click += FTDSearchRbtns_Click;
            ftdsearchtbk = new TextBlock();
            ftdsearchradiobuttontbk = new TextBlock();
            ftdclearbtn = new Button();
            ftdclearbtn.Click += FTDClearSearchRbtns_Click;
            AddDocked(stiDockPanel, tboxsearch, Dock.Top);
            AddDocked(stiDockPanel, ftdsearchbtn, Dock.Top);
            AddDocked(stiDockPanel, ftdsearchtbk, Dock.Top);
            AddDocked(stiDockPanel, ftdsearchradiobuttontbk, Dock.Top);
            AddDocked(stiDockPanel, ftdclearbtn, Dock.Top);

            // fine tuning category tabs
            tabItemWindowsApps = new TabItem();
            windowsapptabtbk = new TextBlock();
            spWindowsApps = new StackPanel();
            SetupTab(tabItemWindowsApps, windowsapptabtbk, Scrollable(spWindowsApps));
            Tabs2.Items.Add(tabItemWindowsApps);

            tabItemPrivacyTelemetry = new TabItem();
            privacytelemetrytabtbk = new TextBlock();
            spPrivacyTelemetry = new StackPanel();
            SetupTab(tabItemPrivacyTelemetry, privacytelemetrytabtbk, Scrollable(spPrivacyTelemetry));
            Tabs2.Items.Add(tabItemPrivacyTelemetry);

            tabItemUIPersonalization = new TabItem();
            uipersonalizationtabtbk = new TextBlock();
            spUIPersonalization = new StackPanel();
            SetupTab(tabItemUIPersonalization, uipersonalizationtabtbk, Scrollable(spUIPersonalization));
            Tabs2.Items.Add(tabItemUIPersonalization);

            tabItemOneDrive = new TabItem();
            onedrivetabtbk = new TextBlock();
            spOneDrive = new StackPanel();
            SetupTab(tabItemOneDrive, onedrivetabtbk, Scrollable(spOneDrive));
            Tabs2.Items.Add(tabItemOneDrive);

            tabItemSystem = new TabItem();
            systemtabtbk = new TextBlock();
            spSystem = new StackPanel();
            SetupTab(tabItemSystem, systemtabtbk, Scrollable(spSystem));
            Tabs2.Items.Add(tabItemSystem);

            tabItemStartMenu = new TabItem();
            startmenutabtbk = new TextBlock();
            spStartMenu = new StackPanel();
            SetupTab(tabItemStartMenu, startmenutabtbk, Scrollable(spStartMenu));
            Tabs2.Items.Add(tabItemStartMenu);

            tabItemUWPApps = new TabItem();
            uwpappstabtbk = new TextBlock();
            spUWPApps = new StackPanel();
            SetupTab(tabItemUWPApps, uwpappstabtbk, Scrollable(spUWPApps));
            Tabs2.Items.Add(tabItemUWPApps);

            tabItemGaming = new TabItem();
            gamingtabtbk = new TextBlock();
            spGaming = new StackPanel();
            SetupTab(tabItemGaming, gamingtabtbk, Scrollable(spGaming));
            Tabs2.Items.Add(tabItemGaming);

            tabItemDefenderSecurity = new TabItem();
            defendersecuritytabtbk = new TextBlock();
            spDefenderSecurity = new StackPanel();
            SetupTab(tabItemDefenderSecurity, defendersecuritytabtbk, Scrollable(spDefenderSecurity));
            Tabs2.Items.Add(tabItemDefenderSecurity);

            tabItemContextMenu = new TabItem();
            contextmenutabtbk = new TextBlock();
            spContextMenu = new StackPanel();
            SetupTab(tabItemContextMenu, contextmenutabtbk, Scrollable(spContextMenu));
            Tabs2.Items.Add(tabItemContextMenu);

            tabItemOther = new TabItem();
            othertabtbk = new TextBlock();
            spOther = new StackPanel();
            SetupTab(tabItemOther, othertabtbk, Scrollable(spOther));
            Tabs2.Items.Add(tabItemOther);

            // fine tuning search tab
            searchtabitem = new TabItem();
            ftdmainsearchtabtbk = new TextBlock();
            searchDockPanel = new DockPanel { LastChildFill = false };
            SetupTab(searchtabitem, ftdmainsearchtabtbk, searchDockPanel);
            Tabs2.Items.Add(searchtabitem);

            tboxmainsearch = new TextBox();
            tboxmainsearch.KeyDown += FTDTboxMainSearchTab_EnterKeyDown;
            ftdmainsearch = new Button();
            ftdmainsearch.Click += FTDMainSearchRbtns_Click;
            ftdmainsearchtbk = new TextBlock();
            ftdmainsearchradiobuttontbk = new TextBlock();
            ftdmainclearbtn = new Button();
            ftdmainclearbtn.Click += FTDClearMainSearchRbtns_Click;
            AddDocked(searchDockPanel, tboxmainsearch, Dock.Top);
            AddDocked(searchDockPanel, ftdmainsearch, Dock.Top);
            AddDocked(searchDockPanel, ftdmainsearchtbk, Dock.Top);
            AddDocked(searchDockPanel, ftdmainsearchradiobuttontbk, Dock.Top);
            AddDocked(searchDockPanel, ftdmainclearbtn, Dock.Top);

            // fine tuning output tab
            outputtabitem = new TabItem();
            outputtabitem.Name = "outputtabitem";
            outputtabtbk = new TextBlock();
            Grid outputGrid = new Grid();
            SetupTab(outputtabitem, outputtabtbk, outputGrid);
            Tabs2.Items.Add(outputtabitem);

            tboxOutput = new TextBox
            {
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            AddGridRow(outputGrid, tboxOutput, new GridLength(1, GridUnitType.Star));

            StackPanel outputButtonPanel = new StackPanel { Orientation = Orientation.Horizontal };
            ftdoutputpowershellbtn = new Button();
            ftdoutputpowershellbtn.Click += FTDOutputPowerShell;
            ftdsavebtn = new Button();
            ftdsavebtn.Click += FTDPS1SaveBtn;
            ftdsaveasbtn = new Button();
            ftdsaveasbtn.Click += FTDPS1SaveAsBtn;
            ftdoutputradiobuttonsbtn = new Button();
            ftdoutputradiobuttonsbtn.Click += FTDOutputRbtns;
            ftdrbtnsavebtn = new Button();
            ftdrbtnsavebtn.Click += FTDSaveRbtnsBtn;
            ftdrbtnsaveasbtn = new Button();
            ftdrbtnsaveasbtn.Click += FTDSaveAsRbtnsButton;
            ftdrunpowershellbtn = new Button();
            ftdrunpowershellbtn.Click += FTDRunPowerShellBtn;
            outputButtonPanel.Children.Add(ftdoutputpowershellbtn);
            outputButtonPanel.Children.Add(ftdsavebtn);
            outputButtonPanel.Children.Add(ftdsaveasbtn);
            outputButtonPanel.Children.Add(ftdoutputradiobuttonsbtn);
            outputButtonPanel.Children.Add(ftdrbtnsavebtn);
            outputButtonPanel.Children.Add(ftdrbtnsaveasbtn);
            outputButtonPanel.Children.Add(ftdrunpowershellbtn);
            AddGridRow(outputGrid, outputButtonPanel, GridLength.Auto);

            // status bar
            tbkStatus = new TextBlock();
            AddGridRow(grid1, tbkStatus, GridLength.Auto);
        }

        /// <summary>
        /// adds a new row to the grid and puts the element into it
        /// </summary>
        private static void AddGridRow(Grid grid, UIElement element, GridLength height)
        {
            // Auto rows size to their content and 1* rows share what is left. Under the Viewbox,
            // grid1 is measured with unlimited height, so its star row also sizes to its content.
            grid.RowDefinitions.Add(new RowDefinition { Height = height });
            // Count - 1 is the index of the row just added, so rows stack in call order. For grid1
            // the menu lands in row 0, Tabs1 in row 1 and tbkStatus in row 2, and inserting a call
            // in between shifts every later row down by one.
            Grid.SetRow(element, grid.RowDefinitions.Count - 1);
            // The row is set before the element is added, but either order works because Grid
            // reads the attached row value when it lays out.
            grid.Children.Add(element);
        }

        /// <summary>
        /// adds a new column to the grid and puts the element into it
        /// </summary>
        private static void AddGridColumn(Grid grid, UIElement element)
        {
            // A new ColumnDefinition defaults to a width of 1*, so columns added here share the
            // width equally. The read, edit and run buttons each get a third.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            // This uses the same indexing as AddGridRow: the first call puts the element in column
            // 0 and the third call puts it in column 2.
            Grid.SetColumn(element, grid.ColumnDefinitions.Count - 1);
            // Children added later are drawn above earlier ones if they overlap, but each element
            // here gets its own column.
            grid.Children.Add(element);
        }

        /// <summary>
        /// Elements docked to Top stack downward in the order they are added, so the first element
        /// added is the topmost.
        /// </summary>
        private static void AddDocked(DockPanel panel, UIElement element, Dock dock)
        {
            // Every caller docks to Top on a panel built with LastChildFill = false. The last
            // element therefore keeps its natural height instead of stretching over the space left
            // below.
            DockPanel.SetDock(element, dock);
            // Because the order of Children sets the docking order, moving an AddDocked call moves
            // that control up or down in the panel.
            panel.Children.Add(element);
        }

        /// <summary>
        /// Headers are TextBlocks held in fields rather than plain strings, so their text can be
        /// replaced later without touching the tab itself.
        /// </summary>
        private static void SetupTab(TabItem tabItem, TextBlock header, UIElement content)
        {
            // A UIElement can have only one logical parent, so every tab needs its own header
            // TextBlock and its own content. Passing an element that is already placed elsewhere
            // makes WPF throw InvalidOperationException.
            tabItem.Header = header;
            // Content is set once here, and the tab's header and content are both the objects
            // passed in by the caller.
            tabItem.Content = content;
        }

        /// <summary>
        /// This wraps a panel so a long list of options can scroll, because a StackPanel never
        /// scrolls by itself.
        /// </summary>
        private static ScrollViewer Scrollable(UIElement content)
        {
            // Only the vertical bar is set, and it appears only when the content is taller than
            // the view. The horizontal bar keeps the ScrollViewer default, which is disabled, so
            // content is laid out to the viewport width.
            return new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = content
            };
        }
        #endregion
    }
}
