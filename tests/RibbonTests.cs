/*
 * Tests drive the ribbon through a profile that is written once and shared by every test, with
 * each test starting its own ribbon from it. They check that the ribbon builds four populated
 * groups, that three choice groups behave like radio buttons, and that choices survive a settings
 * reload and restart.
 */
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using OutlookReports.Properties;
using Xunit;

namespace OutlookReports.Tests
{
    public class RibbonTests
    {
        private static readonly string Profile = Host.WriteProfile("<folder name='Anna'><folder name='Inbox'/></folder>");

        /// <summary>
        /// Joins the names of checked toggles with commas, so a radio-like group yields exactly one
        /// name.
        /// </summary>
        private static string Checked(RibbonGroup group) =>
            string.Join(",", group.Items.OfType<RibbonToggleButton>().Where(t => t.Checked).Select(t => t.Name));

        [Fact]
        public void StartBuildsTheRibbonAndLoadChecksOneToggleOfEachChoiceGroup()
        {
            var ribbon = Host.Start(Profile);

            // Empty groups are dropped, so only the populated groups are compared in order.
            var groups = ribbon.Tabs.Single().Groups.Where(g => g.Items.Any()).ToList();
            Assert.Equal(new[] { "Mailboxes", "Group by", "Actions", "Filter by" }, groups.Select(g => g.Label));
            Assert.Equal(new[] { "About", "Generate" }, groups[2].Items.Select(i => i.Label));
            Assert.All(new[] { groups[0], groups[1], groups[3] }, g => Assert.Single(g.Items.OfType<RibbonToggleButton>(), t => t.Checked));
        }

        [Theory]
        [InlineData("toggleButtonCurrentFolder")]
        [InlineData("toggleButtonWeek")]
        [InlineData("toggleButtonLastMonth")]
        public void ChoiceGroupsActAsRadioGroups(string choice)
        {
            var ribbon = Host.Start(Profile);
            var groups = new[] { ribbon.group1, ribbon.group3, ribbon.group4 };
            var group = groups.Single(g => g.Items.Any(i => i.Name == choice));
            // Clicking the first item sets a known state before the snapshot.
            ribbon.Click(group.Items[0].Name);
            var before = groups.Select(Checked).ToList();

            ribbon.Click(choice);
            // Only the clicked group may change, to the choice; the others keep their snapshot.
            Assert.Equal(groups.Select((g, i) => g == group ? choice : before[i]), groups.Select(Checked));

            // Clicking an already checked toggle must not clear the group.
            ribbon.Click(choice);
            Assert.Equal(choice, Checked(group));
        }

        [Fact]
        public void LoadRestoresTheSavedChoices()
        {
            var ribbon = Host.Start(Profile);
            // The toggle after the checked one in each group: a choice that differs from the saved one.
            var choices = new[] { ribbon.group1, ribbon.group3, ribbon.group4 }.Select(group =>
            {
                var toggles = group.Items.OfType<RibbonToggleButton>().ToList();
                // With three toggles and the third checked, (2+1)%3 = 0 wraps to the first.
                return toggles[(toggles.FindIndex(t => t.Checked) + 1) % toggles.Count].Name;
            }).ToArray();
            ribbon.Click(choices);
            // Reload discards in-memory values, so the restart reads persisted ones.
            Settings.Default.Reload();

            var restarted = Host.Start(Profile);

            Assert.Equal(choices, new[] { restarted.group1, restarted.group3, restarted.group4 }.Select(Checked));
        }
    }
}
