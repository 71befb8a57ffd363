/*
 * Opens a project on the board screen. setProject stores the project as the static current one and
 * swaps the menu bar's project-list button for a project button named after it. It retitles the
 * menu and, for owners only, makes the title open the project edit popup. It then reloads the user
 * lists and clears and reloads the board. The controller subscribes to the shared back button,
 * which returns to the project list, where the current project is cleared. Other controllers check
 * Project for null to know whether a board is open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UMLight.Controller.PopupController;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Drawable;
using static UMLight.GraphicInterface.Drawable.WhiteBoard;
using UMLight.GraphicInterface.Effect;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Controller
{
    internal class ProjectController : AbstractController
    {
        static ProjectController? controller;
        static Project? project;
        PopupProjectController? _popup;

        internal static ProjectController? Controller { get => controller; private set => controller = value; }
        internal static Project? Project { get => project; set => project = value; }

        public ProjectController(AbstractMenu menu, MenuButton button) : base(menu, button)
        {
            _popup = null;
            addSubscriber(this);
            Controller = this;
        }

        public override void place()
        {
            base.place();
            // base.place hides every menu and the back button with them, so the button is shown
            // again afterwards with the label that leads back to the list.
            BackButton.Visible = true;
            BackButton.Text = "< Liste des projets";
        }


        public override void back()
        {
            Board.Focus();
            Project = null;
            ProjectListingController.Controller.place();
        }

        public void setProject(Project project, bool owner = false)
        {
            Project = project;
            Board.Container.initInfiniteSize();
            foreach (KeyValuePair<MenuButton, AbstractController> item in MenuBar.MenuButtons)
            {
                if (item.Key.Name == "menuBtnProjectList")
                {
                    item.Key.Visible = false;
                }
                else if (item.Key.Name == "menuButtonProjectLoad")
                {
                    item.Key.Visible = true;
                    item.Key.Text = $"     Projet ({project.Name})";
                    item.Key.select();
                }
            }

            foreach (Control control in this.Menu.Controls)
            {
                if (control.Name == "titleProjectLoader")
                {
                    control.Text = project.Name;
                    // The old popup's click handler is removed first, so the title label never
                    // ends up with two popups, nor keeps one for a project the user does not own.
                    if (_popup != null)
                    {
                        _popup.Dispose();
                    }
                    // A non-owner keeps a plain title: the earlier popup was already detached and
                    // no new one is made.
                    if (owner == false)
                        break;
                    new Hover(control as Label);
                    _popup = new PopupProjectController(control as Label, project);
                    break;
                }
            }

            // The user lists are loaded for this project before the board is cleared.
            UserController.load(project);
            WhiteBoard.clear();

            // The connection is refreshed before attaching, so the project is tracked by the
            // current context when the board loads.
            MainContext.refreshConnection();
            MainContext.Context.Attach(Project);

            place();
            Board.loadProject();
            MenuBar.refreshBtnPos();
        }
    }
}
