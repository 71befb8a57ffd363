/*
 * Handles the database settings screen. It fills the connection inputs with defaults and can load
 * them from a config file under the user's application data folder. It then copies the inputs into
 * MainContext and tries to connect. On success it writes the inputs back to the same file, resets
 * the menu bar and moves on to the login screen. place lays out the explanation panel and the back
 * button in one of three ways: after login, before the first connection, or when connected but not
 * logged in. Connecting again after a success sets IgnoreConfigFile and calls mainWindow.restart
 * instead of connecting in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Effect;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Controller
{
    internal class SettingsController : AbstractController
    {
        private static SettingsController? _controller;
        private static bool _connected = false;
        /// <summary>
        /// Built with a backslash under the roaming application data folder; readConfig and
        /// writeConfig both use this path.
        /// </summary>
        private static string _path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Umlight\config.ini";
        /// <summary>
        /// When set, readConfig does not open the file and goes straight to connecting with the
        /// current inputs.
        /// </summary>
        private static bool _ignoreConfigFile = false;

        Panel _explain;
        Panel _inputs;
        ClassicButton? _backBtn;
        SelectInput _sgbdr;
        bool _writeConfigFile;
        bool _readConfigFile;

        internal static SettingsController? Controller { get => _controller; private set => _controller = value; }
        public static bool Connected { get => _connected; set => _connected = value; }
        public Panel Inputs { get => _inputs; private set => _inputs = value; }
        public static string Path => _path;
        public static bool IgnoreConfigFile { get => _ignoreConfigFile; set => _ignoreConfigFile = value; }

        public SettingsController(AbstractMenu menu, MenuButton button, Panel explain, Panel inputs) : base(menu, button)
        {
            Controller = this;
            addSubscriber(this);
            this._explain = explain;
            // BackButton is read at construction, so setBackButton must already have been called
            // or _backBtn stays null.
            this._backBtn = BackButton;
            this._inputs = inputs;

            // Defaults for a local MySQL database on port 3306 are set before any config file is
            // read, and the provider select gets its change handler here.
            foreach (Control item in inputs.Controls)
            {
                switch (item.Name)
                {
                    case "prgphSettingsError":
                        item.Visible = false;
                        break;
                    case "inputSettingsSGBDR":
                        this._sgbdr = (SelectInput)item;
                        item.Text = "MySQL";
                        ((SelectInput)item).SelectedIndexChanged += new EventHandler(_eventSelectSGBDR);
                        break;
                    case "inputSettingsHost":
                        item.Text = "localhost";
                        break;
                    case "inputSettingsPort":
                        item.Text = "3306";
                        break;
                    case "inputSettingsDatabase":
                        item.Text = "umlight";
                        break;
                }
            }
        }

        public override void place()
        {
            base.place();
            // Logged in, the explanation is hidden and the inputs sit at Y 70. Not yet connected,
            // the explanation shows and pushes the inputs down to Y 125. Connected but not logged
            // in, a back button leading to the login screen shows instead.
            if (AuthenticationController.Authenticated == true)
            {
                this._explain.Visible = false;
                this._backBtn.Visible = false;
                this._inputs.Location = new Point(25, 70);
            }
            else if (Connected == false)
            {
                this._explain.Visible = true;
                this._backBtn.Visible = false;
                this._inputs.Location = new Point(25, 125);
            }
            else
            {
                this._explain.Visible = false;
                this._backBtn.Visible = true;
                this._backBtn.Text = "< Retour";
                this._inputs.Location = new Point(25, 70);
            }
        }

        public void readConfig()
        {
            if (IgnoreConfigFile == false)
            {
                _readConfigFile = true;
                Dictionary<String, string> dictConfigFile = new Dictionary<string, string>();
                // A missing file makes the StreamReader constructor throw out of readConfig.
                using (StreamReader sr = new(_path))
                {
                    string? line;
                    // Each line is cut at its first ':' only, so a value may itself contain ':'.
                    // Lines without ':' are skipped, and a repeated key makes Add throw.
                    while ((line = sr.ReadLine()) != null)
                    {
                        String[] splitedLine = line.Split(new[] { ':' }, 2);
                        if (splitedLine.Count() == 2)
                            dictConfigFile.Add(splitedLine[0], splitedLine[1]);
                    }
                }
                // These flags record which of the six named inputs exist in the panel; connecting
                // starts only when all six were found and filled. A key absent from the file makes
                // the dictionary indexer throw before that check.
                bool setHost = false;
                bool setUser = false;
                bool setPwd = false;
                bool setPort = false;
                bool setDatabase = false;
                bool setSGBDR = false;

                foreach (Control item in _inputs.Controls)
                {
                    switch (item.Name)
                    {
                        case "inputSettingsHost":
                            item.Text = dictConfigFile["host"];
                            setHost = true;
                            break;
                        case "inputSettingsUser":
                            item.Text = dictConfigFile["user"];
                            setUser = true;
                            break;
                        case "inputSettingsPwd":
                            item.Text = dictConfigFile["pwd"];
                            setPwd = true;
                            break;
                        case "inputSettingsPort":
                            item.Text = dictConfigFile["port"];
                            setPort = true;
                            break;
                        case "inputSettingsDatabase":
                            item.Text = dictConfigFile["database"];
                            setDatabase = true;
                            break;
                        case "inputSettingsSGBDR":
                            // The provider text must be a Provider enum name, or connect fails
                            // when it parses it.
                            item.Text = dictConfigFile["provider"];
                            setSGBDR = true;
                            break;

                    }
                }
                if (setHost && setUser && setPwd && setPort && setDatabase && setSGBDR)
                {
                    Controller.procedureConnection();
                }
            } else
            {
                Controller.procedureConnection();
            }
        }

        public void writeConfig()
        {
            // Writes one key:value line per input, in the panel's control order, using the keys
            // readConfig looks up. The file is replaced entirely, not merged.
            string strConfig = "";
            foreach (Control item in _inputs.Controls)
            {
                switch (item.Name)
                {
                    case "inputSettingsHost":
                        strConfig += $"host:{item.Text}\n";
                        break;
                    case "inputSettingsUser":
                        strConfig += $"user:{item.Text}\n";
                        break;
                    case "inputSettingsPwd":
                        strConfig += $"pwd:{item.Text}\n";
                        break;
                    case "inputSettingsPort":
                        strConfig += $"port:{item.Text}\n";
                        break;
                    case "inputSettingsSGBDR":
                        strConfig += $"provider:{item.Text}\n";
                        break;
                    case "inputSettingsDatabase":
                        strConfig += $"database:{item.Text}\n";
                        break;
                }
            }
            File.WriteAllText(_path, strConfig);
        }

        public bool connect()
        {
            try
            {
                // Copies every input into MainContext's static settings and only then rebuilds the
                // connection. Enum.Parse throws on a provider text that is not a Provider name,
                // which lands in the catch.
                foreach (Control item in this._inputs.Controls)
                {
                    switch (item.Name)
                    {
                        case "inputSettingsHost":
                            MainContext.Host = item.Text;
                            break;
                        case "inputSettingsUser":
                            MainContext.User = item.Text;
                            break;
                        case "inputSettingsPwd":
                            MainContext.Pwd = item.Text;
                            break;
                        case "inputSettingsPort":
                            MainContext.Port = item.Text;
                            break;
                        case "inputSettingsSGBDR":
                            MainContext.Provider = (Provider)Enum.Parse(typeof(Provider), item.Text);
                            break;
                        case "inputSettingsDatabase":
                            MainContext.DatabaseUsed = item.Text;
                            break;
                    }
                }
                MainContext.refreshConnection();
                // A database with no tables gets them from the model, and its default admin.
                if (MainContext.Context.Database.EnsureCreated())
                    mainWindow.__firstLaunch();
                // The result is CanConnect, not whether creation happened, so an existing database
                // also counts as success.
                return (MainContext.Context.Database.CanConnect());
            }
            catch (Exception)
            {
                // Any exception, from parsing the provider to reaching the server, disposes the
                // context and reports failure.
                if (MainContext.Context != null)
                    MainContext.Context.Dispose();
                return false;
            }
        }

        public void procedureConnection()
        {
            // The error paragraph is hidden before trying, so it only shows for the latest
            // failure.
            foreach (Control item in this._inputs.Controls)
            {
                if (item.Name == "prgphSettingsError")
                {
                    item.Visible = false;
                    break;
                }
            }
            if (Controller.connect())
            {
                // On success, Connected is set before the login screen is placed, and the config
                // is written last, so the file only ever holds inputs that connected.
                MenuBar.setDefaultButton();
                MenuBar.disableAll("menuButtonSettings");
                Connected = true;
                this.Menu.hide();
                AuthenticationController.Controller.place();
                MenuBar.unselectAll();
                this.writeConfig();
            }
            else
            {
                // Stops at the first paragraph with the error name; if the panel has none, the
                // failure shows nothing.
                foreach (Control item in this.Inputs.Controls)
                {
                    if (item.Name == "prgphSettingsError")
                    {
                        item.Visible = true;
                        item.Text = "Erreur : Connexion à la base de données impossible";
                        return;
                    }
                }
            }
        }

        public static void unConnect()
        {
            Connected = false;
        }

        public override void back()
        {
            // Hides every menu and returns to the login screen, then selects the login menu again
            // after the menu bar's selection is cleared.
            hideAll();
            AuthenticationController.Controller.place();
            MenuBar.unselectAll();
            AbstractMenu.MenuLastSelected = AbstractMenu.MenuSelect;
            AbstractMenu.MenuSelect = AuthenticationController.Controller.Menu;
        }

        private void _click(Object? sender, EventArgs e)
        {
            this.place();
        }

        private void _eventSelectSGBDR(Object? sender, EventArgs e)
        {
            // Choosing Cosmos disables the host and port inputs, and any other provider enables
            // them again. Their text is kept either way, so it is still copied to MainContext and
            // written to the file.
            if (_sgbdr.Text == "Cosmos")
            {
                foreach (Control item in _inputs.Controls)
                {
                    switch (item.Name)
                    {
                        case "inputSettingsHost":
                            item.Enabled = false;
                            break;
                        case "inputSettingsPort":
                            item.Enabled = false;
                            break;
                    }
                }
            } else
            {
                foreach (Control item in _inputs.Controls)
                {
                    switch (item.Name)
                    {
                        case "inputSettingsHost":
                            item.Enabled = true;
                            break;
                        case "inputSettingsPort":
                            item.Enabled = true;
                            break;
                    }
                }
            }
        }

        public static void eventConnect(Object? sender, EventArgs e)
        {
            // Before the first successful connection this just tries to connect. Afterwards it
            // sets IgnoreConfigFile and calls mainWindow.restart, so readConfig skips the file on
            // the next run.
            if (Connected == true)
            {
                IgnoreConfigFile = true;
                mainWindow.restart();
            }
            else
            {
                Controller.procedureConnection();
            }
        }
    }
}
