/*
 * Drives the users screen through the real window and popups, then checks both what is displayed
 * and what Ui.stored() holds. The helpers write users and project shares straight into
 * MainContext.Context and call ProjectListingController.load() after each save, before any test
 * clicks through the screens. Most scenarios start signed in as the admin through
 * Ui.openSignedIn(). The member scenarios call mainWindow.restart() and sign in again, so
 * AuthenticationController's connected user changes partway through. Rows are read from named
 * panels, and disposed controls left by earlier refreshes are skipped.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;
using Xunit;

namespace UMLight.Tests
{
    public class UserTests
    {
        /// <summary>
        /// Stores a member with a fixed first name, a hashed "secret" password and salary 100.
        /// Later assertions rely on these values: the edit test expects the hash of "secret" to
        /// survive, and the member test expects salary 100 to be unchanged.
        /// </summary>
        private static void addUser(string email, string lastName)
        {
            User user = new User(email, "Jean", lastName, User.hash("secret"), 100, "member");
            MainContext.Context.Add(user);
            MainContext.Context.SaveChanges();
            ProjectListingController.load();
        }

        private static void share(string projectName, string email)
        {
            // Single throws unless exactly one project has this name, so the seeded project names
            // must be unique in the store.
            MainContext.Context.Add(new UserProjectRank(User.getByEmail(email), MainContext.Context.Projects.Single(p => p.Name == projectName)));
            MainContext.Context.SaveChanges();
            ProjectListingController.load();
        }

        /// <summary>
        /// Signed in as the admin, whose project "Banque" is shared with the member Martin.
        /// </summary>
        private static mainWindow openSharedWithMember()
        {
            // The order matters: the project is seeded and the user added before share looks both
            // of them up.
            mainWindow window = Ui.openSignedIn();
            Ui.seedProject("Banque");
            addUser("paul@demo.example", "Martin");
            share("Banque", "paul@demo.example");
            return window;
        }

        /// <summary>
        /// The admin's project "Banque" shared with the member Martin, who is then signed in.
        /// </summary>
        private static mainWindow signInAsMember()
        {
            mainWindow window = openSharedWithMember();
            // The window restarts before the member signs in, so every later step runs as the
            // member instead of the admin.
            mainWindow.restart();
            Ui.signIn(window, "paul@demo.example", "secret");
            return window;
        }

        private static UserListing[] rows(mainWindow window, string panel)
        {
            // Only rows that are not disposed count, so a listing rebuilt after a click is
            // compared without the rows it replaced.
            return Ui.find<Panel>(window, panel).Controls.OfType<UserListing>().Where(r => !r.IsDisposed).ToArray();
        }

        private static string[] labels(UserListing row)
        {
            // Returns a row's label texts in control order; the tests treat index 0 as the padded
            // display name.
            return row.Controls.OfType<Label>().Select(l => l.Text).ToArray();
        }

        /// <summary>
        /// One call is one submission attempt: it fills all six fields of the current popup and
        /// presses validate. A rejected attempt leaves the same popup open for the next call, as
        /// the creation test relies on.
        /// </summary>
        private static void fillUserPopup(string first, string last, string email, string pwd, string confirm, string salary)
        {
            Popup popup = Ui.popup();
            Ui.type(popup, "inputFirstName", first);
            Ui.type(popup, "inputLastName", last);
            Ui.type(popup, "inputEmail", email);
            Ui.type(popup, "inputPwd", pwd);
            Ui.type(popup, "inputConfirmPwd", confirm);
            Ui.type(popup, "inputSalary", salary);
            Ui.click(popup, "btnValidate");
        }

        [Fact]
        public void theUsersScreenListsTheSignedInUserFirstWithTheProjectsInCommon()
        {
            mainWindow window = openSharedWithMember();
            addUser("lea@demo.example", "Durand");

            // The expected order puts the signed-in admin first, followed by the member who was
            // added before Durand.
            Ui.click(window, "menuButtonUsers");

            UserListing[] listed = rows(window, "pnlUserAllList");
            Assert.True(Ui.find<AbstractMenu>(window, "menuUsers").Visible);
            Assert.Equal(new[] { "     Titi", "     Martin", "     Durand" }, listed.Select(r => labels(r)[0]));
            // Martin shares Banque with the admin, which gives one project in common. Durand was
            // never shared, which gives zero. The trailing spaces are part of the label text.
            Assert.Contains("1 projet commun       ", labels(listed[1]));
            Assert.Contains("0 projet commun       ", labels(listed[2]));
        }

        [Fact]
        public void anAdminCreatesAUserWhoCanSignIn()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.click(window, "menuButtonUsers");
            Ui.click(window, "btnNewUser");
            Popup popup = Ui.popup();
            // A popup for a new user must not show a visible delete button.
            Assert.DoesNotContain(Ui.all<ClassicButton>(popup), b => b.Visible && b.Text == "Supprimer");
            string email = "paul.martin.comptabilite@agence-centrale.example";

            // Each rejected attempt isolates one rule: first an empty last name and the
            // non-numeric salary "12a", then a mismatched confirmation, then the admin's existing
            // email. Each failing field turns its paragraph red.
            fillUserPopup("Paul", "", "paul@demo.example", "secret", "secret", "12a");
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphLastName").ForeColor);
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphSalary").ForeColor);
            fillUserPopup("Paul", "Martin", "paul@demo.example", "secret", "other", "120");
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphConfirmPwd").ForeColor);
            fillUserPopup("Paul", "Martin", Ui.AdminEmail, "secret", "secret", "120");
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphEmail").ForeColor);
            // Only the admin exists after the three rejected attempts, so none of them stored a
            // user.
            Assert.Equal(1, Ui.stored().Users.Count());

            fillUserPopup("Paul", "Martin", email, "secret", "secret", "120");
            User stored = Ui.stored().Users.Single(u => u.Email == email);
            // The salary text "120" is stored as the number 120, and a newly created user gets the
            // rank member.
            Assert.Equal(("Paul", "Martin", 120, "member"), (stored.FirstName, stored.LastName, stored.Salary, stored.Rank));

            // Signing in with the new credentials after a restart succeeds, so the stored password
            // matches the one entered at sign-in.
            mainWindow.restart();
            Ui.signIn(window, email, "secret");
            Assert.True(AuthenticationController.Authenticated);
            Assert.Equal("Martin", AuthenticationController.ConnectedUser.LastName);
        }

        [Fact]
        public void editingAUserSavesTheFieldsAndKeepsThePasswordWhenLeftEmpty()
        {
            mainWindow window = Ui.openSignedIn();
            addUser("paul@demo.example", "Martin");
            Ui.click(window, "menuButtonUsers");

            // Clicking the name label opens the popup in edit mode, which shows because the
            // validate button reads Modifier.
            Ui.click(Ui.button<Label>(window, "     Martin"));
            Assert.Equal("Modifier", Ui.find<ClassicButton>(Ui.popup(), "btnValidate").Text);
            // The rank is typed on the same popup before fillUserPopup, which does not touch
            // inputRank.
            Ui.type(Ui.popup(), "inputRank", "admin");
            // An empty password and confirmation keep the old hash of "secret". The email itself
            // changes here, so the row is then looked up by the new address.
            fillUserPopup("Pierre", "Morel", "pierre@demo.example", "", "", "150");
            User stored = Ui.stored().Users.Single(u => u.Email == "pierre@demo.example");
            Assert.Equal(("Pierre", "Morel", 150, "admin", User.hash("secret")), (stored.FirstName, stored.LastName, stored.Salary, stored.Rank, stored.Password));

            Ui.click(Ui.button<Label>(window, "     Morel"));
            // A non-empty pair of matching passwords replaces the stored hash.
            fillUserPopup("Pierre", "Morel", "pierre@demo.example", "nouveau", "nouveau", "150");
            Assert.Equal(User.hash("nouveau"), Ui.stored().Users.Single(u => u.Email == "pierre@demo.example").Password);
        }

        [Fact]
        public void deletingAUserNeedsTheExactEmailAndDeletingOneselfRestarts()
        {
            mainWindow window = openSharedWithMember();
            Ui.click(window, "menuButtonUsers");

            Ui.click(Ui.button<Label>(window, "     Martin"));
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Supprimer"));
            Popup confirm = Ui.popup();
            // An address that differs only in letter case is refused: the paragraph turns red and
            // both users remain.
            Ui.type(confirm, "inputEmail", "Paul@demo.example");
            Ui.click(Ui.button<ClassicButton>(confirm, "Supprimer"));
            Assert.Equal(Color.Red, Ui.find<Paragraph>(confirm, "prgphEmail").ForeColor);
            Assert.Equal(2, Ui.stored().Users.Count());

            Ui.type(confirm, "inputEmail", "paul@demo.example");
            Ui.click(Ui.button<ClassicButton>(confirm, "Supprimer"));
            // Deleting the member leaves a single project rank, so the member's share of Banque
            // went with them.
            Assert.Equal(1, Ui.stored().Users.Count());
            Assert.Equal(1, Ui.stored().UserProjectRanks.Count());

            // The admin then deletes their own account, which signs them out and brings back the
            // authentication menu.
            Ui.click(Ui.button<Label>(window, "     Titi"));
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Supprimer"));
            Ui.type(Ui.popup(), "inputEmail", Ui.AdminEmail);
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Supprimer"));
            Assert.Equal(0, Ui.stored().Users.Count());
            Assert.False(AuthenticationController.Authenticated);
            Assert.True(Ui.find<AbstractMenu>(window, "menuAuthentication").Visible);
        }

        [Fact]
        public void aProjectAdminAddsAndRemovesMembers()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.seedProject("Banque");
            addUser("paul@demo.example", "Martin");
            // The project is opened first, so the users screen fills the project panel, which
            // starts with only the admin.
            Ui.openProject(window, "Banque");
            Ui.click(window, "menuButtonUsers");
            Assert.Equal(new[] { "     Titi" }, rows(window, "pnlUsersInProjectList").Select(r => labels(r)[0]));

            // The all-users panel here holds a single row, the member not in the project; Single
            // fails if that count changes.
            Ui.click(rows(window, "pnlUserAllList").Single().Controls.OfType<ClassicButton>().Single(b => b.Text == "Ajouter"));
            Assert.Equal("member", Ui.stored().UserProjectRanks.Single(r => r.Rank != "admin").Rank);
            Assert.Equal(new[] { "     Titi", "     Martin" }, rows(window, "pnlUsersInProjectList").Select(r => labels(r)[0]));

            // Index 1 is Martin because the admin is listed first. Removing him puts him back into
            // the all-users panel.
            Ui.click(rows(window, "pnlUsersInProjectList")[1].Controls.OfType<ClassicButton>().Single(b => b.Text == "Retirer"));
            Assert.Equal(1, Ui.stored().UserProjectRanks.Count());
            Assert.Equal(new[] { "     Martin" }, rows(window, "pnlUserAllList").Select(r => labels(r)[0]));
        }

        [Fact]
        public void aMemberLeavesAProject()
        {
            mainWindow window = signInAsMember();
            // The member creates a second project, so that after leaving Banque the project list
            // still has an entry to show.
            Ui.newProject(window, "Agence", "Guichets");
            Ui.openProject(window, "Agence");
            Ui.click(window, "btnBack");
            Ui.openProject(window, "Banque");
            // Clicking the project title as a member must not open a popup, which is checked by
            // counting the open popups before and after.
            int popups = Application.OpenForms.OfType<Popup>().Count();
            Ui.click(Ui.find<Label>(window, "titleProjectLoader"));
            Assert.Equal(popups, Application.OpenForms.OfType<Popup>().Count());
            Ui.click(window, "menuButtonUsers");

            // The signed-in member's row comes first and offers Quitter instead of Retirer; a
            // second popup confirms the choice.
            Ui.click(rows(window, "pnlUsersInProjectList").First().Controls.OfType<ClassicButton>().Single(b => b.Text == "Quitter"));
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Quitter"));

            // Only the admin's rank on Banque remains, and the app goes back to the project list,
            // which now shows only Agence.
            Assert.Equal("admin", Ui.stored().UserProjectRanks.Single(r => r.Project.Name == "Banque").Rank);
            Assert.True(Ui.find<AbstractMenu>(window, "menuProjectList").Visible);
            Assert.Equal(new[] { "     Agence" }, Ui.all<ProjectListing>(window).Where(r => !r.IsDisposed).Select(r => r.Controls.OfType<Label>().First().Text));
        }

        [Fact]
        public void aMemberEditsOnlyTheirOwnRow()
        {
            mainWindow window = signInAsMember();
            Ui.click(window, "menuButtonUsers");
            // Members get no new-user button.
            Assert.False(Ui.find<Control>(window, "btnNewUser").Visible);

            // Clicking another user's row opens no popup, as the unchanged count of open popups
            // shows.
            int popups = Application.OpenForms.OfType<Popup>().Count();
            Ui.click(Ui.button<Label>(window, "     Titi"));
            Assert.Equal(popups, Application.OpenForms.OfType<Popup>().Count());

            Ui.click(Ui.button<Label>(window, "     Martin"));
            // The member's own edit popup has no salary field. After saving, the rank and the
            // salary of 100 set by addUser are unchanged.
            Assert.Null(Ui.popup().Controls.Find("inputSalary", true).FirstOrDefault());
            Ui.type(Ui.popup(), "inputFirstName", "Paulo");
            Ui.type(Ui.popup(), "inputLastName", "Martin");
            Ui.type(Ui.popup(), "inputEmail", "paul@demo.example");
            Ui.click(Ui.popup(), "btnValidate");
            User stored = Ui.stored().Users.Single(u => u.Email == "paul@demo.example");
            Assert.Equal(("Paulo", "member", 100), (stored.FirstName, stored.Rank, stored.Salary));
        }
    }
}
