using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Menu;

namespace UMLight.GraphicInterface.Button
{
    /// <summary>
    /// A button of the menu bar. A click on an enabled button selects it and places the controller
    /// that MenuBar.MenuButtons holds for it.
    /// </summary>
    class MenuButton : Label
    {
        private bool _selected;

        public MenuButton()
        {
            _selected = false;
            Click += eventClick;
        }

        /// <summary>
        /// A selected button takes the colour of the menus, as a tab over its screen.
        /// </summary>
        public void select()
        {
            _selected = true;
            BackColor = ColorTranslator.FromHtml("#f2f2f6");
        }

        public void unselect()
        {
            _selected = false;
            BackColor = ColorTranslator.FromHtml("#bcc9d8");
        }

        public bool isSelected()
        {
            return _selected;
        }

        public void enable()
        {
            Enabled = true;
        }

        public void disable()
        {
            Enabled = false;
        }

        public void eventClick(object sender, EventArgs e)
        {
            if (Enabled)
            {
                MenuBar.unselectAll();
                select();
                MenuBar.MenuButtons[this].place();
            }
        }
    }
}
