/*
 * Shows one side of a relationship as a row: a 200-pixel label with the side's class name and a
 * selector offering four multiplicities. Both controls are placed directly on the given parent
 * panel, not inside this control, so disposing this control alone leaves them on screen. clear
 * detaches the handler and disposes them. Picking a value writes it to the side, asks the
 * relationship settings panel to update, and saves the side and the project with a new last-change
 * time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using UMLight.CustomFontFamily;
using UMLight.Database;
using UMLight.GraphicInterface.Drawable.SettingsPanel;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel.UML;
using UMLight.Controller;

namespace UMLight.GraphicInterface.ComplexWidget
{
	/** 
	 * <info> Kind of widget for multiplicity listings, heritated from Control </info> 
	 **/
	internal class MultiplicityListing : Control
	{
		private Side _side;

		private Label _class;
		private SelectInput _choice;

		public MultiplicityListing(Panel parent, int[] coord, Side side)
		{
			_side = side;
			Height = 0;

			Left = coord[0];
			Top = coord[1];

			_class = new Label()
			{
				Text = _side.Class.Name,
				Parent = parent,
				Location = new Point(coord[0], coord[1]),
				BackColor = ColorTranslator.FromHtml("#f2f2f6"),
				Font = new Font(
					// Change "Montserrat" to the other availables customs fonts.
					FontFamilyLoader.getFont("Montserrat"),
					12,
					FontStyle.Bold
				),
				AutoSize = false,
				Width = 200
			};
			// Height keeps the taller of the two children; for example, a 25-pixel label and a
			// 21-pixel selector give 25.
			Height = Math.Max(Height, _class.Height);

			_choice = new SelectInput()
			{
				Parent = parent,
				Width = 90,
				Location = new Point(_class.Location.X + _class.Width + 10, coord[1])
			};
			_choice.Items.Add("0..*");
			_choice.Items.Add("1..*");
			_choice.Items.Add("0..1");
			_choice.Items.Add("1..1");
			// The handler is attached only after the stored value is shown, so filling the
			// selector does not trigger a save.
			_choice.Text = _side.Multiplicity;
			_choice.SelectedValueChanged += _modifyChoice;
			Height = Math.Max(Height, _choice.Height);
		}

		/// <seealso cref="_side"/>
		internal Side Side
		{
			get
			{
				return _side;
			}
			private set
			{
				_side = value;
			}
		}

		/// <summary>
		/// Clears the object of all attached events and eliminates graphical components
		/// </summary>
		public void clear()
		{
			_choice.SelectedValueChanged -= _modifyChoice;

			_class.Dispose();
			_choice.Dispose();

			_side = null;

			Dispose();
		}


		private void _modifyChoice(object sender, EventArgs e)
		{
			_side.Multiplicity = _choice.Text;

			SettingsPanelRelationship.updateMultiplicities();

			MainContext.Context.Update(_side);
			ProjectController.Project.LastChange = DateTime.Now;
			MainContext.Context.Update(ProjectController.Project);
			MainContext.Context.SaveChanges();
		}
	}
}
