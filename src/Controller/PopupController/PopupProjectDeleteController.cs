/*
 * Shows a confirmation popup for deleting one project. It is opened from a project popup, whose
 * controller is passed in as parent. build lays out a centred message and a Supprimer/Annuler pair
 * of buttons. Supprimer runs eventValidate, which deletes the project together with its classes
 * and relationships through the shared MainContext.Context, saves, closes this popup and then the
 * parent one, and rebuilds the project listing. Annuler only closes this popup, and Dispose
 * detaches the two click handlers that build attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel.ProjectClasses;
using UMLight.Database;

namespace UMLight.Controller.PopupController
{

    /// <summary>
    /// Controller des popups de suppression de projets
    /// </summary>
    internal class PopupProjectDeleteController : AbstractPopupController
    {
        /// <summary>
        /// Backing field of the static Controller property. Each constructor call overwrites it, so
        /// it refers to the most recently created instance.
        /// </summary>
        private static PopupProjectDeleteController _controller;

        /// <summary>
        /// Le projet concerné
        /// </summary>
        private Project _project;

        /// <summary>
        /// Project popup controller that opened this one; its Popup is closed as well after a
        /// confirmed deletion.
        /// </summary>
        private PopupProjectController _parent;

        private ClassicButton _btnValidate, _btnCancel;

        #region base

        public PopupProjectDeleteController(Control button, Project project, PopupProjectController parent) : base(button, "Projet", "images/card-file-box16x16.png", 130, 500)
        {
            // Registers this instance as the static Controller, replacing any earlier one.
            Controller = this;
            _parent = parent;
            _project = project;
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
        /// gestion de l'ouverture de la popup suppression projet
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
                    Text = "Êtes-vous sur de vouloir supprimer le projet " + _project.Name + " ?",
                    AutoSize = true,
                };
                // Centres the message horizontally; for example, a 500-wide popup and a 300-wide
                // message give x = 100. The message width is read after the initializer has set
                // Parent, Text and AutoSize.
                prgphMsg.Location = new Point((_popup.Width - prgphMsg.Width) / 2, 50);

                _btnValidate = new ClassicButton
                {
                    Name = "btnValidateProject",
                    Text = "Supprimer",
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
                // The two buttons are centred as one group with a 20-pixel gap, 20 pixels below
                // the message. For example, popup width 500 and button widths 100 and 80 give a
                // group 200 wide, so the first button is at x = 150 and the cancel button at 150 +
                // 100 + 20 = 270.
                _btnValidate.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2, prgphMsg.Location.Y + prgphMsg.Height + 20);
                _btnCancel.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2 + _btnValidate.Width + 20, prgphMsg.Location.Y + prgphMsg.Height + 20);
            }
        }

        /// <summary>
        /// gestion de validation de la suppression du projet
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventValidate(object sender, EventArgs e)
        {
            if (_project != null)
            {
                // The project, each of its classes and each of its relationships are handed over
                // for deletion. The relationships are only marked Deleted on the shared context,
                // and the single SaveChanges after the block writes the pending changes.
                _project.remove();
            foreach (UMLight.Kernel.UML.Class uMLClass in _project.getClasses())
            {
                uMLClass.remove();
            }
            foreach (UMLight.Kernel.UML.Relationship uMLRelationship in _project.getRelationships())
            {
                MainContext.Context.Remove(uMLRelationship);
            }
            }
            // Runs even when _project is null, saving whatever the shared context already tracks
            // as changed.
            MainContext.Context.SaveChanges();
            Popup.Close();
            // After this popup closes, the parent project popup is closed too. The listing is then
            // placed and reloaded, so it is rebuilt after the deletion.
            _parent.Popup.Close();
            ProjectListingController.Controller.place();
            ProjectListingController.load();
        }


        /// <summary>
        /// gestion de l'annulation de la suppression du projet
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventCancel(object sender, EventArgs e)
        {
            Popup.Close();
        }
        #endregion

        #region accessor/mutator

        internal static PopupProjectDeleteController Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        #endregion
    }
}
