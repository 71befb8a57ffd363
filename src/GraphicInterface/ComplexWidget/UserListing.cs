/*
 * Builds one 50-pixel row for a user in a list panel: name and email on the left, then a crown, a
 * common-project count or an action button on the right, depending on who is viewing. Rows are
 * stacked using two static running offsets: one for rows of project members and one for the full
 * list. Each offset starts at 30 and only grows here, so a panel refill begins below the old rows
 * unless the offsets are set back through the properties. The add and remove buttons change the
 * user's rank rows in the shared context, then reload the user lists of the current project.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.EntityFrameworkCore;

using UMLight.GraphicInterface.Effect;
using UMLight.Kernel.ProjectClasses;
using UMLight.Kernel;
using UMLight.Database;
using UMLight.Controller;
using UMLight.CustomFontFamily;
using UMLight.Controller.PopupController;
using UMLight.GraphicInterface.Button;

namespace UMLight.GraphicInterface.ComplexWidget
{
	
	/// <summary>
	/// Clqss handleing listing of users
	/// </summary>
	internal class UserListing : Panel
	{
		private bool _firstMove;

		private Label _userName;
		private Label _userMail;
		private Label _isOwner;
		private bool _boolIsOwner;

		private Label _commonProject;

		private ClassicButton _userButton;

		/// <summary>
		/// Offset for the next row of the full list; successive rows land at 30, 85, 140, since
		/// each adds 50 plus 5.
		/// </summary>
		private static int _compteurAll = 30;

		/// <summary>
		/// Same stepping as the full-list offset, but used only for rows built with inProject set.
		/// </summary>
		private static int _compteurIn = 30;

		private User _user;

		private Project _project;

		private bool _inProject;
		private PopupUserLeaveController _leave;

		/// <seealso cref="_compteurAll"/>
		public static int CompteurAll
		{
			get
			{
				return _compteurAll;
			}
			set
			{
				_compteurAll = value;
			}
		}

		/// <seealso cref="_compteurIn"/>
		public static int CompteurIn
		{
			get
			{
				return _compteurIn;
			}
			set
			{
				_compteurIn = value;
			}
		}

		/// <summary>
		/// Constructor of an object of type UserListing
		/// </summary>
		/// <param name="parent"></param> element
		/// <param name="user"></param> user to show
		/// <param name="inProject"></param> are u in the project
		/// <param name="project"></param> project used to show if ur owner
		public UserListing(Panel parent, User user, bool inProject=false, Project project=null)
		{
			_firstMove = true;
			_inProject = inProject;
            _user = user;
            _project = project;
            _leave = null;

			Parent = parent;
			// innitUser must run first, because it sets Width and Height, and every right-side
			// placement below is computed from them.
			innitUser(user.LastName, user.Email, parent);

            // True when the row shows the connected user's own account; such rows get the crown
            // instead of a common-project count.
            _boolIsOwner = AuthenticationController.ConnectedUser.Guid == user.Guid;
            if (_boolIsOwner)
            {
                _isOwner = new Label()
                {
                    Text = "   ",
                    Image = Image.FromFile("images/crown24x24.png"),
                    ImageAlign = ContentAlignment.MiddleCenter,
                    Anchor = AnchorStyles.Top | AnchorStyles.Right,
                    Parent = this,
                    AutoSize = true,
                    Padding = new Padding(0, 5, 0, 5)
                };
                // Right-aligned with a 10-pixel margin; for example, a 600-pixel row and a
                // 30-pixel crown give x = 560.
                _isOwner.Location = new Point(Width - _isOwner.Width - 10, (Height - _isOwner.Height) / 2);

                // A leave button appears only in a project context and only when this user is not
                // an admin of that project. The crown then moves left of the button: 600 - 80 - 30
                // - 20 = 470.
                if (project != null && _user.getRank(project) != "admin")
                {
                    _userButton = new ClassicButton()
                    {
                        Width = 80,
                        Height = 35,
                        Text = "Quitter",
                        TextAlign = ContentAlignment.MiddleCenter,
                        Parent = this
                    };
                    _userButton.Location = new Point(Width - _userButton.Width - 10, (Height - _userButton.Height) / 2);
                    _userButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    _isOwner.Location = new Point(Width - _userButton.Width - _isOwner.Width - 20, (Height - _isOwner.Height) / 2);

                    // Kept in _leave so Dispose can release it with the row.
                    _leave = new PopupUserLeaveController(_userButton,_user);
                }
            }
            else
            {
                // Between them, the two branches below cover every integer, so _commonProject is
                // always set on this path. The placements further down rely on that.
                int commonProject = AuthenticationController.ConnectedUser.getCommonProject(user);
                // Zero and one use the singular wording; larger counts use the plural.
                if (commonProject <= 1)
                {
                    _commonProject = new Label()
                    {
                        Text = commonProject.ToString() + " projet commun       ",
                        AutoSize = true,
                        TextAlign = ContentAlignment.MiddleRight,
                        Image = Image.FromFile("images/handshake24x24.png"),
                        ImageAlign = ContentAlignment.MiddleRight,
                        Parent = this,
                        Anchor = AnchorStyles.Top | AnchorStyles.Right,
                        Padding = new Padding(0, 5, 0, 5)
                    };
                    _commonProject.Location = new Point(Width - _commonProject.Width - 10, (Height - _commonProject.Height) / 2);
                }
                else if (commonProject > 1)
                {
                    _commonProject = new Label()
                    {
                        Text = commonProject.ToString() + " projets communs       ",
                        AutoSize = true,
                        TextAlign = ContentAlignment.MiddleRight,
                        Image = Image.FromFile("images/handshake24x24.png"),
                        ImageAlign = ContentAlignment.MiddleRight,
                        Parent = this,
                        Anchor = AnchorStyles.Top | AnchorStyles.Right,
                        Padding = new Padding(0, 5, 0, 5)
                    };
                    _commonProject.Location = new Point(Width - _commonProject.Width - 10, (Height - _commonProject.Height) / 2);
                }

                // The add button is offered only for users listed outside the project, and only to
                // an admin of that project.
                if (inProject == false && project != null)
                {
                    if (AuthenticationController.ConnectedUser.getRank(project) == "admin")
                    {
                        _userButton = new ClassicButton()
                        {
                            Width = 80,
                            Height = 35,
                            Text = "Ajouter",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Parent = this
                        };
                        _userButton.Location = new Point(Width - _userButton.Width - 10, (Height - _userButton.Height) / 2);
                        _userButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        // The count label moves left to make room for the button, with a 20-pixel
                        // total gap as for the crown.
                        _commonProject.Location = new Point(Width - _userButton.Width - _commonProject.Width - 20, (Height - _commonProject.Height) / 2);

                        _userButton.Click += eventAdd;
                    }
                }
                else if (inProject == true && project != null)
                {
                    // The remove button is shown on member rows, again only to an admin of the
                    // project.
                    if (AuthenticationController.ConnectedUser.getRank(project) == "admin")
                    {
                        _userButton = new ClassicButton()
                        {
                            Width = 80,
                            Height = 35,
                            Text = "Retirer",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Parent = this
                        };
                        _userButton.Location = new Point(Width - _userButton.Width - 10, (Height - _userButton.Height) / 2);
                        _userButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        _commonProject.Location = new Point(Width - _userButton.Width - _commonProject.Width - 20, (Height - _commonProject.Height) / 2);

                        _userButton.Click += eventLeave;
                    }
                }
            }
        }

		/// <summary>
		/// Little function to center text in listing
		/// </summary>
		/// <param name="lbl">The label to center.</param>
		private void _center(Label lbl)
		{
			lbl.Padding = new Padding((Height - lbl.Height) / 2);
		}

		/// <summary>
		/// constructor of a listing item
		/// </summary>
		/// <param name="userName"></param> user's name
		/// <param name="userMail"></param> user's mail
		/// <param name="parent">The panel receiving the listing.</param>
		private void innitUser(string userName, string userMail,Panel parent)
		{
			// The parent keeps a reference to this row through this handler until Dispose detaches
			// it.
			parent.Resize += eventResize;
            Parent = parent;
			AutoSize = true;
			BackColor = ColorTranslator.FromHtml("#BCC9D8");
			Font = new Font(
				// Change "Inter" to the other availables customs fonts.
				FontFamilyLoader.getFont("Inter"),
				12,
				FontStyle.Regular
			);

			Width = Parent.Width;
			Height = 50;
			if (_inProject)
			{
				Location = new Point(
				Parent.Location.X,
				_compteurIn
				);
				_compteurIn += (Height + 5);
			}
			else
			{
				Location = new Point(
				Parent.Location.X,
				_compteurAll
				);
				_compteurAll += (Height + 5);
			}
			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TabStop = true;

			// The parent grows by the same 55 pixels that the offset advanced, so the new row fits
			// inside it.
			Parent.Height = Parent.Height + Height + 5;

			_userName = new Label()
			{				
				Image = Image.FromFile("images/bust-in-silhouette24x24.png"),
				ImageAlign = ContentAlignment.MiddleLeft,
				
				Text = "     " + userName,
				Font = new Font(
					// Change "Montserrat" to the other availables customs fonts.
					FontFamilyLoader.getFont("Montserrat"),
					14,
					FontStyle.Bold
				),
				AutoSize = true,
				TextAlign = ContentAlignment.MiddleCenter,
				Parent=this
			};
			_center(_userName);
			// The name gets the hover effect and popup only on the viewer's own row, or when the
			// viewer's general rank is admin.
			if (AuthenticationController.ConnectedUser == _user || AuthenticationController.ConnectedUser.Rank == "admin")
			{
				new Hover(_userName);
				new PopupUserController(_userName, _user);
			}
			_userMail = new Label()
			{
				Text = userMail,
				AutoSize = true,
				TextAlign=ContentAlignment.MiddleCenter,
				Parent=this
			};
			_center(_userMail);
			// Email sits right of the name, bottom-aligned with the name's centred band; for
			// example, Height 50, name 30 and mail 20 give y = 50 - 10 - 20 = 20.
			_userMail.Location = new Point(_userName.Width, Height - (Height-_userName.Height) / 2 - _userMail.Height);
			
		}

		/// <summary>
		/// Disposer of the listing
		/// </summary>
		public new virtual void Dispose()
		{
			Parent.Resize -= eventResize;
			if (_leave!= null)
			{
				_leave.Dispose();
			}
			// Labels do not dispose their images, so the row frees the ones it loaded.
			foreach (Control control in Controls)
				(control as Label)?.Image?.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Event triggered when the panel recieve a resize of is parent
		/// </summary>
		/// <param name="sender">The resized parent.</param>
		/// <param name="e">The event data.</param>
		public void eventResize(object sender, EventArgs e)
		{
			Width = Parent.Width;
		}

		/// <summary>
		/// event triggered when editing the users status in project
		/// </summary>
		/// <param name="sender">The clicked button.</param>
		/// <param name="e">The event data.</param>
		public void eventLeave(object sender, EventArgs e)
		{

			// Looks up the rank row that links this user to the project currently open in
			// ProjectController.
			UserProjectRank _edit = UserProjectRank.get(_user.Guid, ProjectController.Project.Guid);
			try
			{
				MainContext.Context.Attach(_edit);
			}
			catch (Exception)
			{
				// Do Nothing because already attached.
			}
			// Remove marks the row for deletion, and SaveChanges then deletes it.
			MainContext.Context.Remove(_edit);
			MainContext.Context.SaveChanges();
			// After saving, the entry is left detached so that later calls on this shared
			// context do not act on it again, and the same user can be added back.
			MainContext.Context.Entry(_edit).State = EntityState.Detached;
			// Reloading rebuilds the lists, so this row's button moves the user between them.
			UserController.load(ProjectController.Project);
		}

		public void eventAdd(object sender, EventArgs e)
		{
			// New members always join with the "member" rank.
			UserProjectRank _edit = new UserProjectRank(_user, ProjectController.Project, "member");
			try
			{
				MainContext.Context.Attach(_edit);
			}
			catch (Exception)
			{
				// Do Nothing because already attached.
			}
			// Add marks the entity as new, so SaveChanges inserts it even after the Attach above.
			MainContext.Context.Add(_edit);
			MainContext.Context.SaveChanges();
			// After the insert, the entry is left tracked as unchanged, so later saves on the
			// shared context do not insert it again.
			MainContext.Context.Entry(_edit).State = EntityState.Unchanged;
			UserController.load(ProjectController.Project);
		}
	}
}
