/*
 * Holds the toolbar state shared by all tools: the list of tools, the selected one, and the
 * callbacks run when the selection changes. Tool calls the static select and unselectAll, so every
 * ToolBar instance shares this state.
 */
using System;
using UMLight.GraphicInterface;
using System.Windows.Forms;
using System.Drawing;
using UMLight.Database;
using UMLight.Controller;
using System.Collections.Generic;

namespace UMLight.GraphicInterface.Drawable.ToolClasses
{
    class ToolBar : Panel
    {

        private static List<Tool> _buttons = new List<Tool>();
        private static Tool _selected = null;
        private static List<Action> _subSelectChanged = new List<Action>();

        internal static List<Tool> Buttons { get => _buttons; private set => _buttons = value; }
        internal static Tool Selected { get => _selected; private set => _selected = value; }
        public static List<Action> SubSelectChanged { get => _subSelectChanged; private set => _subSelectChanged = value; }

        public ToolBar()
        {
            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            BackColor = ColorTranslator.FromHtml("#f2f2f6");
        }

        public static void select(Tool newSelection)
        {
            _selected = newSelection;
            // Callbacks run only for a non-null selection, in the order they were added.
            if (Selected != null)
            {
                foreach (Action a in SubSelectChanged)
                {
                    a();
                }
            }
        }

        /// <summary>
        /// Resets each tool's look and flag, but Selected keeps its value until the next select.
        /// </summary>
        public static void unselectAll()
        {
            foreach (Tool b in Buttons)
            {
                b.unselect();
            }
        }


    }
}
