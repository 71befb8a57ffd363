/*
 * The draggable scroll thumb. A press inside it records the screen position, and each move while
 * pressed passes the pixel distance since the last event to the track's barMoved. The ScrollBar
 * property must point to the owning track, which ScrollBarBack's constructor sets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.ScrollBar
{
    class ScrollBarFrontBar : Panel
    {
        private bool _hover;
        private bool _click;

        private ScrollBarBack _scrollBar;

        private int _mouseX;
        private int _mouseY;

        internal ScrollBarBack ScrollBar
        {
            get => _scrollBar;
            set => _scrollBar = value;
        }

        public ScrollBarFrontBar()
        {
            BackColor = ColorTranslator.FromHtml("#4e7aef");
            MouseEnter += eventMouseEnter;
            MouseLeave += eventMouseLeave;
            MouseDown += eventMouseDown;
            MouseUp += eventMouseUp;
            MouseMove += eventMouseMove;
        }

        #region Event

        public void eventMouseEnter(object sender, EventArgs e) {
            _hover = true;
        }

        public void eventMouseLeave(object sender, EventArgs e) {
            _hover = false;
        }

        /// <summary>
        /// A press counts only while the pointer is over the thumb, and only the coordinate for the
        /// track's axis is recorded.
        /// </summary>
        public void eventMouseDown(object sender, MouseEventArgs e) {
            if (_hover) {
                _click = true;

                switch (_scrollBar.Horientation)
                {
                    case "vertical": _mouseY = Control.MousePosition.Y; break;
                    case "horizontal": _mouseX = Control.MousePosition.X; break;
                }
            }
        }

        public void eventMouseUp(object sender, MouseEventArgs e) {
            _click = false;
        }

        public void eventMouseMove(object sender, MouseEventArgs e) {
            if (_hover && _click)
            {
                switch (_scrollBar.Horientation)
                {
                    case "vertical":
                        // Old minus new screen Y is positive when the mouse moves up; barMoved
                        // subtracts it, so the thumb follows the pointer.
                        _scrollBar.barMoved(_mouseY - Control.MousePosition.Y);

                        // Storing the new position makes each event pass only its own delta.
                        _mouseY = Control.MousePosition.Y;
                        break;
                    case "horizontal":
                        _scrollBar.barMoved(_mouseX - Control.MousePosition.X, true);

                        _mouseX = Control.MousePosition.X;
                        break;
                }
            }
        }

        #endregion
    }
}
