/*
 * Shows a confirmation popup that lets the given user leave the currently open project. build
 * shows a centred message naming ProjectController.Project, so a project must be open when the
 * popup is built, and adds Quitter and Annuler buttons. Quitter runs eventValidate, which deletes
 * the UserProjectRank link between the user and that project through the shared
 * MainContext.Context and saves. It then clears the current project, closes the popup and returns
 * the interface to the project listing. Annuler only closes the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.Controller.PopupController;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Controller.PopupController
{

    /// <summary>
    /// Controller des popups permettant de quitter un projet
    /// </summary>
    internal class PopupUserLeaveController : AbstractPopupController
    {
        /// <summary>
        /// Backing field of the static Controller property; each constructor call overwrites it.
        /// </summary>
        private static PopupUserLeaveController _controller;

        /// <summary>
        /// L'utilisateur concerné
        /// </summary>
        private User _user;

        private ClassicButton _btnValidate, _btnCancel;

        #region base

        public PopupUserLeaveController(Control button, User user) : base(button, "User", "images/card-file-box16x16.png", 130, 500)
        {
            // Registers this instance as the static Controller, replacing any earlier one.
            Controller = this;
            _user = user;
        }
        /// <summary>
        /// Evite les fuites de mémoire
        /// </summary>
        public override void Dispose()
        {
            // The buttons are only created inside build's Popup != null branch, so the same test
            // guards the unsubscribing.
            if (Popup != null)
            {
                _btnValidate.Click -= eventValidate;
                _btnCancel.Click -= eventCancel;
            }

            base.Dispose();
        }


        /// <summary>
        /// gestion de l'ouverture de la popup quitter le projet
        /// </summary>
        protected override void build()
        {
            if (Popup != null)
            {
                Popup _popup = Popup;
                Paragraph prgphMsg = new Paragraph
                {
                    Name = "prgphMsg",
                    Parent = _popup,
                    Text = "Êtes-vous sur de vouloir quitter le projet " + ProjectController.Project.Name + " ?",
                    AutoSize = true,
                };
                // Centres the message horizontally; for example, a 500-wide popup and a 300-wide
                // message give x = 100.
                prgphMsg.Location = new Point((_popup.Width - prgphMsg.Width) / 2, 50);

                _btnValidate = new ClassicButton
                {
                    Name = "btnValidateProject",
                    Text = "Quitter",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };
                _btnValidate.setRed();
                _btnValidate.Click += eventValidate;
                _btnCancel = new ClassicButton
                {
                    Name = "btnCancelProject",
                    Text = "Annuler",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };
                _btnCancel.Click += eventCancel;
                // The buttons are centred as a group whose width counts a 20-pixel gap, 20 pixels
                // below the message.
                _btnValidate.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2, prgphMsg.Location.Y + prgphMsg.Height + 20);
                _btnCancel.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2 + _btnValidate.Width + 10, prgphMsg.Location.Y + prgphMsg.Height + 20);
            }
        }

        /// <summary>
        /// gestion de validation de la suppression d'un user du projet
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventValidate(object sender, EventArgs e)
        {
            MainContext context = MainContext.Context;
            // The project's Guid is read here, before ProjectController.Project is cleared below.
            // The link row is removed and saved at once.
            context.Remove(UserProjectRank.get(_user.Guid, ProjectController.Project.Guid));
            context.SaveChanges();
            // After this line the user list is loaded with null, the menu bar loses its selection
            // and the project listing is placed again.
            ProjectController.Project = null;
            Popup.Close();
            UserController.load(ProjectController.Project);
            MenuBar.unselectAll();

            ProjectListingController.Controller.place();
        }


        /// <summary>
        /// gestion de l'annulation de la sortie du projet
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventCancel(object sender, EventArgs e)
        {
            Popup.Close();
        }
        #endregion

        #region accessor/mutator

        /// <summary>
        /// Most recently constructed instance, set by the constructor.
        /// </summary>
        internal static PopupUserLeaveController Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        #endregion
    }
}
