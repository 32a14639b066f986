using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace WindowsUniversalDebloater
{
    // This class stores a Fine Tuning Debloater section's details for use in choosing the right UI tab.
    internal class Section
    {
        // A string storing the unique string value.
        public string FindString { get; set; }

        // A string storing the first inner value.
        public string FirstString { get; set; }

        // A string storing the list of first inner values.
        public List<string> ListString { get; set; }

        // A string storing the selected first inner value, is always on for UI.
        public string SelectString { get; set; }

        // A string storing the list of selected values, is always on for UI.
        public List<string> SelectList { get; set; }

        // A string for storing all the function names and tool tip text.
        public string StringToolTips { get; set; }

        // A list for storing all the function names and tool tip text.
        public List<string> ListToolTips { get; set; }

        // A dictionay for storing all the function names and the relevant tool tip.
        public Dictionary<string, string> DictToolTips { get; set; }

        // A list for storing the possible radio buttons for the UI.
        public List<RadioButton> RadioButtons { get; set; }

        // A string storing a second unique string value (not always used, the app's authors need to have made the section titles the same and not slightly different).
        public string FindString2 { get; set; }

        // Constructor for Section class.
        public Section() { }

        // Constructor for Section class.
        public Section(string findString, string firstString, List<string> stringList, string selectString, List<string> selectList, 
            string toolTipString, List<string> toolTipList, Dictionary<string, string> toolTipDict, List<RadioButton> radioButtons, string findString2)
        {
            // The lists, dictionary and radio buttons are stored by reference, so the caller and
            // this section share them.
            FindString = findString;
            FirstString = firstString;
            ListString = stringList;
            SelectString = selectString;
            SelectList = selectList;
            StringToolTips = toolTipString;
            ListToolTips = toolTipList;
            DictToolTips = toolTipDict;
            RadioButtons = radioButtons;
            FindString2 = findString2;
        }

        // Split the string into a list.
        public void MakeList()
        {
            ListString = new List<string>();
            // The split has no trimming, and an empty FirstString gives a list with one empty
            // item.
            ListString = FirstString.Split(',').ToList<string>();
        }

        // Split the selected string into a list.
        public void MakeSelectList()
        {
            SelectList = SelectString.Split(',').ToList<string>();
        }

        // Split the tooltip string into a list.
        public void MakeToolTipsList()
        {
            ListToolTips = new List<string>();
            // A trailing ';' leaves a last empty item.
            ListToolTips = StringToolTips.Split(';').ToList<string>();
        }

        // Convert the ToolTip list into a dictionary.
        public void ListToDict()
        {
            DictToolTips = new Dictionary<string, string>();
            // Items pair up as name then tooltip, and an odd leftover is ignored. "A;tip A;B;tip
            // B;" splits into 5 items, i takes 0 and 2 to give A and B, and the trailing "" is
            // skipped.
            for (int i = 0; i < ListToolTips.Count()-1; i=i+2)
            {
                // For a repeated name the first tooltip is kept.
                if (!DictToolTips.ContainsKey(ListToolTips[i]))
                {
                    DictToolTips.Add(ListToolTips[i], ListToolTips[i + 1]);
                }
            }
        }

        // Split the selected string into a list.
        public void MakeSelectListForOpenPS1()
        {
            SelectList = SelectString.Split(',').ToList<string>();
        }
    }
}
