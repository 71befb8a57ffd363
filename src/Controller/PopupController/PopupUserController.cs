/*
 * Builds the user form popup, which creates a user when no User is given and edits the given one
 * otherwise. build lays out name, email and password fields, and adds salary and rank fields only
 * for a connected "admin". In edit mode it also fills the fields and hands the Supprimer button to
 * a PopupUserDeleteController. eventValidate reads the values back from the popup's controls by
 * name and resets the label colours. It then creates the user through the shared context, marks
 * bad fields red, or saves the edits through a new MainContext, and finally reloads the user list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel;
using UMLight.CustomFontFamily;
using UMLight.Database;
using Microsoft.EntityFrameworkCore;

namespace UMLight.Controller.PopupController
{
    internal class PopupUserController : AbstractPopupController
    {
        /// <summary>
        /// Backing field of the static Controller property; it holds the most recently constructed
        /// instance.
        /// </summary>
        private static PopupUserController _controller;

        /// <summary>
        /// _btnDelete gets no click handler in this class. In edit mode it is passed to the delete
        /// popup controller as that controller's control.
        /// </summary>
        private ClassicButton _btnValidate, _btnDelete;

        /// <summary>
        /// l'utilisateur en question
        /// </summary>
        private User _user;

        /// <summary>
        /// la popup utilisée en cas de supression de l'utilisateur
        /// </summary>
        private PopupUserDeleteController _deletePopup;

        #region base

        public PopupUserController(Control button, User user = null) : base(button, "Utilisateur", "images/bust-in-silhouette16x16.png", 380, 500)
        {
            // Registers this instance as the static Controller, replacing any earlier one.
            Controller = this;
            // null selects creation mode; the branches in build and eventValidate test this field
            // to choose between creating and editing.
            _user = user;
        }

        /// <summary>
        /// Evite les fuites de mémoire
        /// </summary>
        public override void Dispose()
        {
            if (Popup != null)
            {
                // The delete popup exists only when a user was being edited, so it is disposed
                // only then, before this popup's own cleanup.
                if (_deletePopup != null)
                {
                    _deletePopup.Dispose();
                }
                // Only the validate handler is detached because it is the only click handler this
                // class attaches.
                _btnValidate.Click -= eventValidate;

            }

            base.Dispose();
        }

        /// <summary>
        /// gestion de l'ouverture de la popup gestion utilisateur
        /// </summary>
        protected override void build()
        {
            if (Popup != null)
            {
                Popup _popup = Popup;
                //première partie : inputs
                //prénom
                Paragraph prgphFirstName = new Paragraph
                {
                    Name = "prgphFirstName",
                    Parent = _popup,
                    Text = "Prénom :",
                    AutoSize = true,
                    Location = new Point(20, 50)
                };
                // Left column: x = 20, width = Width / 2 - 25. With a 500-wide popup it spans 20
                // to 245, while the right column at Width / 2 + 5 spans 255 to 480, leaving a
                // 10-pixel gap and 20-pixel margins.
                TextInput inputFirstName = new TextInput
                {
                    Name = "inputFirstName",
                    Parent = _popup,
                    Location = new Point(20, 50 + prgphFirstName.Height + 5),
                    Width = _popup.Width / 2 - 25,
                    TabIndex = 1100
                };

                //nom
                Paragraph prgphLastName = new Paragraph
                {
                    Name = "prgphLastName",
                    Parent = _popup,
                    Text = "Nom :",
                    AutoSize = true,
                    Location = new Point(_popup.Width / 2 + 5, 50)
                };
                TextInput inputLastName = new TextInput
                {
                    Name = "inputLastName",
                    Parent = _popup,
                    Location = new Point(_popup.Width / 2 + 5, 50 + prgphLastName.Height + 5),
                    Width = _popup.Width / 2 - 25,
                    TabIndex = 1101
                };

                //email
                Paragraph prgphEmail = new Paragraph
                {
                    Name = "prgphEmail",
                    Parent = _popup,
                    Text = "Email :",
                    AutoSize = true,
                    Location = new Point(20, inputFirstName.Location.Y + inputFirstName.Height + 10)
                };
                // Full-width field: Width - 40 keeps a 20-pixel margin on each side. Its y is the
                // bottom of the first-name input plus the label height plus 15.
                TextInput inputEmail = new TextInput
                {
                    Name = "inputEmail",
                    Parent = _popup,
                    Location = new Point(20, inputFirstName.Location.Y + inputFirstName.Height + prgphEmail.Height + 15),
                    Width = _popup.Width - 40,
                    TabIndex = 1103
                };

                Paragraph prgphPwd = new Paragraph
                {
                    Name = "prgphPwd",
                    Parent = _popup,
                    Text = "Mot de passe :",
                    AutoSize = true,
                    Location = new Point(20, inputEmail.Location.Y + inputEmail.Height + 10)
                };
                TextInput inputPwd = new TextInput
                {
                    Name = "inputPwd",
                    Parent = _popup,
                    Location = new Point(20, inputEmail.Location.Y + inputEmail.Height + prgphPwd.Height + 15),
                    Width = _popup.Width - 40,
                    PasswordChar = '•',
                    TabIndex = 1104
                };
                // Replaces the font with a bold one whose family comes from FontFamilyLoader for
                // the current family name, keeping the same size.
                inputPwd.Font = new Font(FontFamilyLoader.getFont(inputPwd.Font.FontFamily.Name), inputPwd.Font.Size, FontStyle.Bold);

                Paragraph prgphConfirmPwd = new Paragraph
                {
                    Name = "prgphConfirmPwd",
                    Parent = _popup,
                    Text = "Confirmer le mot de passe :",
                    AutoSize = true,
                    Location = new Point(20, inputPwd.Location.Y + inputPwd.Height + 5)
                };
                TextInput inputConfirmPwd = new TextInput
                {
                    Name = "inputConfirmPwd",
                    Parent = _popup,
                    Location = new Point(20, inputPwd.Location.Y + inputPwd.Height + prgphPwd.Height + 10),
                    Width = _popup.Width - 40,
                    PasswordChar = '•',
                    TabIndex = 1105
                };
                inputConfirmPwd.Font = new Font(FontFamilyLoader.getFont(inputConfirmPwd.Font.FontFamily.Name), inputConfirmPwd.Font.Size, FontStyle.Bold);

                // Tracks the lowest input so that the buttons can be placed 30 pixels below it. It
                // moves to the salary input when the admin row is added.
                Control lastInput = inputConfirmPwd;

                // Salary and rank inputs exist only for an admin. eventValidate depends on their
                // controls being absent otherwise, falling back to its defaults.
                if (AuthenticationController.ConnectedUser.Rank == "admin")
                {
                    //deuxième partie : inputs (rank + salary)
                    //salary
                    Paragraph prgphSalary = new Paragraph
                    {
                        Name = "prgphSalary",
                        Parent = _popup,
                        Text = "Salaire journalier :",
                        AutoSize = true,
                        Location = new Point(20, inputConfirmPwd.Location.Y + inputConfirmPwd.Height + 10)
                    };
                    Paragraph prgphRank = new Paragraph
                    {
                        Name = "prgphRank",
                        Parent = _popup,
                        Text = "Rang :",
                        AutoSize = true,
                        Location = new Point(_popup.Width / 2 + 5, inputConfirmPwd.Location.Y + inputConfirmPwd.Height + 10)
                    };
                    TextInput inputSalary = new TextInput
                    {
                        Name = "inputSalary",
                        Parent = _popup,
                        Location = new Point(20, inputConfirmPwd.Location.Y + inputConfirmPwd.Height + prgphSalary.Height + 15),
                        Width = _popup.Width / 2 - 100,
                        TabIndex = 1106
                    };
                    // DropDownList style limits the choice to the listed items instead of free
                    // text.
                    SelectInput inputRank = new SelectInput
                    {
                        Name = "inputRank",
                        Parent = _popup,
                        Location = new Point(_popup.Width / 2 + 5, inputConfirmPwd.Location.Y + inputConfirmPwd.Height + prgphRank.Height + 10),
                        Width = _popup.Width / 2 - 25,
                        TabIndex = 1107,
                        DropDownStyle = ComboBoxStyle.DropDownList
                    };
                    inputRank.Items.Add("admin");
                    inputRank.Items.Add("member");
                    // Default for a new user; it is overwritten below with the edited user's rank.
                    inputRank.Text = "member";

                    // The currency label sits just right of the salary input, at the input's x
                    // plus its width.
                    Paragraph prgphSalaryMoney = new Paragraph
                    {
                        Name = "prgphSalaryMoney",
                        Parent = _popup,
                        Text = "€",
                        AutoSize = true,
                        Location = new Point(inputSalary.Location.X + inputSalary.Width, inputConfirmPwd.Location.Y + inputConfirmPwd.Height + prgphSalary.Height + 15)
                    };

                    if (_user != null)
                    {
                        inputRank.Text = _user.Rank;
                        // Salary is shown as its integer text; eventValidate parses it back with
                        // int.Parse.
                        inputSalary.Text = _user.Salary.ToString();
                    }

                    lastInput = inputSalary;
                }
                else
                {
                    // Without the admin row the popup is shortened to a height of 330.
                    Popup.Height = 330;
                }
                _btnValidate = new ClassicButton
                {
                    Name = "btnValidate",
                    Text = "Valider",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };
                _btnDelete = new ClassicButton
                {
                    Name = "btnDelete",
                    Text = "Supprimer",
                    AutoSize = true,
                    Parent = _popup,
                    Padding = new Padding(18, 3, 18, 3)
                };

                _btnDelete.setRed();
                if (_user != null)
                {
                    // Created only in edit mode, since deletion needs an existing user. It
                    // receives _btnDelete as its control and this controller as parent, whose
                    // Popup it closes after a deletion.
                    _deletePopup = new PopupUserDeleteController(_btnDelete, _user, this);
                }

                // In creation mode only Valider is shown, centred. For example, popup width 380
                // and button width 100 give x = 140.
                if (_user == null)
                {
                    _btnValidate.Location = new Point((_popup.Width - _btnValidate.Width) / 2, lastInput.Location.Y + lastInput.Height + 30);
                    _btnDelete.Visible = false;
                }
                else
                {
                    // Edit mode leaves both password inputs empty. eventValidate only changes the
                    // password when one of them is filled.
                    _btnValidate.Text = "Modifier";
                    inputFirstName.Text = _user.FirstName;
                    inputLastName.Text = _user.LastName;
                    inputEmail.Text = _user.Email;
                    // Validate and delete are centred as one group with a 10-pixel gap. For
                    // example, popup width 500 and button widths 90 and 100 put validate at x =
                    // 150 and delete at 150 + 90 + 10 = 250.
                    _btnValidate.Location = new Point((_popup.Width - (_btnValidate.Width + 10 + _btnDelete.Width)) / 2, lastInput.Location.Y + lastInput.Height + 30);
                    _btnDelete.Location = new Point((_popup.Width - (_btnValidate.Width + 10 + _btnDelete.Width)) / 2 + _btnValidate.Width + 10, lastInput.Location.Y + lastInput.Height + 30);
                }

                // Attached once per build, after both modes have set up the button; Dispose
                // detaches it.
                _btnValidate.Click += eventValidate;
                inputFirstName.Focus();
            }

        }

        /// <summary>
        /// lance la tache appropriée en cas de validation : create, update
        /// </summary>
        /// <param name="sender">objet ayant provoqué l'évènement</param>
        /// <param name="e">arguments de l'évènement</param>
        public void eventValidate(object sender, EventArgs e)
        {
            // Admins may create or edit, while other users may only edit an existing User that was
            // passed in. Any other case goes to the final else, which just closes the popup.
            if (AuthenticationController.ConnectedUser.Rank == "admin" || _user != null)
            {
                //récupération des informations
                string firstName = "";
                string lastName = "";
                string email = "";
                string password = "";
                string confirmPassword = "";
                string salary = "";
                // Defaults for controls that may be absent: without the admin row, salary stays
                // empty and rank stays "member".
                string rank = "member";

                // Label references are collected so the matching label can be turned red later.
                // Any label not present in the popup stays null, which is why every red-marking
                // step checks for null.
                Paragraph prgphFirstName = null, prgphLastName = null, prgphEmail = null, prgphPwd = null, prgphConfirmPwd = null, prgphSalary = null, prgphRank = null;
                // Values are found by control Name, so these names must match the ones given in
                // build.
                foreach (Control control in Popup.Controls)
                {
                    switch (control.Name)
                    {
                        case "prgphFirstName":
                            prgphFirstName = control as Paragraph;
                            // Each label is reset to the normal colour on every click, so red
                            // marks from an earlier attempt clear before validation runs again.
                            prgphFirstName.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputFirstName":
                            firstName = control.Text;
                            break;

                        case "prgphLastName":
                            prgphLastName = control as Paragraph;
                            prgphLastName.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputLastName":
                            lastName = control.Text;
                            break;


                        case "prgphEmail":
                            prgphEmail = control as Paragraph;
                            prgphEmail.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputEmail":
                            email = control.Text;
                            break;

                        case "prgphPwd":
                            prgphPwd = control as Paragraph;
                            prgphPwd.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputPwd":
                            password = control.Text;
                            break;


                        case "prgphConfirmPwd":
                            prgphConfirmPwd = control as Paragraph;
                            prgphConfirmPwd.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputConfirmPwd":
                            confirmPassword = control.Text;
                            break;

                        case "prgphSalary":
                            prgphSalary = control as Paragraph;
                            prgphSalary.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputSalary":
                            salary = control.Text;
                            break;


                        case "prgphRank":
                            prgphRank = control as Paragraph;
                            prgphRank.ForeColor = ColorTranslator.FromHtml("#2d364f");
                            break;
                        case "inputRank":
                            rank = control.Text;
                            break;
                    }
                }
                try
                {
                    // This parse is only a check and its value is discarded. Any text int.Parse
                    // rejects, such as "12a" or a number beyond the int range, empties salary so
                    // that it counts as missing below.
                    int.Parse(salary);
                }
                catch
                {
                    salary = "";
                }
                //création d'un user
                if (firstName != "" && lastName != "" && email != "" && password != "" && confirmPassword != "" && salary != "" && rank != ""
                    && AuthenticationController.ConnectedUser.Rank == "admin" && _user == null)
                {
                    // Creation needs every field non-empty, an admin and no edited user. Here the
                    // two passwords must also match, and User.ifExist must report the email as
                    // unused.
                    if (password == confirmPassword && !User.ifExist(email))
                    {
                        // The password is stored as the result of User.hash, and the salary is
                        // parsed again from the already-checked text.
                        _user = new User(email, firstName, lastName, User.hash(password), int.Parse(salary), rank);

                        MainContext.Context.Add(_user);
                        MainContext.Context.SaveChanges();
                        // Detaching stops the long-lived shared context from tracking the new user
                        // once it is saved.
                        MainContext.Context.Entry(_user).State = EntityState.Detached;

                        // Returns the controller to creation state before the popup closes.
                        _user = null;
                        Popup.Close();
                    }
                    else
                    {
                        // Both failures can be marked at once; for example, mismatched passwords
                        // together with a taken email turn both labels red.
                        if (password != confirmPassword && prgphConfirmPwd != null)
                        {
                            prgphConfirmPwd.ForeColor = Color.Red;
                        }
                        if (User.ifExist(email) && prgphEmail != null)
                        {
                            prgphEmail.ForeColor = Color.Red;
                        }
                    }
                }
                //erreur
                else if (AuthenticationController.ConnectedUser.Rank == "admin" && _user == null)
                {
                    // Reached when an admin creates a user with at least one empty field or an
                    // unparsable salary. Each empty value turns its own label red, so several
                    // labels can be marked together.
                    if (firstName == "" && prgphFirstName != null)
                    {
                        prgphFirstName.ForeColor = Color.Red;
                    }
                    if (lastName == "" && prgphLastName != null)
                    {
                        prgphLastName.ForeColor = Color.Red;
                    }
                    if (email == "" && prgphEmail != null)
                    {
                        prgphEmail.ForeColor = Color.Red;
                    }
                    if (password == "" && prgphPwd != null)
                    {
                        prgphPwd.ForeColor = Color.Red;
                    }
                    if (confirmPassword == "" && prgphConfirmPwd != null)
                    {
                        prgphConfirmPwd.ForeColor = Color.Red;
                    }
                    if (salary == "" && prgphSalary != null)
                    {
                        prgphSalary.ForeColor = Color.Red;
                    }
                    if (rank == "" && prgphRank != null)
                    {
                        prgphRank.ForeColor = Color.Red;
                    }
                }
                //mise à jour
                else if (_user != null)
                {
                    // Collects validation failures; the save and the closing only happen when no
                    // check below sets it.
                    bool stop = false;

                    if (AuthenticationController.ConnectedUser.Rank == "admin")
                    {
                        // An unparsable salary was already emptied above, so it is refused here
                        // and only its label is marked.
                        if (salary != "" && rank != "")
                        {
                            _user.Salary = int.Parse(salary);
                            _user.Rank = rank;
                        }
                        else
                        {
                            if (salary == "" && prgphSalary != null)
                            {
                                prgphSalary.ForeColor = Color.Red;
                            }
                            if (rank == "" && prgphRank != null)
                            {
                                prgphRank.ForeColor = Color.Red;
                            }
                        }
                    }
                    // Both password boxes empty means the current password is kept. Typing in
                    // either box asks for a change, which needs both boxes to match.
                    if (password != "" || confirmPassword != "")
                    {
                        if (password == confirmPassword)
                        {
                            _user.Password = User.hash(password);
                        }
                        else if (prgphConfirmPwd != null)
                        {
                            prgphConfirmPwd.ForeColor = Color.Red;
                            stop = true;
                        }
                    }
                    // A new email is taken only if it is non-empty, differs from the current one
                    // and is unused. Keeping the stored address matches neither branch: with "a@x"
                    // stored and typed, nothing happens. Typing an address that already exists, or
                    // clearing the field, turns the label red.
                    if ((!User.ifExist(email) && _user.Email != email) && email != "")
                    {
                        _user.Email = email;
                    }
                    else if (_user.Email != email || email == "")
                    {
                        if (prgphEmail != null)
                        {
                            prgphEmail.ForeColor = Color.Red;
                            stop = true;
                        }
                    }
                    // Empty first or last names are refused and their labels marked; non-empty
                    // ones are copied onto _user.
                    if (firstName != "")
                    {
                        _user.FirstName = firstName;
                    }
                    else if (prgphFirstName != null)
                    {
                        prgphFirstName.ForeColor = Color.Red;
                        stop = true;
                    }
                    if (lastName != "")
                    {
                        _user.LastName = lastName;
                    }
                    else if (prgphLastName != null)
                    {
                        prgphLastName.ForeColor = Color.Red;
                        stop = true;
                    }

                    // Values assigned above stay on the in-memory _user even when stop is set;
                    // only the save and the closing are skipped.
                    if (!stop)
                    {
                        // The update goes through a short-lived context that is disposed when
                        // this block ends, even when saving throws.
                        using MainContext context = new MainContext();
                        // Update attaches _user to the new context and marks it Modified, so
                        // SaveChanges writes all of its properties.
                        context.Update(_user);
                        context.SaveChanges();
                        Popup.Close();
                    }
                }

                // Runs after every admin or edit attempt, successful or not, and reloads the user
                // list for the current project.
                UserController.load(ProjectController.Project);
            }
            else
            {
                // A non-admin with no user to edit cannot create one, so the popup is simply
                // closed.
                Popup.Close();
            }
        }

        #endregion

        #region accessor/mutator


        /// <summary>
        /// Most recently constructed instance, set by the constructor.
        /// </summary>
        internal static PopupUserController Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        #endregion
    }
}
