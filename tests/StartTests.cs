/*
 * Opens the application without signing in and checks the first screen: the settings menu is shown
 * with MySQL preselected, every menu-bar button is disabled and the sign-in menu stays hidden.
 */
using System.Linq;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using Xunit;

namespace UMLight.Tests
{
    public class StartTests
    {
        [Fact]
        public void startShowsTheConnectionScreenWithTheMenuDisabled()
        {
            mainWindow window = Ui.open();

            Assert.True(Ui.find<AbstractMenu>(window, "menuSettings").Visible);
            Assert.Equal("MySQL", Ui.find<GraphicInterface.Text.SelectInput>(window, "inputSettingsSGBDR").Text);
            Assert.All(MenuBar.MenuButtons.Keys, b => Assert.False(b.Enabled));
            Assert.False(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
        }
    }
}
