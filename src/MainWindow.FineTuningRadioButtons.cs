/*
 * Builds the fine-tuning radio-button grids for every settings section, turns the checked choices
 * into a text list and saves that text to a file. Each section object supplies ListString as the
 * labels and RadioButtons as the list that collects the buttons made from them. One of the builder
 * methods clears the section's StackPanel and fills it with rows of radio buttons, adding every
 * button to both that section list and the shared listRbtnsFTD. FTDOutputRbtns later reads each
 * section's RadioButtons to write tboxOutput, and the two save handlers write tboxOutput to disk,
 * sharing the remembered path in fileNameRbtnTxt.
 */
using Microsoft.Win32;
using ModernWpf.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using TextBox = System.Windows.Controls.TextBox;

namespace WindowsUniversalDebloater
{
    public partial class MainWindow
    {
        /// <summary>
        /// Rebuilds every section with the plain two-choice layout, and the Other section with the
        /// three-choice layout. Unlike FTDAddAllRbtnsToTabsNormal it does not create a new
        /// listRbtnsFTD, so that list must already exist and keeps growing with each call. It also
        /// adds no tooltips.
        /// </summary>
        private void FTDMakeRbtnsForAllTabsForAllSectionsNormal()
        {
            // The nine sections here and the ten below use the same calls, in the same order, as
            // the two FTDAddAll methods, so all the builders lay out the same sections.
            FTDAddRbtnsToTabsNormal(spBrowsersThird, browsersthirdSec.ListString, browsersthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spCommunicationsThird, communicationsthirdSec.ListString, communicationsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDevelopmentThird, developmentthirdSec.ListString, developmentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDocumentThird, documentthirdSec.ListString, documentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spGamesThird, gamesthirdSec.ListString, gamesthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spMicrosoftToolsThird, microsofttoolsthirdSec.ListString, microsofttoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spMultimediaToolsThird, multimediatoolsthirdSec.ListString, multimediatoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spProToolsThird, protoolsthirdSec.ListString, protoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUtilitiesThird, utilitiesthirdSec.ListString, utilitiesthirdSec.RadioButtons);

            FTDAddRbtnsToTabsNormal(spWindowsApps, windowsAppsSec.ListString, windowsAppsSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spPrivacyTelemetry, privacytelemetrySec.ListString, privacytelemetrySec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUIPersonalization, uipersonSec.ListString, uipersonSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spOneDrive, onedriveSec.ListString, onedriveSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spSystem, systemSec.ListString, systemSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spStartMenu, startmenuSec.ListString, startmenuSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUWPApps, uwpappsSec.ListString, uwpappsSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spGaming, gamingSec.ListString, gamingSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDefenderSecurity, defendersecuritySec.ListString, defendersecuritySec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spContextMenu, contextmenuSec.ListString, contextmenuSec.RadioButtons);
            // Other is the one section built three buttons per row, so its labels are read in
            // groups of three, not pairs.
            FTDAddRbtnsToTabs3Options(spOther, otherSec.ListString, otherSec.RadioButtons);
        }
        /// <summary>
        /// Calls MakeList on each of the 19 section objects. The builders read each section's
        /// ListString afterwards, so any change to a section's list has to happen before a builder
        /// runs.
        /// </summary>
        private void FTDMakeListForAllSections()
        {
            //Third_Apps_And_Programming_Tools
        
            browsersthirdSec.MakeList();
            // The nine sections from browsers to utilities form the third-party apps group,
            // matching the first group in the builders and in the output.
            communicationsthirdSec.MakeList();
            developmentthirdSec.MakeList();
            documentthirdSec.MakeList();
            gamesthirdSec.MakeList();
            microsofttoolsthirdSec.MakeList();
            multimediatoolsthirdSec.MakeList();
            protoolsthirdSec.MakeList();
            utilitiesthirdSec.MakeList();

            //Interface_And_Extra_Tweaks
            

            windowsAppsSec.MakeList();
            // Windows apps through Other form the interface and tweaks group. Other is built with
            // three choices per row, unlike the rest.
            privacytelemetrySec.MakeList();
            uipersonSec.MakeList();
            onedriveSec.MakeList();
            systemSec.MakeList();
            startmenuSec.MakeList();
            uwpappsSec.MakeList();
            gamingSec.MakeList();
            defendersecuritySec.MakeList();
            contextmenuSec.MakeList();
            otherSec.MakeList();
        }
        /// <summary>
        /// Plain layout with no RE buttons. It starts a fresh listRbtnsFTD first, so the shared
        /// list ends up holding only the buttons from this build.
        /// </summary>
        public void FTDAddAllRbtnsToTabsNormal()
        {
            // A new list is created here rather than cleared, so earlier buttons drop out of
            // listRbtnsFTD even if code elsewhere still holds the old list.
            listRbtnsFTD = new List<System.Windows.Controls.RadioButton>();

            //Third_Apps_And_Programming_Tools
            
            FTDAddRbtnsToTabsNormal(spBrowsersThird, browsersthirdSec.ListString, browsersthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spCommunicationsThird, communicationsthirdSec.ListString, communicationsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDevelopmentThird, developmentthirdSec.ListString, developmentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDocumentThird, documentthirdSec.ListString, documentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spGamesThird, gamesthirdSec.ListString, gamesthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spMicrosoftToolsThird, microsofttoolsthirdSec.ListString, microsofttoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spMultimediaToolsThird, multimediatoolsthirdSec.ListString, multimediatoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spProToolsThird, protoolsthirdSec.ListString, protoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUtilitiesThird, utilitiesthirdSec.ListString, utilitiesthirdSec.RadioButtons);

            //Interface_And_Extra_Tweaks
            
            FTDAddRbtnsToTabsNormal(spWindowsApps, windowsAppsSec.ListString, windowsAppsSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spPrivacyTelemetry, privacytelemetrySec.ListString, privacytelemetrySec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUIPersonalization, uipersonSec.ListString, uipersonSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spOneDrive, onedriveSec.ListString, onedriveSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spSystem, systemSec.ListString, systemSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spStartMenu, startmenuSec.ListString, startmenuSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spUWPApps, uwpappsSec.ListString, uwpappsSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spGaming, gamingSec.ListString, gamingSec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spDefenderSecurity, defendersecuritySec.ListString, defendersecuritySec.RadioButtons);
            FTDAddRbtnsToTabsNormal(spContextMenu, contextmenuSec.ListString, contextmenuSec.RadioButtons);
            // Three-choice layout for Other. Each row puts three radio buttons in one parent
            // panel, so the user picks one of the three.
            FTDAddRbtnsToTabs3Options(spOther, otherSec.ListString, otherSec.RadioButtons);

            // Runs only after every section is built, so the tooltip pass can see the complete
            // listRbtnsFTD.
            FTDAddToolTipsToAllRbtns();
        }
        /// <summary>
        /// Same sequence as FTDAddAllRbtnsToTabsNormal, except that every radio button gets an RE
        /// button placed right after it in its row.
        /// </summary>
        public void FTDAddAllRbtnsToTabsWithReadEdit()
        {
            // Reset here too, so switching between the plain and the RE layout does not keep stale
            // buttons in the shared list.
            listRbtnsFTD = new List<System.Windows.Controls.RadioButton>();

            //Third_Apps_And_Programming_Tools

            FTDAddRbtnsToTabsWithReadEdit(spBrowsersThird, browsersthirdSec.ListString, browsersthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spCommunicationsThird, communicationsthirdSec.ListString, communicationsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spDevelopmentThird, developmentthirdSec.ListString, developmentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spDocumentThird, documentthirdSec.ListString, documentthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spGamesThird, gamesthirdSec.ListString, gamesthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spMicrosoftToolsThird, microsofttoolsthirdSec.ListString, microsofttoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spMultimediaToolsThird, multimediatoolsthirdSec.ListString, multimediatoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spProToolsThird, protoolsthirdSec.ListString, protoolsthirdSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spUtilitiesThird, utilitiesthirdSec.ListString, utilitiesthirdSec.RadioButtons);

            //Interface_And_Extra_Tweaks

            FTDAddRbtnsToTabsWithReadEdit(spWindowsApps, windowsAppsSec.ListString, windowsAppsSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spPrivacyTelemetry, privacytelemetrySec.ListString, privacytelemetrySec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spUIPersonalization, uipersonSec.ListString, uipersonSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spOneDrive, onedriveSec.ListString, onedriveSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spSystem, systemSec.ListString, systemSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spStartMenu, startmenuSec.ListString, startmenuSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spUWPApps, uwpappsSec.ListString, uwpappsSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spGaming, gamingSec.ListString, gamingSec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spDefenderSecurity, defendersecuritySec.ListString, defendersecuritySec.RadioButtons);
            FTDAddRbtnsToTabsWithReadEdit(spContextMenu, contextmenuSec.ListString, contextmenuSec.RadioButtons);
            // The three-choice RE variant for Other, matching the plain build, which also treats
            // Other as the only three-choice section.
            FTDAddRbtnsToTabsWithReadEdit3Options(spOther, otherSec.ListString, otherSec.RadioButtons);

            FTDAddToolTipsToAllRbtns();
        }
        /// <summary>
        /// Lays out sectionListString in rows of three radio buttons. Each horizontal row panel is
        /// the parent of its buttons, and WPF radio buttons without a GroupName are exclusive only
        /// among siblings in one parent, so each row is one independent choice. Rows go into three
        /// column panels inside sectionStackPanel. Each new button is also added to listRbtnsFTD
        /// and sectionListRbtns.
        /// </summary>
        public void FTDAddRbtnsToTabs3Options(System.Windows.Controls.StackPanel sectionStackPanel, List<string> sectionListString, List<System.Windows.Controls.RadioButton> sectionListRbtns)
        {
            // Removes the previous grid, so calling the builder again replaces the visible layout
            // instead of stacking a second copy under it.
            sectionStackPanel.Children.Clear();

            int count = 0;
            // Integer division into three labels per row. For example, 9 labels give 3 rows
            // covering indices 0–2, 3–5 and 6–8.
            int rowCount = sectionListString.Count() / 3;
            // All three columns are added up front, even when only the first one receives rows.
            var colPanel1 = new System.Windows.Controls.StackPanel() { Name = "colPanel1" };
            sectionStackPanel.Children.Add(colPanel1);
            var colPanel2 = new System.Windows.Controls.StackPanel() { Name = "colPanel2" };
            sectionStackPanel.Children.Add(colPanel2);
            var colPanel3 = new System.Windows.Controls.StackPanel() { Name = "colPanel3" };
            sectionStackPanel.Children.Add(colPanel3);
            for (int j = 0; j < rowCount; j++)
            {
                // A fresh horizontal panel per row. Its children are the two or three radio
                // buttons of one choice.
                var myPanel = new System.Windows.Controls.StackPanel() {Name = "myPanel" + j.ToString(), Orientation = System.Windows.Controls.Orientation.Horizontal};
                // count is the label index at the start of the row, a multiple of 3 here. Rows
                // starting at 0–48 fill the first column (17 rows), 51–99 the second, and 102–147
                // the third.
                if (count < 50)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else if (count < 100)
                {
                    colPanel2.Children.Add(myPanel);
                }
                else if (count < 150)
                {
                    colPanel3.Children.Add(myPanel);
                }

                // Three positions per row, i = 1, 2 and 3. The position sets the template and the
                // Tag suffix.
                for (int i = 1; i < 4; i++)
                {
                    if (count < sectionListString.Count())
                    {
                        // Label text, Name and Uid are all the same list string. Width and height
                        // come from the shared stdRbtnWidth and stdRbtnHeight, so every grid uses
                        // one button size.
                        var rbtn = new System.Windows.Controls.RadioButton
                        {
                            Content = sectionListString[count],
                            Width = stdRbtnWidth,
                            Height = stdRbtnHeight
                        };
                        rbtn.Name = sectionListString[count];
                        rbtn.Uid = sectionListString[count];
                        // Both the Checked and the Click handler are attached, so code can react
                        // both to a state change and to each user click, including a click on an
                        // already checked button.
                        rbtn.Checked += Rbtn_Checked;
                        rbtn.Click += Rbtn_Clicked;

                        // DataContext starts as the boolean false on every radio button, not as a
                        // data object.
                        rbtn.DataContext = false;

                        System.Windows.Controls.ControlTemplate myControlTemplate;
                        // Positions 1 and 3 use the sky-blue template and the middle one uses
                        // powder blue, so neighbouring choices alternate in colour.
                        if (i == 1)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "1";
                        }
                        else if (i == 2)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModePowderBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "2";
                        }
                        else 
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "3";
                        }

                        // The same button goes into the shared list for tooltips, into the row for
                        // display, and into the section list that FTDOutputListRbtns reads later.
                        listRbtnsFTD.Add(rbtn);
                        myPanel.Children.Add(rbtn);
                        sectionListRbtns.Add(rbtn);
                    }
                    // Incremented on every inner pass, even when the guard above skips creation,
                    // so each row still starts at a multiple of 3.
                    count++;
                }
            }
        }
        /// <summary>
        /// Same three-per-row layout as FTDAddRbtnsToTabs3Options, except that each radio button is
        /// followed in its row by a small RE button linked to it. A row therefore holds six
        /// controls, alternating radio button and RE button.
        /// </summary>
        public void FTDAddRbtnsToTabsWithReadEdit3Options(System.Windows.Controls.StackPanel sectionStackPanel, List<string> sectionListString, List<System.Windows.Controls.RadioButton> sectionListRbtns)
        {
            sectionStackPanel.Children.Clear();

            int count = 0;
            int rowCount = sectionListString.Count() / 3;
            var colPanel1 = new System.Windows.Controls.StackPanel() { Name = "colPanel1" };
            sectionStackPanel.Children.Add(colPanel1);
            var colPanel2 = new System.Windows.Controls.StackPanel() { Name = "colPanel2" };
            sectionStackPanel.Children.Add(colPanel2);
            var colPanel3 = new System.Windows.Controls.StackPanel() { Name = "colPanel3" };
            sectionStackPanel.Children.Add(colPanel3);
            for (int j = 0; j < rowCount; j++)
            {
                var myPanel = new System.Windows.Controls.StackPanel() { Name = "myPanel" + j.ToString(), Orientation = System.Windows.Controls.Orientation.Horizontal };
                if (count < 50)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else if (count < 100)
                {
                    colPanel2.Children.Add(myPanel);
                }
                else if (count < 150)
                {
                    colPanel3.Children.Add(myPanel);
                }

                for (int i = 1; i < 4; i++)
                {
                    if (count < sectionListString.Count())
                    {
                        var rbtn = new System.Windows.Controls.RadioButton
                        {
                            Content = sectionListString[count],
                            Width = stdRbtnWidth,
                            Height = stdRbtnHeight
                        };
                        rbtn.Name = sectionListString[count];
                        rbtn.Uid = sectionListString[count];
                        rbtn.Checked += Rbtn_Checked;
                        rbtn.Click += Rbtn_Clicked;
                        rbtn.DataContext = false;

                        // The RE button name takes the label only up to its first space, and the
                        // whole label when there is none. A label "Foo Bar" gives the name btnFoo.
                        var editReadButtonName = sectionListString[count];
                        if (editReadButtonName.IndexOf(" ") != (-1))
                        {
                            editReadButtonName = editReadButtonName.Substring(0, editReadButtonName.IndexOf(" "));
                        }
                        // Fixed at 30 by 30, with padding set to zero below, so the short RE
                        // caption fits. This size does not follow stdRbtnWidth.
                        var editReadButton = new System.Windows.Controls.Button() { Content = "RE", FontSize = 12, Width = 30, Height = 30 };
                        editReadButton.Name = "btn" + editReadButtonName;
                        // The RE button carries its paired radio button as DataContext, so a click
                        // handler that receives the RE button as sender can reach that radio
                        // button.
                        editReadButton.DataContext = rbtn;
                        editReadButton.Click += FTDReadEditWindow;
                        editReadButton.Padding = new Thickness(0, 0, 0, 0);

                        System.Windows.Controls.ControlTemplate myControlTemplate;
                        if (i == 1)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "1";
                        }
                        else if (i == 2)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModePowderBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "2";
                        }
                        else
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "3";
                        }

                        listRbtnsFTD.Add(rbtn);
                        myPanel.Children.Add(rbtn);
                        sectionListRbtns.Add(rbtn);
                        // Added after its radio button, so in the row each RE button sits directly
                        // to the right of the choice it belongs to. Buttons are not radio buttons,
                        // so they do not affect the grouping.
                        myPanel.Children.Add(editReadButton);

                    }
                    count++;
                }
            }
        }

        /// <summary>
        /// Two-choice layout with RE buttons. Labels are read in pairs, and the column capacity
        /// grows for very long lists.
        /// </summary>
        public void FTDAddRbtnsToTabsWithReadEdit(System.Windows.Controls.StackPanel sectionStackPanel, List<string> sectionListString, List<System.Windows.Controls.RadioButton> sectionListRbtns)
        {
            sectionStackPanel.Children.Clear();

            int count = 0;
            // Integer division into pairs. For example, 200 labels give 100 rows of two.
            int rowCount = sectionListString.Count() / 2;
            var colPanel1 = new System.Windows.Controls.StackPanel() { Name = "colPanel1" };
            sectionStackPanel.Children.Add(colPanel1);
            var colPanel2 = new System.Windows.Controls.StackPanel() { Name = "colPanel2" };
            sectionStackPanel.Children.Add(colPanel2);
            var colPanel3 = new System.Windows.Controls.StackPanel() { Name = "colPanel3" };
            sectionStackPanel.Children.Add(colPanel3);
            // The row-start cutoff per column. It is 110 for lists up to 220 labels and 165 above
            // that, so longer lists put more rows in each column.
            int TwoOrThreeCol = 55;
            // Example with 200 labels: the cutoff is 110, so rows starting at 0–108 (55 rows) go
            // to the first column and 110–198 (45 rows) to the second. With 240 labels the cutoff
            // is 165, so 83 rows go to the first column and 37 to the second.
            if (sectionListString.Count() > 220)
            {
                TwoOrThreeCol = TwoOrThreeCol * 3;
            } 
            else
            {
                TwoOrThreeCol = TwoOrThreeCol * 2;
            }
            for (int j = 0; j < rowCount; j++)
            {
                var myPanel = new System.Windows.Controls.StackPanel() { Name = "myPanel" + j.ToString(), Orientation = System.Windows.Controls.Orientation.Horizontal };
                // count is even at each row start here. The three branches compare it with one,
                // two and three times the cutoff.
                if (count < TwoOrThreeCol)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else if (count < (TwoOrThreeCol*2))
                {
                    colPanel2.Children.Add(myPanel);
                }
                else if (count < (TwoOrThreeCol*3))
                {
                    colPanel3.Children.Add(myPanel);
                }

                // Two positions per row. The first uses the sky-blue template with Tag suffix 1,
                // the second powder blue with suffix 2.
                for (int i = 1; i < 3; i++)
                {
                    if (count < sectionListString.Count())
                    {
                        var rbtn = new System.Windows.Controls.RadioButton
                        {
                            Content = sectionListString[count],
                            Width = stdRbtnWidth,
                            Height = stdRbtnHeight
                        };
                        rbtn.Name = sectionListString[count];
                        rbtn.Uid = sectionListString[count];
                        rbtn.Checked += Rbtn_Checked;
                        rbtn.Click += Rbtn_Clicked;

                        rbtn.DataContext = false;

                        var editReadButtonName = sectionListString[count];
                        if (editReadButtonName.IndexOf(" ") != (-1))
                        {
                            editReadButtonName = editReadButtonName.Substring(0, editReadButtonName.IndexOf(" "));
                        }
                        var editReadButton = new System.Windows.Controls.Button() { Content = "RE", FontSize = 12, Width = 30, Height = 30 };
                        editReadButton.Name = "btn" + editReadButtonName;
                        editReadButton.DataContext = rbtn;
                        editReadButton.Click += FTDReadEditWindow;
                        editReadButton.Padding = new Thickness(0, 0, 0, 0);

                        System.Windows.Controls.ControlTemplate myControlTemplate;
                        // The Tag is "rb" plus the name plus the position, so code that reads the
                        // Tag can tell which side of the pair a button is on.
                        if (i == 1)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "1";
                        }
                        else
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModePowderBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "2";
                        }
                        listRbtnsFTD.Add(rbtn);
                        myPanel.Children.Add(rbtn);
                        sectionListRbtns.Add(rbtn);
                        myPanel.Children.Add(editReadButton);
                    }
                    count++;
                }
            }
        }
        /// <summary>
        /// Same paired layout and column cutoffs as FTDAddRbtnsToTabsWithReadEdit, but with no RE
        /// buttons, so each row holds only its two radio buttons.
        /// </summary>
        public void FTDAddRbtnsToTabsNormal(System.Windows.Controls.StackPanel sectionStackPanel, List<string> sectionListString, List<System.Windows.Controls.RadioButton> sectionListRbtns)
        {
            sectionStackPanel.Children.Clear();

            int count = 0;
            int rowCount = sectionListString.Count() / 2;
            var colPanel1 = new System.Windows.Controls.StackPanel() { Name = "colPanel1" };
            sectionStackPanel.Children.Add(colPanel1);
            var colPanel2 = new System.Windows.Controls.StackPanel() { Name = "colPanel2" };
            sectionStackPanel.Children.Add(colPanel2);
            var colPanel3 = new System.Windows.Controls.StackPanel() { Name = "colPanel3" };
            sectionStackPanel.Children.Add(colPanel3);
            // Same rule as the RE variant: 55 times 2 for up to 220 labels, 55 times 3 for more.
            int TwoOrThreeCol = 55;
            if (sectionListString.Count() > 220)
            {
                TwoOrThreeCol = TwoOrThreeCol * 3;
            }
            else
            {
                TwoOrThreeCol = TwoOrThreeCol * 2;
            }
            for (int j = 0; j < rowCount; j++)
            {
                var myPanel = new System.Windows.Controls.StackPanel() { Name = "myPanel" + j.ToString(), Orientation = System.Windows.Controls.Orientation.Horizontal };
                if (count < TwoOrThreeCol)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else if (count < (TwoOrThreeCol*2))
                {
                    colPanel2.Children.Add(myPanel);
                }
                else if (count < (TwoOrThreeCol*3))
                {
                    colPanel3.Children.Add(myPanel);
                }

                // Each pair in one row panel forms one exclusive choice, since both buttons share
                // that parent and have no GroupName.
                for (int i = 1; i < 3; i++)
                {
                    if (count < sectionListString.Count())
                    {
                        var rbtn = new System.Windows.Controls.RadioButton
                        {
                            Content = sectionListString[count],
                            Width = stdRbtnWidth,
                            Height = stdRbtnHeight
                        };
                        rbtn.Name = sectionListString[count];
                        rbtn.Uid = sectionListString[count];
                        rbtn.Checked += Rbtn_Checked;
                        rbtn.Click += Rbtn_Clicked;

                        rbtn.DataContext = false;
                        System.Windows.Controls.ControlTemplate myControlTemplate;
                        if (i == 1)
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModeSkyBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "1";
                        }
                        else
                        {
                            myControlTemplate = (System.Windows.Controls.ControlTemplate)FindResource("styleRbtnLightModePowderBlue");
                            rbtn.Template = myControlTemplate;
                            rbtn.Tag = "rb" + rbtn.Name + "2";
                        }
                        listRbtnsFTD.Add(rbtn);
                        myPanel.Children.Add(rbtn);
                        sectionListRbtns.Add(rbtn);
                    }
                    count++;
                }
            }
        }
        /// <summary>
        /// Builds the text export for all 19 sections in build order. Each block is the section's
        /// FindString, a blank line, that section's checked entries, and one more line break. The
        /// text ends with the marker &lt;#end#&gt;.
        /// </summary>
        public void FTDOutputRbtns(object sender, RoutedEventArgs e)
        {
            // The text is built only by string concatenation, and nothing is written until every
            // section has been added, so tboxOutput is set once.
            string myOutput = "";
            //Third_Apps_And_Programming_Tools

            myOutput += browsersthirdSec.FindString;
            // Two line breaks after the heading leave a blank line before the entries. A section
            // with nothing checked still outputs its heading and the blank lines.
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(browsersthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += communicationsthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(communicationsthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += developmentthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(developmentthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += documentthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(documentthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += gamesthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(gamesthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += microsofttoolsthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(microsofttoolsthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += multimediatoolsthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(multimediatoolsthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += protoolsthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(protoolsthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += utilitiesthirdSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(utilitiesthirdSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += windowsAppsSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(windowsAppsSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += privacytelemetrySec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(privacytelemetrySec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += uipersonSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(uipersonSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += onedriveSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(onedriveSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += systemSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(systemSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += startmenuSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(startmenuSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += uwpappsSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(uwpappsSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += gamingSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(gamingSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += defendersecuritySec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(defendersecuritySec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += contextmenuSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(contextmenuSec.RadioButtons);
            myOutput += Environment.NewLine;

            myOutput += otherSec.FindString;
            myOutput += Environment.NewLine;
            myOutput += Environment.NewLine;
            myOutput += FTDOutputListRbtns(otherSec.RadioButtons);
            myOutput += Environment.NewLine;
            // The closing marker is always appended, even when no button in any section is
            // checked.
            myOutput += "<#end#>";

            // Replaces the whole text box content, so any manual edits in tboxOutput are lost. The
            // save handlers write whatever the box holds at that moment.
            tboxOutput.Text = myOutput;
            // The path argument is empty here. The second argument picks which status message to
            // show.
            OutputStatusBarMessage("", "sftdrbtnoutputmessage");
        }
        /// <summary>
        /// Returns the Uids of the checked radio buttons in list order, one per line, separated by
        /// commas. It returns an empty string when no checked button qualifies.
        /// </summary>
        public string FTDOutputListRbtns(List<System.Windows.Controls.RadioButton> listRbtns)
        {
            string myOutput = "";
            for (int i = 0; i < listRbtns.Count(); i++)
            {
                // IsChecked is a nullable bool, so comparing with true treats both unchecked and
                // indeterminate as not selected.
                if (listRbtns[i].IsChecked == true)
                {
                    // Checked buttons labelled empty, LeaveAlone or None are left out of the
                    // output. The single ampersands evaluate all three comparisons, with the same
                    // result as the short-circuit form.
                    if (((listRbtns[i].Content.ToString() != "") & (listRbtns[i].Content.ToString() != "LeaveAlone")) & (listRbtns[i].Content.ToString() != "None"))
                    {
                        // Output uses the Uid. The builders set it to the same list string as the
                        // label, so it matches the text shown on the button.
                        myOutput += listRbtns[i].Uid;
                        myOutput += ",";
                        myOutput += Environment.NewLine;
                    }
                }
            }
            // Trimming only happens when there is output, because Substring with a negative length
            // would throw on an empty string.
            if (myOutput != "")
            {
                // Removes the last comma and the two-character Windows NewLine, so the final entry
                // has no comma. For example, "A,\r\nB,\r\n" becomes "A,\r\nB" and then
                // "A,\r\nB\r\n".
                myOutput = myOutput.Substring(0, myOutput.Length - 3);
                myOutput += Environment.NewLine;
            }
            return myOutput;
        }
        /// <summary>
        /// Save: on the first save it asks for a path with a dialog, and afterwards it overwrites
        /// the remembered file without asking.
        /// </summary>
        public void FTDSaveRbtnsBtn(object sender, RoutedEventArgs e)
        {
            // An empty fileNameRbtnTxt means nothing has been saved or saved-as yet in this state.
            if (fileNameRbtnTxt == "")
            {
                // The text is captured before the modal dialog opens, but the dialog blocks this
                // handler, so the box cannot change in between anyway.
                var txtToSave = tboxOutput.Text;
                var mySaveDialog = new Microsoft.Win32.SaveFileDialog()
                {
                    Filter = "Text Files(*.txt)|*.txt"
                };

                // ShowDialog returns a nullable bool. Cancel or closing the dialog gives false,
                // which writes nothing and leaves the path empty.
                if (mySaveDialog.ShowDialog() == true)
                {
                    // The path is stored before writing, so if WriteAllText throws, the path is
                    // still remembered for the next save.
                    fileNameRbtnTxt = mySaveDialog.FileName;
                    File.WriteAllText(mySaveDialog.FileName, txtToSave);
                    OutputStatusBarMessage(fileNameRbtnTxt, "sftdrbtnfilecreatemessage");
                }
            }
            else
            {
                // WriteAllText creates the file or fully replaces its contents. Exceptions from it
                // are not caught here and propagate to the caller.
                var txtToSave = tboxOutput.Text;
                File.WriteAllText(fileNameRbtnTxt, txtToSave);
                OutputStatusBarMessage(fileNameRbtnTxt, "sftdrbtnsavedchangesmessage");
            }
        }
        /// <summary>
        /// Save As: always shows the dialog. On OK it writes the text and makes the chosen path the
        /// one that Save overwrites from then on.
        /// </summary>
        public void FTDSaveAsRbtnsButton(object sender, RoutedEventArgs e)
        {
            var txtToSave = tboxOutput.Text;
            var mySaveDialog = new Microsoft.Win32.SaveFileDialog()
            {
                Filter = "Text Files(*.txt)|*.txt"
            };
            // Cancel keeps the previously remembered path, so a later Save still goes to the old
            // file.
            if (mySaveDialog.ShowDialog() == true)
            {
                // Updating the shared field here is what moves later Save calls onto the newly
                // chosen file.
                fileNameRbtnTxt = mySaveDialog.FileName;
                File.WriteAllText(mySaveDialog.FileName, txtToSave);
                OutputStatusBarMessage(fileNameRbtnTxt, "sftdrbtnfilecreatemessage");
            }
        }
    }
}
