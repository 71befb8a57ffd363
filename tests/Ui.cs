using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.Database;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Drawable;
using UMLight.GraphicInterface.Menu;
using UMLight.Kernel.ProjectClasses;
using UMLight.Kernel.UML;
using Attribute = UMLight.Kernel.UML.Attribute;

namespace UMLight.Tests
{
    /// <summary>
    /// Drives the main window as a user would: fields typed by control name, clicks raised on the
    /// controls themselves. The servers are the ones .ci/run starts on localhost.
    /// </summary>
    internal static class Ui
    {
        public const string PgPort = "5432";
        public const string DbUser = "umlight";
        public const string DbPwd = "umlight";
        public const string AdminEmail = "admin@demo.example";
        public const string AdminPwd = "CHANGE_ME";

        public static mainWindow open()
        {
            mainWindow window = new mainWindow();
            window.Show();
            Application.DoEvents();
            return window;
        }

        public static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        public static void type(Control root, string name, string text)
        {
            find<Control>(root, name).Text = text;
        }

        public static void click(Control control)
        {
            raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Raises an event of the control through its protected On... method.
        /// </summary>
        public static void raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static T button<T>(Control root, string text) where T : Control
        {
            return all<T>(root).Last(c => c.Text == text && !c.IsDisposed);
        }

        public static System.Collections.Generic.IEnumerable<T> all<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (T grandChild in all<T>(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Puts the mouse on the screen point and clicks the board there.
        /// </summary>
        public static void clickBoard(Point screen)
        {
            Cursor.Position = screen;
            click(WhiteBoard.Board);
        }

        /// <summary>
        /// Whether the screen, read back from the display, shows anything but the board's
        /// background colour in that area of the board.
        /// </summary>
        public static bool boardShows(Rectangle area)
        {
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
            using (Bitmap screen = new Bitmap(area.Width, area.Height))
            {
                using (Graphics graphics = Graphics.FromImage(screen))
                    graphics.CopyFromScreen(WhiteBoard.Board.PointToScreen(area.Location), Point.Empty, area.Size);
                for (int x = 0; x < area.Width; x++)
                    for (int y = 0; y < area.Height; y++)
                        if (screen.GetPixel(x, y).ToArgb() != WhiteBoard.Board.BackColor.ToArgb())
                            return true;
            }
            return false;
        }

        public static void dragBoard(Point from, Point to)
        {
            Cursor.Position = from;
            raise(WhiteBoard.Board, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Cursor.Position = to;
            raise(WhiteBoard.Board, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            raise(WhiteBoard.Board, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// A project of the signed-in user, made through the program's classes: two classes with
        /// an attribute and a method each, and a relationship between them.
        /// </summary>
        public static Project seedProject(string name)
        {
            MainContext context = MainContext.Context;
            Project project = new Project(name, "Diagramme");
            context.Add(new UserProjectRank(AuthenticationController.ConnectedUser, project, "admin"));
            Class account = new Class("Compte", project, 200, 150);
            Class client = new Class("Client", project, 500, 150);
            foreach (Class uClass in new[] { account, client })
            {
                uClass.Attributes.Add(new Attribute("nom", "Privé", "string", uClass));
                uClass.Methods.Add(new Method("lire", "Public", uClass));
            }
            context.AddRange(account, client);
            context.Add(new Relationship(account, client, null));
            context.SaveChanges();
            ProjectListingController.load();
            return project;
        }

        /// <summary>
        /// "+ Nouveau" on the project list, then the popup's fields and "Valider".
        /// </summary>
        public static void newProject(mainWindow window, string name, string description)
        {
            click(window, "btnNewProject");
            fillProjectPopup(name, description);
        }

        public static void fillProjectPopup(string name, string description)
        {
            Popup popup = Ui.popup();
            type(popup, "inputName", name);
            type(popup, "inputDesc", description);
            click(popup, "btnValidateProject");
        }

        /// <summary>
        /// On the open board: a class at each screen point, a relationship between them, then the
        /// select tool.
        /// </summary>
        public static void drawLinkedClasses(mainWindow window, Point first, Point second)
        {
            click(window, "UMLToolClass");
            clickBoard(first);
            clickBoard(second);
            click(window, "UMLToolRelationship");
            clickBoard(first);
            clickBoard(second);
            click(window, "UMLToolSelect");
        }

        /// <summary>
        /// Clicks "Ouvrir" on the project's row of the list.
        /// </summary>
        public static void openProject(mainWindow window, string name)
        {
            ProjectListing row = all<ProjectListing>(window).Single(r => r.Controls.OfType<Label>().Any(l => l.Text == "     " + name));
            click(row.Controls.OfType<Label>().Single(l => l.Text == "Ouvrir"));
        }

        /// <summary>
        /// A new context, to read what is stored rather than what the program's context tracks.
        /// </summary>
        public static MainContext stored()
        {
            return new MainContext();
        }

        public static void click(Control root, string name)
        {
            click(find<Control>(root, name));
        }

        /// <summary>
        /// A new database name, so each test starts on an empty database.
        /// </summary>
        public static string freshDatabase()
        {
            return "umlight_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static void connect(mainWindow window, string provider, string port, string user, string pwd, string database)
        {
            type(window, "inputSettingsSGBDR", provider);
            type(window, "inputSettingsHost", "localhost");
            type(window, "inputSettingsPort", port);
            type(window, "inputSettingsUser", user);
            type(window, "inputSettingsPwd", pwd);
            type(window, "inputSettingsDatabase", database);
            click(window, "btnSettingsValidate");
        }

        public static void signIn(mainWindow window, string email, string pwd)
        {
            type(window, "inputAuthenticationEmail", email);
            type(window, "inputAuthenticationPwd", pwd);
            click(window, "btnAuthentication");
        }

        /// <summary>
        /// A fresh PostgreSQL database, signed in as the default administrator.
        /// </summary>
        public static mainWindow openSignedIn()
        {
            mainWindow window = open();
            connect(window, "PostgreSQL", PgPort, DbUser, DbPwd, freshDatabase());
            signIn(window, AdminEmail, AdminPwd);
            return window;
        }

        /// <summary>
        /// The popup opened last.
        /// </summary>
        public static Popup popup()
        {
            return Application.OpenForms.OfType<Popup>().Last(p => !p.IsDisposed);
        }
    }
}
