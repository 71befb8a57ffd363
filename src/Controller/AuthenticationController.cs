/*
 * Drives the login screen. It reads the email and password fields from its menu, looks the user up
 * by email and compares the stored password with the hashed input. On success it attaches the user
 * to the database context, enables the menu bar and opens the project list. The signed-in user,
 * the authenticated flag and the single instance live in static properties, so other controllers
 * read them without a reference. The constructor must run before the login event fires, since
 * eventAuth and getConnection go through Controller.
 */
using System;
using System.Windows.Forms;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;

namespace UMLight.Controller
{
    internal class AuthenticationController : AbstractController
    {
        static User? connectedUser;
        static bool _authenticated;
        static AuthenticationController? _controller;
        public AuthenticationController(AbstractMenu menu, MenuButton button) : base(menu, button)
        {
            Controller = this;
        }

        internal static User? ConnectedUser { get => connectedUser; private set => connectedUser = value; }
        public static bool Authenticated { get => _authenticated; private set => _authenticated = value; }
        internal static AuthenticationController? Controller { get => _controller; private set => _controller = value; }

        public static void unConnect()
        {
            Authenticated = false;
            ConnectedUser = null;
        }

        public static void reloadConnectedUser()
        {
            ConnectedUser = ConnectedUser.reload();
        }

        public static bool getConnection()
        {
            String inputValueEmail = "";
            String inputValuePwd = "";
            // Controls are found by name among the menu's direct children. The error paragraph is
            // hidden here, so a retry starts without the previous message.
            foreach (Control control in Controller.Menu.Controls)
            {
                switch (control.Name)
                {
                    case "inputAuthenticationEmail":
                        inputValueEmail = control.Text;
                        break;
                    case "inputAuthenticationPwd":
                        inputValuePwd = control.Text;
                        break;
                    case "prgphAuthenticationError":
                        control.Visible = false;
                        break;
                }
            }

            try
            {
                ConnectedUser = User.getByEmail(inputValueEmail);
            }
            catch
            {
                // Any failure of the lookup, such as no user with that email, refreshes the
                // database connection and counts as a failed login.
                MainContext.refreshConnection();
                return false;
            }
            // ConnectedUser stays set even when the hashes differ; eventAuth clears it on that
            // path.
            return (ConnectedUser.Password == User.hash(inputValuePwd));
        }

        public static void eventAuth(Object? sender, EventArgs e)
        {
            if (getConnection() == true)
            {
                // The user is attached to the shared context before the project list opens, and
                // the list loads that user's projects.
                MainContext.Context.Attach(ConnectedUser);
                UMLight.GraphicInterface.Menu.MenuBar.enableAll("menuBtnProjectList");
                Authenticated = true;
                Controller.Menu.hide();
                // place already reloads the list, and the following load rebuilds it once more.
                ProjectListingController.Controller.place();
                ProjectListingController.load();
            } else
            {
                ConnectedUser = null;
                foreach (Control control in Controller.Menu.Controls)
                {
                    if (control.Name == "prgphAuthenticationError")
                        control.Visible = true;
                }
            }
        }
    }
}
