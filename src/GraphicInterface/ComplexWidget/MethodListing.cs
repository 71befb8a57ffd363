using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;

using UMLight.Controller;
using UMLight.CustomFontFamily;
using UMLight.Database;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Drawable.SettingsPanel;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel.UML;

namespace UMLight.GraphicInterface.ComplexWidget
{
	/** 
	 * <info> Kind of widget for method listings, heritated from Control </info> 
	 **/
	internal class MethodListing : Control
	{

		/** <info> The height of the listing, the tallest of its graphical components. </info> */
		private int _height;
		/** <info> The index of listings, in order to know the order of listing. </info> */
		private int _index;
		/** <info> The method of a listing. </info> */
		private Method _method;
		/** <info> The selector for scope of method in a listing. </info> */
		private SelectInput _scope;
		/** <info> The input of the method's name in a listing. </info> */
		private TextInput _name;
		/** <info> The button to remove a method. </info> */
		private ClassicButton _remove;

		/// <summary>
		/// The constructor of a <see cref="MethodListing" /> object.
		/// </summary>
		/// <param name="parent">The element where to add the listing, ussually a <see cref="Panel"/></param>
		/// <param name="coord">The coords where the listing shall be placed.</param>
		/// <param name="index">The actuel index of the method listing.</param>
		/// <param name="method">The method shown/edited in the listing.</param>
		/// <param name="visible">The visibility of the listing.</param>
		public MethodListing(Panel parent, int[] coord, int index, Method method, bool visible = true)
		{
			// The method is stored before anything reads the Method property, because the scope
			// and name inputs are filled from it below.
			_method = method;
			Visible = visible;

			Left = coord[0];
			Top = coord[1];

			Index = index;

			// Scope for selecting method's scope.
			_scope = new SelectInput()
			{
				Parent = parent,
				Visible = visible,
				Width = 90,
				Location = new Point(coord[0], coord[1])
			};
			_scope.Items.Add("Protégé");
			_scope.Items.Add("Privé");
			_scope.Items.Add("Public");
			// Setting Text to a value not among the three items leaves no entry selected; this
			// happens before the handler is attached, so the initial value is not saved back.
			_scope.Text = Method.Scope;
			_scope.SelectedValueChanged += _modifyScope;
			// The listing's height is the tallest of its three inputs, so the panel can step the
			// next listing by this amount.
			_height = Math.Max(_height, _scope.Height);

			// Input for method name.
			_name = new TextInput()
			{
				Text = Method.Name,
				Parent = parent,
				Visible = visible,
				Width = 170,
				Location = new Point(_scope.Location.X + _scope.Width + 10, coord[1]),
				BackColor = ColorTranslator.FromHtml("#f2f2f6"),
				Font = new Font(
					// Change "Montserrat" to the other availables customs fonts.
					FontFamilyLoader.getFont("Montserrat"),
					12,
					FontStyle.Bold
				)
			};
			// Each keystroke updates the model and redraws the element, but the database is
			// written only when the input loses focus.
			_name.TextChanged += _modifyName;
			_name.Leave += _save;
			_height = Math.Max(_height, _name.Height);

			// Remove button.
			_remove = new ClassicButton()
			{
				Parent = parent,
				Visible = visible,
				Text = "X",
				Padding = new Padding(1),
				Location = new Point(_name.Location.X + _name.Width + 10, coord[1]),
				AutoSize = true
			};
			_remove.setRed();
			_remove.Click += _removeMethod;
			_height = Math.Max(_height, _remove.Height);

			// The sibling inputs belong to the parent panel, not to this control, so moving or
			// hiding this control must be forwarded to them.
			LocationChanged += _locatioMoved;
			VisibleChanged += _visibleChanged;
		}

		/// <seealso cref="_height" />
		public int Height
		{
			get
			{
				return _height;
			}
			private set
			{
				_height = value;
			}
		}

		/// <seealso cref="_index" />
		public int Index
		{
			get
			{
				return _index;
			}
			private set
			{
				_index = value;
			}
		}

		/// <seealso cref="_method" />
		internal Method Method
		{
			get
			{
				return _method;
			}
			private set
			{
				_method = value;
			}
		}

		/// <summary>
		/// Clears the object of all attached events and eliminates graphical components
		/// </summary>
		public void clear()
		{
			LocationChanged -= _locatioMoved;
			VisibleChanged -= _visibleChanged;
			_remove.Click -= _removeMethod;
			_name.TextChanged -= _modifyName;
			_name.Leave -= _save;
			_scope.SelectedValueChanged -= _modifyScope;

			// On clear tous les éléments graphique du champ.
			_scope.Dispose();
			_name.Dispose();
			_remove.Dispose();

			// The method is detached here, so no handler may run after clear; all handlers were
			// removed first for that reason.
			Method = null;

			Dispose();
		}

		/// <summary>
		/// Destroys the graphical object and eliminates its visual representation
		/// </summary>
		public void remove()
		{
			// Index and height are read before clear disposes the listing, since the settings
			// panel needs them to close the gap left by this row.
			int index = Index;
			int height = Height;

			// The project's last change date is saved in the same SaveChanges call as the
			// deletion.
			MainContext.Context.Remove(_method);
			ProjectController.Project.LastChange = DateTime.Now;
			MainContext.Context.Update(ProjectController.Project);
			MainContext.Context.SaveChanges();

			// The row is cleared only after the deletion has been saved.
			clear();
			SettingsPanelClass.removeMethod(index, height);
		}

		/// <summary>
		/// Draws a representation of the object with specified characteristics.
		/// </summary>
		public void draw()
		{
			_scope.Location = new Point(Location.X, Location.Y);
			_name.Location = new Point(_scope.Location.X + _scope.Width + 10, Location.Y);
			_remove.Location = new Point(_name.Location.X + _name.Width + 10, Location.Y);
		}

		/// <summary>
		/// Hidden rows are not repositioned; they are placed again when draw is called.
		/// </summary>
		private void _locatioMoved(object sender, EventArgs e)
		{
			if (Visible == true)
			{
				draw();
			}
		}

		/// <summary>
		/// Manages the visibility of a graphical component
		/// </summary>
		public void _visibleChanged(object sender, EventArgs e)
		{
			if (Visible == true)
			{
				_scope.Visible = true;
				_name.Visible = true;
				_remove.Visible = true;
			}
			else
			{
				_scope.Visible = false;
				_name.Visible = false;
				_remove.Visible = false;
			}
		}

		private void _removeMethod(object sender, EventArgs e)
		{
			remove();
		}

		private void _modifyName(object sender, EventArgs e)
		{
			Method.Name = _name.Text;

			SettingsPanelClass.drawElement();
		}

		private void _modifyScope(object sender, EventArgs e)
		{
			// Unlike the name, a scope change is saved at once, since a selection has no
			// focus-loss step.
			Method.Scope = _scope.Text;

			SettingsPanelClass.drawElement();

			MainContext.Context.Update(_method);
			ProjectController.Project.LastChange = DateTime.Now;
			MainContext.Context.Update(ProjectController.Project);
			MainContext.Context.SaveChanges();
		}

		private void _save(object sender, EventArgs e)
		{
			MainContext.Context.Update(_method);
			ProjectController.Project.LastChange = DateTime.Now;
			MainContext.Context.Update(ProjectController.Project);
			MainContext.Context.SaveChanges();
		}
	}
}
