/*
 * Base panel for menus that fill their parent's area: it sits 36 pixels below the parent's top
 * edge and stretches with the parent on all four sides. display and hide show or hide it. Two
 * static slots track the selected menu and the previously selected one across all subclasses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.Menu
{
    abstract class AbstractMenu : Panel
    {
        #region static attribut
        /// <summary>
        /// Every AbstractMenu subclass shares these two slots, and nothing in this class assigns
        /// them, so callers must keep them current.
        /// </summary>
        private static AbstractMenu _menuSelect;
        private static AbstractMenu _menuLastSelected;
        #endregion

        #region constructor
        public AbstractMenu() {
            Location = new Point(0, 36);
            Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            BackColor = ColorTranslator.FromHtml("#f2f2f6");
        }
        #endregion

        #region static Property
        internal static AbstractMenu MenuSelect
        {
            get => _menuSelect;
            set => _menuSelect = value;
        }

        internal static AbstractMenu MenuLastSelected
        {
            get => _menuLastSelected;
            set => _menuLastSelected = value;
        }
        #endregion

        #region gestion visible
        public void display() {
            Location = new Point(0, 36);
            Visible = true;
        }

        public void hide() {
            Console.WriteLine(this);
            Visible = false;
        }
        #endregion

    }
}
