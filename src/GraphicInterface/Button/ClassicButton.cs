using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Button
{
	/// <summary>
	/// A label styled and colored as a clickable button.
	/// </summary>
	public class ClassicButton : Label
	{
		private static string _fontFamily = "Inter";
		private static int _fontSize = 12;

		/// <summary>
		/// State if the mouse is hovering.
		/// </summary> 
		bool _hover;
		/// <summary>
		/// State if the button was clicked.
		/// </summary> 
		bool _click;

		string _colorNormal;
		string _colorHover;
		string _colorClick;

		private IContainer components;


		/// <summary>
		/// Define a button with the default colors, font and cursor.
		/// </summary>
		public ClassicButton()
		{
			_hover = false;
			_click = false;
			ForeColor = ColorTranslator.FromHtml("#f2f2f6");
			// This runs before the default colors are set, so it is given a null color; the
			// BackColor set below is the one that counts.
			normalColor();
			Font = new Font(
				// Inter
				FontFamilyLoader.getFont(_fontFamily),
				_fontSize,
				FontStyle.Bold
			);

			// Default Colors.
			_colorNormal = "#4e7aef";
			_colorHover = "#3d65ce";
			_colorClick = "#304b97";

			BackColor = ColorTranslator.FromHtml(_colorNormal);
			
			Cursor = Cursors.Hand;

			MouseEnter += eventMouseEnter;
			MouseLeave += eventMouseLeave;
			MouseDown += eventMouseDown;
			MouseUp += eventMouseUp;
		}

		/// <summary>
		/// Set the button colors to red.
		/// </summary>
		public void setRed()
		{
			_colorNormal = "#ff2237";
			_colorHover = "#b71927";
			_colorClick = "#8b131e";

			BackColor = ColorTranslator.FromHtml(_colorNormal);
		}

		public void normalColor()
		{
			BackColor = ColorTranslator.FromHtml(_colorNormal);
		}

		public void hoverColor()
		{
			BackColor = ColorTranslator.FromHtml(_colorHover);
		}

		public void clickColor()
		{
			BackColor = ColorTranslator.FromHtml(_colorClick);
		}

		public void eventMouseEnter(object sender, EventArgs e)
		{
			_hover = true;
			// While the mouse button is held, the pressed color stays when the pointer enters or
			// leaves.
			if (!_click)
			{
				hoverColor();
			}
		}

		public void eventMouseLeave(object sender, EventArgs e)
		{
			_hover = false;
			if (!_click)
			{
				normalColor();
			}
		}

		public void eventMouseDown(object sender, EventArgs e)
		{
			_click = true;
			clickColor();
		}

		/// <summary>
		/// On release, the color depends on whether the pointer is still over the button: hover
		/// color if it is, normal color if not.
		/// </summary>
		public void eventMouseUp(object sender, EventArgs e)
		{
			_click = false;
			if (!_hover) {
				normalColor();
			}
			else
			{
				hoverColor();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
