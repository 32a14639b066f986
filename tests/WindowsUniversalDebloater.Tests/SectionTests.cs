using System.Collections.Generic;
using Xunit;

namespace WindowsUniversalDebloater.Tests
{
    // Section holds what the Fine Tuning tab builds its radio buttons, tooltips and selections from.
    public class SectionTests
    {
        [Fact]
        public void MakeListSplitsTheSectionTextOnCommasWithoutTrimming()
        {
            Section section = new Section { FirstString = "InstallFirefox,UninstallFirefox, Spaced," };

            section.MakeList();

            Assert.Equal(new List<string> { "InstallFirefox", "UninstallFirefox", " Spaced", "" }, section.ListString);
        }

        [Fact]
        public void ListToDictPairsNamesWithTextsKeepingTheFirstAndIgnoringAnUnpairedLastItem()
        {
            // One record a line in the tooltip file, so the text ends in ';' and leaves an empty last item.
            Section section = new Section { StringToolTips = "DisableTelemetry;Stops it;EnableTelemetry;Restores it;DisableTelemetry;Later text;" };

            section.MakeToolTipsList();
            section.ListToDict();

            Assert.Equal(new Dictionary<string, string> { { "DisableTelemetry", "Stops it" }, { "EnableTelemetry", "Restores it" } }, section.DictToolTips);
        }

        [Fact]
        public void SelectionsFromATextFileAndFromAPS1FileSplitOnCommas()
        {
            Section fromText = new Section { SelectString = "RemoveMailApp,\r\nDisableTelemetry\r\n" };
            Section fromPS1 = new Section { SelectString = "RemoveMailApp,DisableTelemetry" };

            fromText.MakeSelectList();
            fromPS1.MakeSelectListForOpenPS1();

            Assert.Equal(new List<string> { "RemoveMailApp", "\r\nDisableTelemetry\r\n" }, fromText.SelectList);
            Assert.Equal(new List<string> { "RemoveMailApp", "DisableTelemetry" }, fromPS1.SelectList);
        }
    }
}
