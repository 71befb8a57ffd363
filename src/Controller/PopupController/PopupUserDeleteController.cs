/*
 * Shows a confirmation popup for deleting one user, opened from the user form whose controller is
 * passed in as parent. The deletion only goes ahead when the text typed in the email input equals
 * the user's Email; otherwise the prompt label turns red. On success the user is removed and both
 * this popup and the parent popup close. Then either the main window restarts, when the deleted
 * user is the connected one, or the user list is rebuilt. Dispose detaches the click handlers that
 * build attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;

namespace UMLight.Controller.PopupController
{
    internal class PopupUserDeleteController : AbstractPopupController
    {
        /// <summary>
        /// Backing field of the static Controller property; each constructor call overwrites it.
        /// </summary>
        private static PopupUserDeleteController _controller;

        /// <summary>
        /// l'utilisateur à supprimer
        /// </summary>
        private User _user;

        private PopupUserController _parent;

        private ClassicButton _btnValidate, _btnCancel;

        /// <summary>
        /// Prompt label, kept as a field so that eventValidate can turn it red or back to the
        /// normal colour.
        /// </summary>
        private Paragraph _prgphEmail;

        /// <summary>
        /// Confirmation input whose text is compared with _user.Email.
        /// </summary>
        private TextInput _email;

        #region base

        public PopupUserDeleteController(Control button, User user, PopupUserController parent) 
            : base(button, "User", "images/card-file-box16x16.png", 210, 600)
        {
            // Registers this instance as the static Controller, replacing any earlier one.
            Controller = this;
            _user = user;
            _parent = parent;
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
        /// gestion de l'ouverture de la popup suppression utilisateur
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
                    Text = "Êtes-vous sur de vouloir supprimer l'utilisateur " + _user.FirstName + " " + _user.LastName + " ?",
                    AutoSize = true,
                };
                // Message placed at a fixed 20-pixel left margin, 50 pixels down.
                prgphMsg.Location = new Point(20, 50);

                _prgphEmail = new Paragraph
                {
                    Name = "prgphEmail",
                    Parent = _popup,
                    Text = "Entrez l'adresse mail de l'utilisateur pour valider",
                    AutoSize = true
                };
                // The prompt sits 30 pixels below the message. The input follows 10 pixels below
                // the prompt and spans the popup width minus two 20-pixel margins.
                _prgphEmail.Location = new Point(20, prgphMsg.Location.Y + prgphMsg.Height + 30);
                _email = new TextInput
                {
                    Name = "inputEmail",
                    Parent = _popup,

                    Width = Popup.Width - 40
                };
                _email.Location = new Point(20, _prgphEmail.Location.Y + _prgphEmail.Height + 10);
                _email.Focus();

                _btnValidate = new ClassicButton
                {
                    Name = "btnValidate",
                    Text = "Supprimer",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };
                _btnValidate.setRed();
                _btnValidate.Click += eventValidate;
                _btnCancel = new ClassicButton
                {
                    Name = "btnCancel",
                    Text = "Annuler",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };
                _btnCancel.Click += eventCancel;
                // The buttons sit 20 pixels below the input, centred as a group whose width counts
                // a 20-pixel gap.
                _btnValidate.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2, _email.Location.Y + _email.Height + 20);
                _btnCancel.Location = new Point((_popup.Width - (_btnValidate.Width + 20 + _btnCancel.Width)) / 2 + _btnValidate.Width + 10, _email.Location.Y + _email.Height + 20);
            }
        }

        /// <summary>
        /// lance la tache appropriée en cas de validation : delete
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventValidate(object sender, EventArgs e)
        {
            // Reset first so that a red mark from an earlier wrong entry clears on each try.
            _prgphEmail.ForeColor = ColorTranslator.FromHtml("#2d364f");
            // Exact, case-sensitive string comparison; for example, typing "A@x" does not match a
            // stored "a@x".
            if (_email.Text == _user.Email)
            {
                _user.remove();
                Popup.Close();
                // Both popups are closed before the follow-up steps below.
                _parent.Popup.Close();
                // Deleting the connected account restarts the main window and returns early, so
                // the user list is not refreshed.
                if (_user.Guid == AuthenticationController.ConnectedUser.Guid)
                {
                    mainWindow.restart();
                    return;
                }
                // Otherwise the user view is placed again and its list reloaded for the current
                // project.
                UserController.Controller.place();
                UserController.load(ProjectController.Project);
            }
            else
            {
                _prgphEmail.ForeColor = Color.Red;
            }
        }


        /// <summary>
        /// gestion de l'annulation de la suppression de l'utilisateur
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventCancel(object sender, EventArgs e)
        {
            Popup.Close();
        }
        #endregion

        #region accessor/mutator

        internal static PopupUserDeleteController Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        #endregion
    }
}
