/*
 * Runs the MySQL provider against a server on port 3306. A wrong password must show the settings
 * error. The right one must create the tables and the default administrator and allow a sign-in. A
 * diagram drawn on the board must come back unchanged after mainWindow.restart.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Drawable;
using UMLight.GraphicInterface.Drawable.Component;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using Xunit;

namespace UMLight.Tests
{
    public class MySqlTests
    {
        [Fact]
        public void mySqlConnectsOnMariaDbAndCreatesTheTables()
        {
            mainWindow window = Ui.open();

            // The failed attempt and the good one each take their own name from freshDatabase.
            Ui.connect(window, "MySQL", "3306", Ui.DbUser, "wrong", Ui.freshDatabase());
            Assert.True(Ui.find<Paragraph>(window, "prgphSettingsError").Visible);

            Ui.connect(window, "MySQL", "3306", Ui.DbUser, Ui.DbPwd, Ui.freshDatabase());
            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
            Assert.True(User.ifExist(Ui.AdminEmail));
            Ui.signIn(window, Ui.AdminEmail, Ui.AdminPwd);
            Assert.True(AuthenticationController.Authenticated);
        }

        [Fact]
        public void aDiagramIsStoredAndReadBackAfterANewStart()
        {
            mainWindow window = Ui.open();
            Ui.connect(window, "MySQL", "3306", Ui.DbUser, Ui.DbPwd, Ui.freshDatabase());
            Ui.signIn(window, Ui.AdminEmail, Ui.AdminPwd);
            Ui.newProject(window, "Banque", "Comptes");
            Ui.openProject(window, "Banque");
            // The second class is 300 pixels to the right of the first on the same row. Clicking
            // the first one afterwards gives the detail panel whose "Ajouter" buttons are pressed
            // next.
            Point first = new Point(400, 400);
            Ui.drawLinkedClasses(window, first, new Point(700, 400));
            Ui.clickBoard(first);
            Control panel = Ui.find<Control>(window, "scrollbarContentProjectDetailed");
            // The first "Ajouter" adds an attribute and the last adds a method. That is why, after
            // the restart, exactly one class has one of each, with the default names and scopes.
            Ui.click(Ui.all<ClassicButton>(panel).First(b => b.Text == "Ajouter"));
            Ui.click(Ui.all<ClassicButton>(panel).Last(b => b.Text == "Ajouter"));

            // No connect call follows the restart, and the same window variable is used for every
            // later step.
            mainWindow.restart();
            Ui.signIn(window, Ui.AdminEmail, Ui.AdminPwd);
            Ui.openProject(window, "Banque");

            // Single with this filter picks the class that received the members; the other class
            // must have no attribute, or Single would throw.
            GraphicClass withMembers = WhiteBoard.Children.OfType<GraphicClass>().Single(c => c.Class.Attributes.Count == 1);
            Assert.Equal(("Attribut", "Privé"), (withMembers.Class.Attributes.Single().Name, withMembers.Class.Attributes.Single().Scope));
            Assert.Equal(("Méthode", "Public"), (withMembers.Class.Methods.Single().Name, withMembers.Class.Methods.Single().Scope));
            Assert.Equal(2, WhiteBoard.Children.OfType<GraphicClass>().Count());
            // Both sides of the only relationship keep the default multiplicity "0..*".
            Assert.Equal(new[] { "0..*", "0..*" }, WhiteBoard.Children.OfType<GraphicRelationship>().Single().Classes.Values.Select(s => s.Multiplicity));
        }
    }
}
