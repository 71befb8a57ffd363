using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.GraphicInterface.Button;

namespace UMLight.GraphicInterface.Menu
{
    class MenuBar : Panel
    {
        /// <summary>
        /// The dictionary is static, so every MenuBar instance shares one button set; it keeps
        /// insertion order while nothing is removed, which fixes the left-to-right layout.
        /// </summary>
        private static Dictionary<MenuButton, AbstractController> _menuButtons = new Dictionary<MenuButton, AbstractController>();

        /// <summary>
        /// Construction d'un menu bar
        /// </summary>
        public MenuBar()
        {
            this.BackColor = ColorTranslator.FromHtml("#bcc9d8");
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
        
        /// <summary>
        /// Getter qui retourne les boutons de la barre de menu
        /// </summary>
        internal static Dictionary<MenuButton, AbstractController> MenuButtons
        {
            get { return _menuButtons; }
            private set { _menuButtons = value; }
        }

        /// <summary>
        /// Rajoute un bouton a la barre du menu
        /// </summary>
        /// <param name="newButton">bouton qui represente la vue</param>
        /// <param name="newController">controleur du bouton</param>
        public static void addButton(MenuButton newButton, AbstractController newController)
        {
            // Dictionary.Add throws if the same button is registered twice.
            _menuButtons.Add(newButton, newController);
        }

        /// <summary>
        /// Permet de mettre a jour les positions des boutons de la barre de menu
        /// </summary>
        public static void refreshBtnPos()
        {
            // Buttons are laid out left to right with an 8 pixel gap; hidden buttons take no
            // space. Example: widths 40 and 60 give x = 14 and x = 62.
            int pos=6;
            foreach(KeyValuePair<MenuButton, AbstractController> i in _menuButtons)
            {
                if(i.Key.Visible)
                {
                    i.Key.Location = new Point(pos + 8, 0);
                    pos += (8 + i.Key.Width);
                }
            }
        }

        /// <summary>
        /// Permet de déséléctionner tous les boutons (utilise la méthode unselect de MenuButton sur chaque bouton)
        /// </summary>
        public static void unselectAll()
        {
            foreach (KeyValuePair<MenuButton, AbstractController> i in _menuButtons)
            {
                i.Key.unselect();
            }
        }

        /// <summary>
        /// Permet d'activer tous les boutons
        /// </summary>
        /// <param name="select">string du bouton parmis la liste des boutons du menu</param>
        public static void enableAll(string select = null)
        {
            foreach (KeyValuePair<MenuButton, AbstractController> i in MenuButtons)
            {
                i.Key.enable();
                // Every button is enabled first, and only the one whose Name matches is also
                // selected; a null name selects none.
                if (i.Key.Name == select)
                    i.Key.select();
            }
        }

        /// <summary>
        /// Permet de désactiver tous les boutons
        /// </summary>
        /// <param name="except">string du bouton parmis la liste des boutons du menu</param>
        public static void disableAll(string except = null)
        {
            foreach (KeyValuePair<MenuButton, AbstractController> i in MenuButtons)
            {
                i.Key.disable();
                // The matching button is disabled and then re-enabled, so it is the only one left
                // usable.
                if (i.Key.Name == except)
                    i.Key.enable();
            }
        }

        /// <summary>
        /// Permet de rendre tous les boutons visibles, sauf le bouton de chargement de projet, puis de mettre a jour leurs positions
        /// </summary>
        public static void setDefaultButton()
        {
            foreach (KeyValuePair<MenuButton, AbstractController> i in MenuButtons)
            {
                i.Key.Visible = true;
                if (i.Key.Name == "menuButtonProjectLoad")
                {
                    i.Key.Visible = false;
                }
            }
            // Positions are recomputed after the visibility change so the hidden load button
            // leaves no gap.
            refreshBtnPos();
        }
        /// <summary>
        /// Retourne le bouton actuellement selectionné
        /// </summary>
        /// <returns>selectedButton</returns>
        public static MenuButton getSelected()
        {
            // Returns the first selected button in insertion order, or null when none is selected.
            foreach (KeyValuePair<MenuButton, AbstractController> i in _menuButtons)
            {
                if (i.Key.isSelected())
                {
                    return i.Key;
                }
            }
            return null;
        }
    }
}
