/*
 * Shows the signed-in user's projects as ProjectListing widgets inside a given panel. place swaps
 * the menu bar's project button for the list button, clears the current project, rebuilds the list
 * and then shows the menu. load disposes the old widgets, refreshes the connection and reloads the
 * user. It attaches each of the user's projects to the shared context before creating its widget,
 * then reloads the user list. The widget list is static and is reached through the single instance
 * in Controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.Kernel;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.Kernel.ProjectClasses;
using UMLight.Database;
using UMLight.Database.EntityMap;

namespace UMLight.Controller
{
    internal class ProjectListingController : AbstractController
    {
        private Panel _listingContainer;
        static ProjectListingController? _controller;
        /// <summary>
        /// Static while the panel is per instance; load reaches add and clear through the instance
        /// stored in Controller.
        /// </summary>
        static List<ProjectListing> _projects = new List<ProjectListing>();
        
        public ProjectListingController(AbstractMenu menu, MenuButton button, Panel listingContainer) : base(menu, button)
        {
            Controller = this;
            this._listingContainer = listingContainer;
        }

        public override void place()
        {
            foreach (KeyValuePair<MenuButton, AbstractController> item in MenuBar.MenuButtons)
            {
                if (item.Key.Name == "menuButtonProjectLoad")
                {
                    item.Key.Visible = false;
                }
                else if (item.Key.Name == "menuBtnProjectList")
                {
                    item.Key.Visible = true;
                    item.Key.select();
                }
            }
            MenuBar.refreshBtnPos();
            // No project stays open on the board while the list is shown.
            ProjectController.Project = null;
            load();
            base.place();
        }

        public void add(Project project)
        {
            _projects.Add(new ProjectListing(_listingContainer, project));
        }

        public void clear()
        {
            foreach (ProjectListing project in _projects)
            {
                project.Dispose();
            }
            _projects.Clear();
            // Reset along with the list, so the next load starts the ProjectListing counter
            // afresh.
            ProjectListing.Compteur = 0;
        }

        public static void load()
        {
            Controller.clear();
            MainContext.refreshConnection();
            // The user is read again through the new connection before its projects are listed and
            // attached.
            AuthenticationController.reloadConnectedUser();
            foreach (Project item in AuthenticationController.ConnectedUser.getProjects())
            {
                MainContext.Context.Attach(item);
                Controller.add(item);
            }
            UserController.load();
        }

        internal static ProjectListingController? Controller { get => _controller; private set => _controller = value; }
    }
}
