/*
 * Drives the settings screen of a live window against real servers. The tests cover a working
 * PostgreSQL connection, failing connections, a start from an existing settings file, the default
 * administrator's sign-in, the project list, and a change of settings while connected. Each test
 * takes its own database name from freshDatabase. Results are read both from controls found by
 * name and from static state such as SettingsController.Connected, MainContext.DatabaseUsed and
 * AuthenticationController.Authenticated.
 */
using System;
using System.IO;
using System.Linq;
using UMLight.Controller;
using UMLight.Database;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Menu;
using UMLight.Kernel;
using Xunit;

namespace UMLight.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void connectCreatesTheTablesSavesTheSettingsAndShowsTheSignIn()
        {
            mainWindow window = Ui.open();
            string database = Ui.freshDatabase();

            Ui.connect(window, "PostgreSQL", Ui.PgPort, Ui.DbUser, Ui.DbPwd, database);

            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
            Assert.True(User.ifExist(Ui.AdminEmail));
            // Both sides are sorted and blank lines dropped, so the check holds whatever order the
            // keys are written in and whether or not the file ends with a newline. The host line
            // is expected as localhost even though connect is never given a host.
            Assert.Equal(
                new[] { "host:localhost", $"port:{Ui.PgPort}", "provider:PostgreSQL", $"user:{Ui.DbUser}", $"pwd:{Ui.DbPwd}", $"database:{database}" }.OrderBy(l => l),
                File.ReadAllLines(SettingsController.Path).Where(l => l != "").OrderBy(l => l));
        }

        [Fact]
        public void aConnectionThatFailsShowsTheErrorAndStaysOnTheScreen()
        {
            mainWindow window = Ui.open();
            // The test expects the SQLServer attempt on port 1433 to fail, so the error paragraph
            // must already be visible before the PostgreSQL attempt with the wrong password.
            Ui.connect(window, "SQLServer", "1433", Ui.DbUser, Ui.DbPwd, Ui.freshDatabase());
            Assert.True(Ui.find<GraphicInterface.Text.Paragraph>(window, "prgphSettingsError").Visible);

            Ui.connect(window, "PostgreSQL", Ui.PgPort, Ui.DbUser, "wrong", Ui.freshDatabase());

            Assert.True(Ui.find<AbstractMenu>(window, "menuSettings").Visible);
            Assert.True(Ui.find<GraphicInterface.Text.Paragraph>(window, "prgphSettingsError").Visible);
            Assert.Equal("Erreur : Connexion à la base de données impossible", Ui.find<GraphicInterface.Text.Paragraph>(window, "prgphSettingsError").Text);
            // A failed attempt must leave no settings file, so the next start does not read back a
            // configuration that could not connect.
            Assert.False(File.Exists(SettingsController.Path));
        }

        [Fact]
        public void theNextStartReadsTheSettingsAndConnects()
        {
            // The ":v2" suffix puts a colon inside the name. The check on DatabaseUsed then proves
            // the settings reader keeps everything after the first colon of "database:".
            string database = Ui.freshDatabase() + ":v2";
            // The settings folder may not exist yet. Backslashes become slashes so that
            // GetDirectoryName finds the folder part whichever separator the path uses.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsController.Path.Replace('\\', '/')));
            File.WriteAllText(SettingsController.Path, $"host:localhost\nuser:{Ui.DbUser}\npwd:{Ui.DbPwd}\nport:{Ui.PgPort}\nprovider:PostgreSQL\ndatabase:{database}\n");

            // No connect call follows, so opening the window alone must read the file and connect.
            mainWindow window = Ui.open();

            Assert.True(SettingsController.Connected);
            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
            Assert.Equal(database, MainContext.DatabaseUsed);
        }

        [Fact]
        public void theDefaultAdminSignsInAndAWrongPasswordIsRefused()
        {
            mainWindow window = Ui.open();
            Ui.connect(window, "PostgreSQL", Ui.PgPort, Ui.DbUser, Ui.DbPwd, Ui.freshDatabase());

            Ui.signIn(window, Ui.AdminEmail, "wrong");
            Assert.True(Ui.find<GraphicInterface.Text.Paragraph>(window, "prgphAuthenticationError").Visible);
            Assert.False(AuthenticationController.Authenticated);

            // An unknown email must be refused even with the administrator's right password.
            Ui.signIn(window, "nobody@demo.example", Ui.AdminPwd);
            Assert.False(AuthenticationController.Authenticated);

            Ui.signIn(window, Ui.AdminEmail, Ui.AdminPwd);
            Assert.True(AuthenticationController.Authenticated);
            Assert.True(Ui.find<AbstractMenu>(window, "menuProjectList").Visible);
            Assert.All(MenuBar.MenuButtons.Keys, b => Assert.True(b.Enabled));
        }

        [Fact]
        public void theProjectListShowsTheUsersProjectsWithTheCrown()
        {
            mainWindow window = Ui.openSignedIn();
            // A fresh database has no project, so the list starts empty. The new row is then found
            // right after seedProject, with no other step in between.
            Assert.Empty(Ui.find<GraphicInterface.ScrollBar.ScrollBarContent>(window, "scrollContentProjectList").Controls.OfType<ProjectListing>());

            Ui.seedProject("Banque");

            ProjectListing row = Ui.find<GraphicInterface.ScrollBar.ScrollBarContent>(window, "scrollContentProjectList").Controls.OfType<ProjectListing>().Single();
            // The labels carry their padding in their text: five spaces before the name, "1"
            // followed by spaces, and a three-space label whose image must be set.
            Assert.Contains(row.Controls.OfType<System.Windows.Forms.Label>(), l => l.Text == "     Banque");
            Assert.Contains(row.Controls.OfType<System.Windows.Forms.Label>(), l => l.Text == "1       ");
            Assert.Contains(row.Controls.OfType<System.Windows.Forms.Label>(), l => l.Text == "   " && l.Image != null);
        }

        [Fact]
        public void configureWhileConnectedRestartsOnTheNewValuesAndBackReturnsToSignIn()
        {
            mainWindow window = Ui.open();
            Ui.connect(window, "PostgreSQL", Ui.PgPort, Ui.DbUser, Ui.DbPwd, Ui.freshDatabase());

            // Opening the settings while connected and going back returns to sign-in, since nobody
            // has signed in yet.
            Ui.click(window, "menuButtonSettings");
            Assert.True(Ui.find<AbstractMenu>(window, "menuSettings").Visible);
            Ui.click(window, "btnBack");
            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);

            Ui.click(window, "menuButtonSettings");
            string database = Ui.freshDatabase();
            // Only the database field changes. Validating must then reconnect to that database,
            // rewrite its line in the settings file and land on sign-in again.
            Ui.type(window, "inputSettingsDatabase", database);
            Ui.click(window, "btnSettingsValidate");

            Assert.Equal(database, MainContext.DatabaseUsed);
            Assert.Contains($"database:{database}", File.ReadAllLines(SettingsController.Path));
            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
        }
    }
}
