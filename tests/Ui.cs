using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UMLight.GraphicInterface.Menu;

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
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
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
