/*
 * Ties a clickable control to one popup window that is created on demand. The first click builds a
 * Popup with the stored title, image and size, and a subclass fills it through build. Later clicks
 * focus that popup, and closing it clears the reference, so the next click builds a fresh one.
 * Dispose detaches the click handler, so the control stops opening popups.
 */
using System;
using System.Windows.Forms;
using UMLight.GraphicInterface.Menu;

namespace UMLight.Controller.PopupController
{
    internal class AbstractPopupController
    {
        Control _button;
        Popup? _popup;
        string _title;
        string _img;
        int _height;
        int _width;

        internal Popup? Popup { get => _popup; set => _popup = value; }

        public AbstractPopupController(Control button, string title, string img, int height, int width)
        {
            this._button = button;
            this._button.Click += new EventHandler(eventOpen);
            this._title = title;
            this._img = img;
            this._height = height;
            this._width = width;
        }

        public virtual void Dispose()
        {
            // Removing a newly made delegate works because delegates to the same method on the
            // same instance compare equal.
            this._button.Click -= new EventHandler(eventOpen);
        }

        public virtual void eventOpen(Object? sender, EventArgs e)
        {
            if (_popup == null)
            {
                this._popup = new Popup(this._title, this._img, this._height, this._width);
                this._popup.FormClosed += eventClose;
                // Only a new popup gets its controls; a second click just focuses the open one.
                build();
            }
            else {
                _popup.Focus();
            }
        }

        /// <summary>
        /// Builds the controls of a popup that has just opened.
        /// </summary>
        protected virtual void build()
        {
        }

        public void eventClose(Object? sender, EventArgs e)
        {
            this._popup = null;
        }
    }
}
