/*
 * A scrolled panel that refreshes its container's tracks whenever its own size changes, once
 * setContainer has linked it.
 */
using System;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.ScrollBar
{
    class ScrollBarContent : Panel
    {
        private ScrollBarContainer _container;

        internal ScrollBarContainer Container
        {
            get => _container;
            private set => _container = value;
        }

        /// <summary>
        /// Each call adds another Resize handler, so calls from both setVertical and setHorizontal
        /// make update run twice per resize.
        /// </summary>
        public void setContainer(ScrollBarContainer container) {
            _container = container;
            Resize += eventResize;
        }

        public void eventResize(object sender, EventArgs e) {
            _container.update();
        }
    }
}
