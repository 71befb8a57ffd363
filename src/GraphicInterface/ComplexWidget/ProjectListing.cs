using System;
using System.Collections.Generic;
using System.Drawing;
using UMLight.Kernel.ProjectClasses;
using System.Windows.Forms;
using UMLight.Kernel.UML;
using UMLight.Kernel;
using Microsoft.EntityFrameworkCore;
using UMLight.CustomFontFamily;
using UMLight.Database;
using UMLight.Controller;
using UMLight.GraphicInterface.Text;
using UMLight.GraphicInterface.Effect;
using UMLight.Controller.PopupController;
using UMLight.GraphicInterface.Button;

namespace UMLight.GraphicInterface.ComplexWidget
{
	/// <summary>
	/// Class handleing listing of projects.
	/// </summary>
	internal class ProjectListing : Panel
	{
		/// <summary>
		/// Shared vertical offset of the next project row; each row adds its height plus a 5 pixel
		/// gap. Example: with rows 50 high the third row sits at 110. The caller has to reset it
		/// before rebuilding the list.
		/// </summary>
		private static int compteur = 0;

		private Label _projectDescription;
		private Label _projectDate;
		private Label _projectTitle;

		private Label _projectUser;
		private Label _isOwner;
		private bool _owner;

		private ClassicButton _projectButton;

		private string _desc;

		private Project _project;

		private static List<string> _days = new List<string> { "dim.", "lun.", "mar.", "mer.", "jeu.", "ven.", "sam."};
		/// <summary>
		/// The first entry fills index zero, so the list can be indexed directly by DateTime.Month,
		/// which runs from 1 to 12.
		/// </summary>
		private static List<string> _month = new List<string> { "none", "jan.", "fev.", "mars", "avr.", "mai", "juin", "juil.", "aout", "sept.", "oct.", "nov.", "dec."};

		/// <seealso cref="compteur"/>
		public static int Compteur
		{
			get
			{
				return compteur;
			}
			set
			{
				compteur = value;
			}
		}

		/// <summary>
		/// Constructor of a project listing, render the listing for theproject in
		/// parameter.
		/// </summary>
		/// <param name="parent">The panel receiving the listing.</param>
		/// <param name="project">The project shown in the listing.</param>
		public ProjectListing(Panel parent, Project project)
		{
			_project = project;
			bool owner;
			try
			{
				// A missing rank record or any other failure in the lookup counts as not owning
				// the project.
				owner = UserProjectRank.get(AuthenticationController.ConnectedUser.Guid, project.Guid).Rank == "admin";
			}
			catch
			{
				owner = false;
			}
			_owner = owner;
			
			
			// Built from the fixed French day and month names, for example "lun. 3 mars 2024", not
			// from the current culture.
			string _date = _days[(int)project.LastChange.DayOfWeek] + " " + project.LastChange.Day.ToString() + " " + _month[project.LastChange.Month] + " " + project.LastChange.Year.ToString();
			int userCount = project.getUsers().Count;
			_desc = project.Description;

			Parent = parent;
			Parent.Controls.Add(this);
			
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
			// Just innitializing here the location of the panel.
			Location = new Point(
				Parent.Location.X,
				compteur
			);
			compteur += (Height + 5);

			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			TabStop = true;

			// The parent grows to the running offset, so it always fits every row added so far.
			Parent.Height = compteur;

			_projectTitle = new Label()
			{
				// The image of the project.
				Image = Image.FromFile("images/file-folder24x24.png"),
				ImageAlign = ContentAlignment.MiddleLeft,

				// Project's title.
				Text = "     " + project.Name,
				Font = new Font(
					// Change "Montserrat" to the other availables customs fonts.
					FontFamilyLoader.getFont("Montserrat"),
					14,
					FontStyle.Bold
				),
				AutoSize = true,
				TextAlign = ContentAlignment.MiddleCenter,
				Parent = this
			};
			// Only administrators of the project get the hover effect and the project popup on its
			// title.
			if (owner == true)
			{
				new Hover(_projectTitle);
				new PopupProjectController(_projectTitle, project);
			}
			_center(_projectTitle);
		
			_projectDescription = new Label()
			{
				// The description of the project
				AutoSize = true,
				TextAlign = ContentAlignment.MiddleCenter,
				Parent=this
			};
			resizeDesc();
			_center(_projectDescription);
			// The description sits beside the title and is bottom-aligned with the title's
			// vertical band.
			_projectDescription.Location = new Point(_projectTitle.Width, Height - (Height - _projectTitle.Height) / 2 - _projectDescription.Height);

			_projectDate = new Label()
			{
				Text = _date,
				Parent = this
			};

			_projectButton = new ClassicButton()
			{
				Width = 80,
				Height = 35,
				Text = "Ouvrir",
				TextAlign = ContentAlignment.MiddleCenter,
				Parent = this
			};
			_projectButton.Click += eventSelect;
			_projectButton.Location = new Point(Width - _projectButton.Width - 10, (Height-_projectButton.Height)/2);
			_projectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;


			_projectUser = new Label()
			{
				Text = userCount.ToString() + "       ",
				AutoSize = true,
				TextAlign = ContentAlignment.MiddleCenter,
				Image = Image.FromFile("images/busts-in-silhouette24x24.png"),
				ImageAlign = ContentAlignment.MiddleRight,
				Parent = this,
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Padding = new Padding(0, 5, 0, 5)
			};
			_projectUser.Location = new Point(_projectButton.Location.X - _projectUser.Width - 5, (Height-_projectUser.Height)/2);

			// Non-owners get an empty label of zero width, so the date position below needs no
			// separate branch.
			_isOwner = owner ? new Label()
			{
				Text = "   ",
				Image = Image.FromFile("images/crown24x24.png"),
				ImageAlign = ContentAlignment.MiddleCenter,
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Parent = this,
				AutoSize = true,
				Padding = new Padding(0, 5, 0, 5)
			} : new Label() { 
				Width = 0, 
			};
			_isOwner.Location = new Point(_projectUser.Location.X - _isOwner.Width - 5, (Height-_isOwner.Height) / 2);

			_projectDate.Dispose();
			_projectDate = new Label()
			{
				Text = _date + "        ",
				AutoSize = true,
				TextAlign = ContentAlignment.MiddleRight,
				Image = Image.FromFile("images/paper24x24.png"),
				ImageAlign = ContentAlignment.MiddleRight,
				Parent = this,
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Padding = new Padding(0,5,0,5)
			};
			_projectDate.Location = new Point(_projectUser.Location.X - _isOwner.Width - _projectDate.Width - 10, (Height - _projectDate.Height) / 2);
			
			parent.Resize += eventResize;
		}


		/// <summary>
		/// On resize the description needs to be cut in a different way.
		/// </summary>
		private void resizeDesc()
		{
			// Allows about one character per 25 pixels of parent width. Example: a 500 pixel
			// parent keeps 20 characters followed by "...".
			if (_desc.Length > Parent.Width / 25)
			{
				_projectDescription.Text = _desc.Substring(0, Parent.Width / 25) + "...";
			}
			else
			{
				_projectDescription.Text = _desc;
			}
		}

		/// <summary>
		/// Helpful fonction to center the text in the listing item.
		/// </summary>
		/// <param name="lbl">The label to center.</param>
		private void _center(Label lbl)
		{
			// The same padding goes on every side, which centers the label vertically in the row.
			lbl.Padding = new Padding((Height - lbl.Height) / 2);
		}

		/// <summary>
		/// Disposer of the object
		/// </summary>
		public new virtual void Dispose()
		{
			// The handler is detached from the parent, because otherwise the parent keeps this
			// disposed row alive and keeps calling it.
			Parent.Resize -= eventResize;
			_projectButton.Click -= eventSelect;
			// Labels do not dispose their images, so the row frees the ones it loaded.
			foreach (Control control in Controls)
				(control as Label)?.Image?.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Event when the panel receive a resize of is parent
		/// </summary>
		/// <param name="sender">The resized parent.</param>
		/// <param name="e">The event data.</param>
		public void eventResize(object sender, EventArgs e)
		{
			Width = Parent.Width;
			resizeDesc();
		}
		
		/// <summary>
		/// Click event launch when a listing item is clicked
		/// </summary>
		/// <param name="sender">The clicked button.</param>
		/// <param name="e">The event data.</param>
		public void eventSelect(object sender, EventArgs e)
		{
			UMLight.Controller.ProjectController.Controller.setProject(_project, _owner);
		}
	}
}
