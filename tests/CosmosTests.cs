/*
 * Checks the Cosmos choice. Selecting it disables the host field, and with it the default
 * administrator can sign in and create a project that is both listed on screen and read back from
 * storage.
 */
using System.Linq;
using System.Windows.Forms;
using UMLight.Controller;
using Xunit;

namespace UMLight.Tests
{
    public class CosmosTests
    {
        [Fact]
        public void cosmosConnectsSignsTheAdminInAndKeepsAProject()
        {
            mainWindow window = Ui.open();
            Ui.find<ComboBox>(window, "inputSettingsSGBDR").SelectedItem = "Cosmos";
            Assert.False(Ui.find<Control>(window, "inputSettingsHost").Enabled);

            // The port is left empty for Cosmos. The endpoint address goes where other providers
            // take the user, and the key where they take the password.
            Ui.connect(window, "Cosmos", "", "https://localhost:8081/", "key", Ui.freshDatabase());
            Ui.signIn(window, Ui.AdminEmail, Ui.AdminPwd);
            Assert.True(AuthenticationController.Authenticated);

            Ui.newProject(window, "Banque", "Comptes");

            Assert.Contains(Ui.all<Label>(window), l => l.Text == "     Banque");
            Assert.Equal("Banque", Ui.stored().Projects.Single().Name);
        }
    }
}
