using System.Windows.Forms;
using Xunit;

namespace Consign.Tests
{
    public class StartTests
    {
        [Fact]
        public void mainWindowListsTheScreensFromTheMenuRows()
        {
            Screens.run(delegate ()
            {
                Assert.Equal("ADMIN", Common.Settings.userInfo.userId);
                Assert.Equal("#LOC1", Common.Settings.locationInfo.locationID);
                using (WinUI.MainForm main = new WinUI.MainForm())
                {
                    ToolStripMenuItem consign = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                    string[] captions = new string[consign.DropDownItems.Count];
                    for (int i = 0; i < captions.Length; i++) captions[i] = consign.DropDownItems[i].Text;
                    Assert.Equal(new[] { "Consignment Items", "Item Groups", "Godowns", "A-Bill", "D-Note" }, captions);
                }
            });
        }
    }
}
