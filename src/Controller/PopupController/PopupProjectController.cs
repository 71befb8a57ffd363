/*
 * Shows the project popup used both to create a project and to edit one. With no project it offers
 * a single Valider button. With a project it pre-fills the name and description and adds a
 * Supprimer button wired to a delete controller. Validation finds the two fields by name in the
 * popup's controls and turns the matching label red when a field is empty or too long. Otherwise
 * it saves through the shared MainContext and reloads the project list when no project is open on
 * the board.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Effect;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Controller.PopupController
{
    internal class PopupProjectController : AbstractPopupController
    {
        static PopupProjectController? _controller;
        Project? _project;

        ClassicButton? _btnValidate;
        ClassicButton? _btnDelete;
        /// <summary>
        /// Set only when a project was given, and made anew each time the popup is built; Dispose
        /// forwards to it.
        /// </summary>
        PopupProjectDeleteController? _deletePopup;
        internal static PopupProjectController? Controller { get => _controller; set => _controller = value; }

        public PopupProjectController(Control button, Project? project = null) : base(
            button,
            "Projet",
            "images/card-file-box16x16.png",
            200,
            500
        )
        {
            Controller = this;
            _project = project;
        }

        /// <summary>
        /// Hides the base Dispose instead of overriding it. ProjectController calls it through a
        /// PopupProjectController reference, so this version runs there.
        /// </summary>
        public virtual void Dispose()
        {
            // The validate button and the delete controller exist only once build has run, which
            // happens when a popup opens.
            if (Popup != null)
            {
                if (this._deletePopup != null)
                {
                    _deletePopup.Dispose();
                }
                this._btnValidate.Click -= eventValidate;
            }
            base.Dispose();
        }

        protected override void build()
        {
            // Cleared first, so each build starts with no delete controller and makes a new one
            // for its own buttons.
            _deletePopup = null;
            if (this.Popup != null)
            {
                Popup popup = this.Popup;
                Paragraph prgphName = new()
                {
                    Name = "prgphName",
                    Parent = popup,
                    Text = "Nom :",
                    AutoSize = true,
                    Location = new Point(20, 50)
                };
                Paragraph prgphDesc = new()
                {
                    Name = "prgphDesc",
                    Parent = popup,
                    Text = "Courte description (256 caractères max) :",
                    AutoSize = true,
                    Location = new Point(20, 70 + prgphName.Height),
                };
                // Placed right of the name label, after the 20-pixel margin and a 10-pixel gap,
                // with 30 pixels left on the right. For example, a 50-pixel label in a 500-pixel
                // popup gives X = 80 and width 500 - 80 - 30 = 390.
                TextInput inputName = new()
                {
                    Name = "inputName",
                    Parent = popup,
                    Location = new Point(prgphName.Width + 10 + 20, 48),
                    Width = popup.Width - (prgphName.Width + 10 + 20) - 30,
                    TabIndex = 1000
                };
                TextInput inputDesc = new()
                {
                    Name = "inputDesc",
                    Parent = popup,
                    Location = new Point(20, prgphDesc.Location.Y + prgphDesc.Height + 10),
                    Width = popup.Width - 50,
                    TabIndex = 1001
                };
                ClassicButton btnValid = new()
                {
                    Name = "btnValidateProject",
                    Text = "Valider",
                    AutoSize = true,
                    Parent = popup,
                    Padding = new Padding(18, 3, 18, 3),
                };
                _btnValidate = btnValid;
                ClassicButton btnDelete = new()
                {
                    Name = "btnCancelProject",
                    Text = "Supprimer",
                    AutoSize = true,
                    Parent = popup,
                    Padding = new Padding(18, 3, 18, 3),
                };
                _btnDelete = btnDelete;
                btnDelete.setRed();


                if (_project != null)
                {
                    _deletePopup = new(btnDelete, _project, this);
                }

                if (_project == null)
                {
                    // With no project only the validate button shows. It is centred horizontally
                    // and placed 20 pixels under the description input.
                    btnValid.Location = new Point((popup.Width - btnValid.Width) / 2, inputDesc.Location.Y + inputDesc.Height + 20);
                    btnDelete.Visible = false;
                }
                else
                {
                    btnValid.Text = "Modifier";
                    inputName.Text = _project.Name;
                    inputDesc.Text = _project.Description;
                    // The two buttons and the 10-pixel gap are centred as one group. With a
                    // 500-pixel popup and buttons of 90 and 110 pixels, X = (500 - 210) / 2 = 145,
                    // and the delete button starts at 145 + 90 + 10 = 245.
                    btnValid.Location = new Point((popup.Width - (btnValid.Width + 10 + btnDelete.Width)) / 2, inputDesc.Location.Y + inputDesc.Height + 20);
                    btnDelete.Location = new Point(btnValid.Location.X + btnValid.Width + 10, inputDesc.Location.Y + inputDesc.Height + 20);
                }
                
                btnValid.Click += this.eventValidate;
                inputName.Focus();
            }
        }

        public void eventValidate(Object? sender, EventArgs e)
        {
            string inptValueName = "";
            string inptValueDesc = "";
            Paragraph? prgphName = null;
            Paragraph? prgphDesc = null;

            // Both labels go back to the normal colour on every validation before being checked,
            // so a field fixed since the last try loses its red.
            foreach (Control item in this.Popup.Controls)
            {
                switch (item.Name)
                {
                    case ("inputName"):
                        inptValueName = item.Text;
                        break;
                    case ("prgphName"):
                        prgphName = (Paragraph)item;
                        prgphName.ForeColor = ColorTranslator.FromHtml("#2d364f");
                        break;
                    case ("inputDesc"):
                        inptValueDesc = item.Text;
                        break;
                    case ("prgphDesc"):
                        prgphDesc = (Paragraph)item;
                        prgphDesc.ForeColor = ColorTranslator.FromHtml("#2d364f");
                        break;

                }
            }

            // Both fields must be non-empty and both labels found; the length checks below then
            // decide. A name over 32 characters with a valid description only turns the name label
            // red, because the save branch also requires the name to fit.
            if (inptValueName != "" && inptValueDesc != "" && prgphName != null && prgphDesc != null)
            {
                if (inptValueName.Length > 32)
                    prgphName.ForeColor = Color.Red;
                if (inptValueDesc.Length > 256)
                {
                    prgphDesc.ForeColor = Color.Red;
                }
                else if (inptValueName.Length <= 32 && inptValueDesc.Length <= 256)
                {
                    MainContext context = MainContext.Context;
                    if (_project == null)
                    {
                        // Attaching the connected user first keeps it tracked as an existing row.
                        // Adding the rank then inserts only the new project and the rank, which
                        // gives the creator the admin rank on the project.
                        context.Attach(AuthenticationController.ConnectedUser);
                        Project project = new Project(inptValueName, inptValueDesc);
                        UserProjectRank rank = new UserProjectRank(AuthenticationController.ConnectedUser, project, "admin");
                        context.Add(rank);
                        context.SaveChanges();
                        context.Attach(project);
                        context.Attach(rank);
                    }
                    else
                    {
                        _project.Name = inptValueName;
                        _project.Description = inptValueDesc;
                        // An edit stamps LastChange with the local time before the update is
                        // saved.
                        _project.LastChange = DateTime.Now;
                        context.Update(_project);
                        context.SaveChanges();
                    }
                    // The project list is reloaded before closing so the change shows at once. An
                    // open board keeps the context its project is tracked in, and the list reloads
                    // when it is shown again.
                    if (ProjectController.Project == null)
                        ProjectListingController.load();
                    this.Popup.Close();
                }
            }
            else if (prgphName != null && prgphDesc != null)
            {
                // Reached when a field is empty; each label turns red for its own empty or
                // too-long field.
                if (inptValueName == "" || inptValueName.Length > 32)
                    prgphName.ForeColor = Color.Red;
                if (inptValueDesc == "" || inptValueDesc.Length > 256)
                    prgphDesc.ForeColor = Color.Red;
            }
        }
    }
}
