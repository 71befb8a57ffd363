/*
 * Keeps a shared registry of every menu controller, so showing one screen hides all the others. It
 * also routes the single shared back button to whichever subscribed controller has a visible menu.
 * Each constructor call adds the instance to the static registry, and place hides every registered
 * menu before displaying its own. The back event calls back on each visible subscriber. The
 * selected menu and the previously selected one are tracked on AbstractMenu, and a popup menu
 * records the menu it covers.
 */
using System;
using System.Collections.Generic;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Menu;

namespace UMLight.Controller
{
    internal abstract class AbstractController
    {
        /// <summary>
        /// Controllers whose back runs when the back button is clicked. The list is filled only
        /// through addSubscriber, so controllers that never subscribe ignore the button.
        /// </summary>
        private static List<AbstractController> _backSubscriber = new();
        private static List<AbstractController> _controllers = new();

        AbstractMenu? _menu;
        MenuButton? _button;
        static ClassicButton? _backButton;

        internal AbstractMenu? Menu { get => _menu; set => _menu = value; }
        internal MenuButton? Button { get => _button; set => _button = value; }
        public static ClassicButton? BackButton { get => _backButton; set => _backButton = value; }

        public AbstractController(AbstractMenu? menu, MenuButton? button)
        {
            this._menu = menu;
            this._button = button;
            _controllers.Add(this);
        }

        public virtual void place()
        {
            hideAll();
            // For a popup menu, the menu selected so far is saved as the last selected before it
            // is replaced, so the menu under the popup is remembered.
            if (this._menu is PopupMenu)
                AbstractMenu.MenuLastSelected = AbstractMenu.MenuSelect;
            AbstractMenu.MenuSelect = this._menu;
            this._menu.display();
        }

        public virtual void unplace()
        {
            this._menu.hide();
            // Unplacing any controller hides the shared back button. Controllers that need the
            // button turn it on again after base.place.
            BackButton.Visible = false;
        }

        public virtual void back()
        {
            return;
        }

        public static void hideAll()
        {
            foreach (AbstractController cont in _controllers)
                cont.unplace();
        }

        /// <summary>
        /// Returns the first registered controller, in construction order, whose menu is visible,
        /// or null when none is.
        /// </summary>
        public static AbstractController? getActuallController()
        {
            foreach (AbstractController cont in _controllers)
            {
                if (cont.Menu.Visible)
                {
                    return cont;
                }
            }
            return null;
        }

        public static void setBackButton(ClassicButton button)
        {
            _backButton = button;
            // Each call adds another handler, so setting the back button twice makes one click run
            // eventBack twice.
            _backButton.Click += new EventHandler(eventBack);
        }
        
        public static void addSubscriber(AbstractController controller)
        {
            _backSubscriber.Add(controller);
        }

        public static void eventBack(Object? sender, EventArgs e)
        {
            foreach (AbstractController item in _backSubscriber)
            {
                if (item.Menu.Visible)
                {
                    item.back();
                }
            }
        }


    }
}
