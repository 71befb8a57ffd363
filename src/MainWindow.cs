using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;
using UMLight.Database;
using UMLight.GraphicInterface.Drawable;
using UMLight.GraphicInterface.Drawable.ToolClasses;
using UMLight.GraphicInterface.Menu;
using UMLight.Kernel;
using UMLight.GraphicInterface.ScrollBar;
using UMLight.Controller;

namespace UMLight
{
    /// <summary>
    /// <para>La fenêtre principale du logiciel.</para>
    /// </summary>
    public partial class mainWindow : Form
    {
        /// <summary>
        /// <para>Le constructeur de la fenêtre.</para>
        /// </summary>
        public mainWindow()
        {
            // The font loader runs before InitializeComponent because the designer code builds
            // controls with custom font names that must already be registered.
            FontFamilyLoader.Load(this);
            InitializeComponent();

            this.btnExportProject.Visible = false;
            this.BackColor = ColorTranslator.FromHtml("#f2f2f6");
            this.MinimumSize = new Size(848, 480);
            this.Font = new Font(FontFamilyLoader.getFont("Montserrat"), 8f, System.Drawing.FontStyle.Regular);
            // The settings folder must exist before _start, which reads the settings file from it
            // when present.
            this.initConfFolder();
            // This runs after InitializeComponent so that every control tree exists, and it
            // replaces the fonts the designer set for the registered widget types.
            this.initFont(this.Controls);
            // The version label is given Inter at size 8 after the recursive pass, so the pass
            // does not bring back the designer's size of 12.
            this.prgphVersion.Font = new Font(FontFamilyLoader.getFont("Inter"), 8f, this.prgphVersion.Font.Style);
            this.initErrorMsg();

            // Scrollbars are set up before the menu bar so that their containers and vertical bars
            // already have parents when the controllers are built.
            this.initScrollbars();
            this.initMenuBar();
            this.initButton();
            this.initToolBar();
            this.initPopup();
            
            // The board's settings panel is the detailed-project scroll content set up in
            // initScrollbars.
            WhiteBoard.setSettingsPanel(this.scrollbarContentProjectDetailed);

            // This is called last so that controllers, buttons and tools are all wired before the
            // menus are disabled and the stored configuration is read.
            mainWindow._start();
            
            // The board is redrawn each time the window regains focus.
            this.GotFocus += new EventHandler(this.eventResizeEnd);
        }

        /// <summary>
        /// <para>Initialisation de la barre de menu</para>
        /// </summary>
        public void initMenuBar()
        {
            // The authentication controller is not added to the menu bar, so no menu button opens
            // it.
            new AuthenticationController(this.menuAuthentication, null);

            AbstractController.setBackButton(this.btnBack);

            MenuBar.addButton(this.menuBtnProjectList, new ProjectListingController(this.menuProjectList, this.menuBtnProjectList, this.scrollContentProjectList));
            MenuBar.addButton(this.menuButtonProjectLoad, new ProjectController(this.menuProjectLoad, this.menuButtonProjectLoad));
            MenuBar.addButton(this.menuButtonUsers, new UserController(this.menuUsers, this.menuButtonUsers));
            MenuBar.addButton(this.menuButtonSettings, new SettingsController(this.menuSettings, this.menuButtonSettings, this.pnlSettingsExplain, this.pnlSettingsInputs));

            // The default button is chosen only after all four buttons are registered, and then
            // hideAll hides every panel.
            MenuBar.setDefaultButton();

            AbstractController.hideAll();
        }
        /// <summary>
        /// <para>Initialisation générale des scrolbars</para>
        /// </summary>
        public void initScrollbars()
        {
            //liste des projets
            this.scrollContainerProjectList.Window = this;
            this.scrollContainerProjectList.setContent(this.scrollContentProjectList);
            this.scrollContainerProjectList.setVertical();
            this.scrollContainerProjectList.Vertical.Parent = this.menuProjectList;
            
            //liste des users
            this.scrollContainerUsers.Window = this;
            this.scrollContainerUsers.setContent(this.scrollContentUsers);
            this.scrollContainerUsers.setVertical();
            this.scrollContainerUsers.Vertical.Parent = this.menuUsers;
            this.pnlUsersInProjectList.Parent = this.scrollContentUsers;
            this.pnlUserAllList.Parent = this.scrollContentUsers;

            //whiteBoard
            this.scrollBarContainerUMLBoard.Window = this;
            WhiteBoard.setScrollbar(this.scrollBarContainerUMLBoard);
            // The board's scrollbar is registered on WhiteBoard before the board is set as the
            // content.
            this.scrollBarContainerUMLBoard.setContent(this.UMLBoard);
            this.scrollBarContainerUMLBoard.setVertical();
            this.scrollBarContainerUMLBoard.Vertical.Parent = this.menuProjectLoad;
            this.scrollBarContainerUMLBoard.setHorizontal();
            this.scrollBarContainerUMLBoard.Horizontal.Parent = this.menuProjectLoad;
            // setInfinite is called only after both bars exist.
            this.scrollBarContainerUMLBoard.setInfinite();
            
            this.scrollbarContainerProjectDetailed.Window = this;
            this.scrollbarContainerProjectDetailed.setContent(this.scrollbarContentProjectDetailed);
            this.scrollbarContainerProjectDetailed.setVertical();
            this.scrollbarContainerProjectDetailed.Vertical.Parent = this.menuProjectLoad;
            
        }

        /// <summary>
        /// <para>Applique les fonts personnalisées</para>
        /// </summary>
        public void initFont(Control.ControlCollection control)
        {
            //If sur nb teplate de Control
            if (control.Count > 0)
            {
                foreach (Control c in control)
                {
                    // Controls are matched on their full type name, such as
                    // "UMLight.GraphicInterface.Text.Paragraph". Types not in Widgets keep their
                    // font, but their children are still visited.
                    if (FontFamilyLoader.Widgets.ContainsKey(c.GetType().ToString()))
                    {
                        // The size and style are kept and only the family is swapped.
                        c.Font = new Font(FontFamilyLoader.getFont(FontFamilyLoader.Widgets[c.GetType().ToString()]), c.Font.Size, c.Font.Style);
                    }
                    //recursive
                    initFont(c.Controls);
                }
            }
        }

        /// <summary>
        /// <para>Gestion globale des boutons</para>
        /// </summary>
        public void initButton()
        {
            this.btnSettingsValidate.Click += new EventHandler(SettingsController.eventConnect);
            this.btnBack.Click += new EventHandler(AbstractController.eventBack);
            this.btnAuthentication.Click += new EventHandler(AuthenticationController.eventAuth);
        }

        /// <summary>
        /// <para>Gestion de la toolbar</para>
        /// </summary>
        public void initToolBar()
        {
            //importer -> exporter ("static" -> UML)
            WhiteBoard.ToolBar = this.UMLToolBar;

            //parcours le toolbar pour trouver les différents outils (Tool<Selection|Class|Relationship>)
            foreach (Control ctrlTool in this.UMLToolBar.Controls)
            {
                //on insert la bouton dans la liste
                GraphicInterface.Drawable.ToolClasses.ToolBar.Buttons.Add(ctrlTool as Tool);

                //on parcours les différents outils pour trouver les labels
                Tool tool = ctrlTool as Tool;

                // The lookup is by the designer Name, so renaming UMLToolSelect would leave no
                // tool selected by default.
                if (ctrlTool.Name == "UMLToolSelect")
                {
                    tool.select(); //choisie l'outil de selection par défaut
                }

                //on parcours les différentes labels des outils (contiennent les images)
                foreach (Control ctrlLabel in ctrlTool.Controls)
                {
                    // Only the first Label in each tool is used as its image.
                    if (typeof(Label).IsInstanceOfType(ctrlLabel))
                    {
                        tool.setImage((Label) ctrlLabel); //on set l'image (label) à l'outil
                        break; //aucun autre label ne peut être trouver hors image
                    }
                }
            }
        }
        /// <summary>
        /// <para>Initialisation du message d'erreur</para>
        /// </summary>
        public void initErrorMsg()
        {
            this.prgphAuthenticationError.Visible = false;
            this.prgphSettingsError.Visible = false;
        }

        public void initPopup()
        {
            new Controller.PopupController.PopupExportController(this.btnExportProject);
            new Controller.PopupController.PopupProjectController(this.btnNewProject, null);
            new Controller.PopupController.PopupUserController(this.btnNewUser, null);
        }
        /// <summary>
        /// <para>Initialisation du repertoire de la configuration</para>
        /// </summary>
        public void initConfFolder()
        {
            // The folder path is %AppData%\Umlight, and the settings file is expected inside it.
            if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Umlight"))
            {
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Umlight");
            }
        }

        /// <summary>
        /// <para>Démarre l'UMLight, par extension, UMLight s'attend à repartir de zero, tout reset: Controller, SQL, View, etc...</para>
        /// </summary>
        private static void _start()
        {
            // With null, disableAll is called with no button exempted.
            MenuBar.disableAll(null);

            SettingsController.Controller.place();
            
            // The session is dropped before the config is read, so a restart always returns to the
            // sign-in state.
            AuthenticationController.unConnect();
            

            // When no settings file exists, the settings panel placed above stays shown so a
            // connection can be entered.
            if (System.IO.File.Exists(SettingsController.Path))
            {
                SettingsController.Controller.readConfig();
            }
        }


        /// <summary>
        /// <para>Redémarre le logiciel comme au lancement</para>
        /// </summary>
        public static void restart()
        {
            // The context is disposed before the controllers are reset. The order is reversed from
            // _start, which rebuilds everything afterwards.
            MainContext.Context.Dispose();
            AuthenticationController.unConnect();
            UserController.reset();
            SettingsController.unConnect();
            MenuBar.unselectAll();
            mainWindow._start();
        }

        /// <summary>
        /// <para>Ignore le message de mise à jour de l'état de l'interface (WM_UPDATEUISTATE)</para>
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0128 is WM_UPDATEUISTATE. Dropping it keeps Windows from changing focus and
            // accelerator cues on the owner-drawn controls.
            if (m.Msg == 0x0128 )
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// <para>Chargement de la fenêtre : repositionne les boutons du menu et branche l'event de fermeture</para>
        /// </summary>
        private void mainWindow_Load(object sender, EventArgs e)
        {
            MenuBar.refreshBtnPos();
            
            // The closing handler is attached on Load rather than in the constructor.
            this.FormClosing += new FormClosingEventHandler(this.eventClosing);
        }

        /// <summary>
        /// <para>Event de prise de focus pour redessiner la whiteboard</para>
        /// </summary>
        private void eventResizeEnd(object sender, EventArgs e)
        {
            // -1 is passed to drawAll.
            WhiteBoard.Board.drawAll(-1);
        }
        
        /// <summary>
        /// <para>Event de fermeture du logiciel</para>
        /// </summary>
        private void eventClosing(object sender, EventArgs e)
        {
            // A check for null on the context is made here but not in restart.
            if (MainContext.Context != null)
            {
                MainContext.Context.Dispose();
            }
        }

        /// <summary>
        /// <para>Crée un admin par défaut utile pour débug</para>
        /// </summary>
        public static void __firstLaunch()
        {
            MainContext ctx = MainContext.Context;
            
            ctx.Add(new User("admin@demo.example", "Toto", "Titi", User.hash("CHANGE_ME"), 12, "admin"));

            ctx.SaveChanges();
        }
    }
}
