/*
 * Builds the user lists shown beside the project screens. Without a project it lists the signed-in
 * user and every user from User.all in one panel. With a project it lists the members, the
 * signed-in user first, in one panel and outside users in another. The three panels are found by
 * name anywhere inside the menu and cached statically. The UserListing widgets sit in a static
 * list that each load disposes and refills. The signed-in user comes from
 * AuthenticationController, so someone must be logged in before load runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UMLight.Database;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.Kernel;
using UMLight.Controller.PopupController;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Controller
{
    internal class UserController : AbstractController
    {
        static Panel? _userInProject = null;
        static Panel? _userAll = null;
        static Panel? _globalContainer = null;
        static UserController? _controller;
        static List<UserListing> _users = new List<UserListing>();

        public UserController(UMLight.GraphicInterface.Menu.AbstractMenu menu, UMLight.GraphicInterface.Button.MenuButton button) : base(menu, button)
        {
            Controller = this;
        }

        public static Panel? UserAll { get => _userAll; set => _userAll = value; }
        public static Panel? UserInProject { get => _userInProject; set => _userInProject = value; }
        public static Panel? GlobalContainer { get => _globalContainer; set => _globalContainer = value; }
        internal static UserController? Controller { get => _controller; private set => _controller = value; }

        public static void getElements(Control parent)
        {
            // Searches depth first through every nested control, so the panels are found however
            // deep the layout puts them; a later match with the same name replaces an earlier one.
            foreach (Control child in parent.Controls)
            {
                switch (child.Name)
                {
                    case "btnNewUser":
                        child.Visible = false;
                        // Hidden unless the signed-in user's rank is admin. This is only rechecked
                        // when the panels are looked up again.
                        if (AuthenticationController.ConnectedUser.Rank == "admin")
                        {
                            child.Visible = true;
                        }
                        break;
                    case "pnlUserAllList":
                        UserAll = (Panel)child;
                        break;
                    case "pnlUsersInProjectList":
                        UserInProject = (Panel)child;
                        break;
                    case "scrollContentUsers":
                        GlobalContainer = (Panel)child;
                        break;
                }
                if (child.Controls.Count > 0)
                    getElements(child);
            }
        }

        public static void reset()
        {
            // Dropping the cached panels makes the next load search the menu again, which also
            // rechecks the new-user button.
            clear();
            UserAll = null;
            UserInProject = null;
            GlobalContainer = null;
        }

        public static void clear()
        {
            foreach (UserListing item in _users)
            {
                item.Dispose();
            }
            _users.Clear();
            // Both counters go back to 30 together with the widget list, before any new listing is
            // made.
            UserListing.CompteurAll = 30;
            UserListing.CompteurIn = 30;
        }

        public static void load(Project? project = null)
        {
            clear();
            AuthenticationController.reloadConnectedUser();
            // If any of the three panels is missing, the whole menu is searched again.
            if (GlobalContainer == null || UserAll == null || UserInProject == null)
            {
                getElements(Controller.Menu);
            }
            if (project == null)
            {
                // Without a project, the all-users panel moves to the top and the members panel is
                // hidden.
                UserAll.Location = new Point(UserAll.Location.X, 0);
                UserAll.Height = 52;
                UserInProject.Visible = false;
                _users.Add(new UserListing(UserAll, AuthenticationController.ConnectedUser, false, null));
                foreach (User item in User.all(AuthenticationController.ConnectedUser))
                {
                    _users.Add(new UserListing(UserAll, item, false, null));
                }
                // Taken after the listings are created, from the panel's top plus its height plus
                // 5: at Y 0 with height 52 this gives 57.
                GlobalContainer.Height = UserAll.Location.Y + UserAll.Height + 5;
            }
            else
            {
                MainContext.Context.Attach(project);
                UserInProject.Location = new Point(UserInProject.Location.X, 0);
                UserInProject.Height = 46;
                UserInProject.Visible = true;
                _users.Add(new UserListing(UserInProject, AuthenticationController.ConnectedUser, true, project));

                foreach (User item in project.getUsers())
                {
                    // Compared by Guid, so the signed-in user, already listed first, is not listed
                    // twice.
                    if (item.Guid != AuthenticationController.ConnectedUser.Guid)
                        _users.Add(new UserListing(UserInProject, item, true, project));
                }

                // Starts 10 pixels under the members panel, using its height read after the member
                // listings were created.
                UserAll.Location = new Point(UserAll.Location.X, UserInProject.Height + 10);
                UserAll.Height = 52;
                foreach (User item in project.getExternUsers())
                {
                    _users.Add(new UserListing(UserAll, item, false, project));
                }

                // For example, a members panel of height 46 puts this panel at Y 56, and with
                // height 52 the container becomes 56 + 52 + 5 = 113.
                GlobalContainer.Height = UserAll.Location.Y + UserAll.Height + 5;
            }
        }
    }
}
