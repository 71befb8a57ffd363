using System.Drawing;
using UMLight.Controller;

namespace UMLight.GraphicInterface.Menu
{
    /// <summary>
    /// Overlay panel the size of the menu that shows a dimmed copy of the last menu behind a
    /// centred popup.
    /// </summary>
    class PopupMenu : AbstractMenu
    {
        private Popup _popup;
        private Graphics _graphic;
        private Bitmap _backgroundImage;
        private SolidBrush _brush;

        /// <summary>
        /// Construction d'un popup menu
        /// </summary>
        /// <param name="window">fenêtre principale à laquelle le popup menu est rattaché</param>
        public PopupMenu(mainWindow window)
        {
            _popup = null;
            
            this.Height = AuthenticationController.Controller.Menu.Height;
            this.Width = AuthenticationController.Controller.Menu.Width;


            // The Graphics is created once from the handle at this size; drawing is not kept and
            // is lost on the next repaint.
            _graphic = this.CreateGraphics();
            _brush = new SolidBrush(Color.FromArgb(128, 242, 242, 246));

            this.Parent = window;

            this.Visible = false;
            this.Resize += eventResize;

        }

        /// <summary>
        /// Permet de flouter l'arriere plan du popup
        /// </summary>
        public void backgroundBlur()
        {
            // Snapshot of the last selected menu, drawn stretched to this panel and then covered
            // with a half transparent light fill to dim it. The previous snapshot is released.
            _backgroundImage?.Dispose();
            _backgroundImage = new Bitmap(AbstractMenu.MenuLastSelected.Width, AbstractMenu.MenuLastSelected.Height);
            AbstractMenu.MenuLastSelected.DrawToBitmap(_backgroundImage, new Rectangle(0, 0, _backgroundImage.Width, _backgroundImage.Height));
            _graphic.DrawImage(_backgroundImage, 0, 0, this.Width, this.Height);
            _graphic.FillRectangle(_brush, 0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// Permet de recentrer le popup si existant
        /// </summary>
        public void center()
        {
            if (havePopup())
            {
                // Integer centring: a 400 wide popup in a 1000 wide panel goes to x = 300.
                _popup.Location = new Point((this.Width - _popup.Width) / 2, (this.Height - _popup.Height) / 2);
            }
        }

        /// <summary>
        /// Permet d'initialiser le popup
        /// </summary>
        /// <param name="newPopup">instance du popup instanciée</param>
        public void setPopup(Popup newPopup)
        {
            _popup = newPopup;
            _popup.Parent = this;
            center();
        }

        /// <summary>
        /// Permet de vérifier que le popup est bien instancié
        /// </summary>
        public bool havePopup()
        {
            // IsInstanceOfType already returns false for null, so the null test adds nothing to
            // the result.
            return typeof(Popup).IsInstanceOfType(_popup) && _popup != null;
        }

        /// <summary>
        /// Méthode liée à l'evenement du redimensionnement de la taille de la fenêtre
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventResize(object sender, System.EventArgs e)
        {
            center();
        }
    }
}
