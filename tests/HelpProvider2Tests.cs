/*
 * Tests the help window with real WinForms windows: its title, the order and images of its
 * toolbar, how the toolbar moves between topics, and how bounds are kept between windows. Before
 * any test runs, the settings store is moved to a fresh temp folder, so stored bounds start empty
 * and are not mixed with a user's real settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThermoFisher.CommonApp.CommonApplication.Tests
{
    public class HelpProvider2Tests
    {
        /// <summary>
        /// The static constructor runs before the first test, and so before any HelpProvider2 reads
        /// its settings.
        /// </summary>
        static HelpProvider2Tests()
        {
            // Mono keeps user settings below XDG_DATA_HOME: the tests get a store of their own.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
        }

        /// <summary>
        /// Only a window that is closed stores its bounds; one that is just disposed does not.
        /// </summary>
        private static HelpProvider2 Open()
        {
            var help = new HelpProvider2();
            help.ApplicationName = "X";
            help.HelpPath = Path.GetTempPath();
            help.Show();
            // Processes the pending window messages before the test inspects the window.
            Application.DoEvents();
            return help;
        }

        private static ToolStripItemCollection ToolBar(HelpProvider2 help)
        {
            // Single throws unless exactly one ToolStrip is among the direct child controls.
            return help.Controls.OfType<ToolStrip>().Single().Items;
        }

        [Fact]
        public void OpensWithTitleAndToolBar()
        {
            using (HelpProvider2 help = Open())
            {
                Assert.Equal("X Help", help.Text);
                var items = ToolBar(help).Cast<ToolStripItem>()
                    .Select(item => item is ToolStripSeparator ? "|" : item.ToolTipText + (item.Image.Size == new Size(24, 24) ? "" : " no image"));
                Assert.Equal(new[] { "Back", "Forward", "|", "Home", "Search", "|", "Print" }, items);
            }
        }

        [Fact]
        public void ToolBarNavigatesTheHelpTopics()
        {
            using (HelpProvider2 help = Open())
            {
                help.HelpTopic = "intro.htm";
                Assert.Equal("intro.htm", help.HelpTopic);
                // The items are Back 0, Forward 1, separator 2, Home 3, Search 4 and so on. Search
                // shows search.htm, then Back followed by Forward returns to search.htm, and Home
                // gives "".
                ToolBar(help)[4].PerformClick();
                Assert.Equal("search.htm", help.HelpTopic);
                ToolBar(help)[0].PerformClick();
                ToolBar(help)[1].PerformClick();
                Assert.Equal("search.htm", help.HelpTopic);
                ToolBar(help)[3].PerformClick();
                Assert.Equal("", help.HelpTopic);
            }
        }

        [Fact]
        public void ClosingStoresTheBoundsThatTheNextWindowRestores()
        {
            using (HelpProvider2 help = Open())
            {
                // Nothing is stored yet: the designer's size stays.
                Assert.Equal(new Size(800, 600), help.ClientSize);
                help.Bounds = new Rectangle(31, 42, 555, 444);
                // Calling Close, not just disposing through using, is what stores these bounds.
                help.Close();
            }
            using (HelpProvider2 help = Open())
            {
                // The new window takes the stored rectangle in place of the designer's size.
                Assert.Equal(new Rectangle(31, 42, 555, 444), help.Bounds);
                help.Close();
            }
        }
    }
}
