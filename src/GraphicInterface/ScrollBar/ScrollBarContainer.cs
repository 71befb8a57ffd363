/*
 * Clips a larger ScrollBarContent panel and scrolls it by setting the content's Location to zero
 * or negative offsets, with optional vertical and horizontal tracks. Call setContent before
 * setVertical or setHorizontal, because those hook the content's Resize and size the track only if
 * content is already there. After setup, resizing either panel runs update, the wheel runs move,
 * and move keeps each thumb in step. Window must be set before the mouse enters or leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Menu;

namespace UMLight.GraphicInterface.ScrollBar
{
    class ScrollBarContainer : Panel
    {
        private ScrollBarContent _content;

        private mainWindow _window;

        private ScrollBarBack _vertical;

        private ScrollBarBack _horizontal;

        private bool _infinite;

        public ScrollBarContainer() {
            MouseEnter += eventMouseEnter;
            MouseLeave += eventMouseLeave;
            MouseWheel += eventScroll;
            Resize += eventResize;
            _infinite = false;
        }

        internal ScrollBarContent Content
        {
            get => _content;
            set => _content = value;
        }

        public mainWindow Window
        {
            get => _window;
            set => _window = value;
        }

        internal ScrollBarBack Vertical
        {
            get => _vertical;
            private set => _vertical = value;
        }

        internal ScrollBarBack Horizontal
        {
            get => _horizontal;
            private set => _horizontal = value;
        }

        /// <summary>
        /// A second accessor for the same _content field as Content.
        /// </summary>
        internal ScrollBarContent Content1 { get => _content; set => _content = value; }

        public bool Infinite
        {
            get => _infinite;
            private set => _infinite = value;
        }



        public void setContent(ScrollBarContent content)
        {
            content.Parent = this;
            Content = content;
        }

        /// <summary>
        /// Each call builds a new track and replaces any earlier one; its position comes from this
        /// container's Location, so it lines up in the container's parent coordinates.
        /// </summary>
        public void setVertical() {
            _vertical = new ScrollBarBack();
            _vertical.setVertical();
            _vertical.Container = this;
            _vertical.Location = new Point(Location.X + Width, Location.Y);
            if (typeof(ScrollBarContent).IsInstanceOfType(_content))
            {
                _content.setContainer(this);
                _vertical.updateSize(Height, _content.Height);
            }
        }
        
        public void setHorizontal() {
            _horizontal = new ScrollBarBack();
            _horizontal.setHorizontal();
            _horizontal.Container = this;
            _horizontal.Location = new Point(Location.X, Location.Y + Height);
            if (typeof(ScrollBarContent).IsInstanceOfType(_content))
            {
                _content.setContainer(this);
                _horizontal.updateSize(Width, _content.Width);
            }
        }

        /// <summary>
        /// Requires Content to be set. Along each axis that has a track, the content is placed at
        /// (0, 0) and made 10 pixels longer than the container, so that track shows a thumb.
        /// </summary>
        public void setInfinite() {
            _infinite = true;
            initInfiniteSize();
        }

        public void initInfiniteSize() {
            if (typeof(ScrollBarBack).IsInstanceOfType(_horizontal))
            {
                Content.Location = new Point(0, 0);
                Content.Width = Width + 10;
                _horizontal.updateSize(Width, Content.Width);
            }

            if (typeof(ScrollBarBack).IsInstanceOfType(_vertical))
            {
                Content.Location = new Point(0, 0);
                Content.Height = Height + 10;
                _vertical.updateSize(Height, Content.Height);
            }
        }

        /// <summary>
        /// Resizes each existing track from the current sizes; runs on every container or content
        /// resize and needs Content whenever a track exists.
        /// </summary>
        public void update() {
            if (typeof(ScrollBarBack).IsInstanceOfType(_horizontal))
            {
                _horizontal.updateSize(Width, _content.Width);
            }
            if (typeof(ScrollBarBack).IsInstanceOfType(_vertical))
            {
                _vertical.updateSize(Height, _content.Height);
            }
        }

        /// <summary>
        /// move is added to the content offset, so a positive value shows earlier content. Holding
        /// exactly Shift, with no other modifier, or passing horizontal switches to the X axis.
        /// Scrolling happens only when the content is longer than the container on that axis and a
        /// track exists for it. Throws if Content is not set.
        /// </summary>
        public void move(int move, bool horizontal = false) {
            if (typeof(ScrollBarContent).IsInstanceOfType(_content))
            {
                if (ModifierKeys == Keys.Shift | horizontal)
                {
                    if (Width < _content.Width && typeof(ScrollBarBack).IsInstanceOfType(_horizontal))
                    {
                        int newX = _content.Location.X + move;
                        // Clamps X to [Width - content width, 0]. For example, with Width 200,
                        // content 800, X -580 and move -40, the new X of -620 is pulled back to
                        // -600.
                        if (newX > 0) newX = 0;
                        else if ((newX * -1) + Width > _content.Width) newX = (_content.Width * -1) + Width;

                        _content.Location = new Point(newX, _content.Location.Y);

                        // The thumb moves by move scaled by container/content size, so a move of
                        // -40 with 200/800 becomes -10 on the track.
                        _horizontal.updatePosition((int)(move * decimal.ToDouble(decimal.Divide(Width, Content.Width))));
                    }
                } else if ((Height < _content.Height && typeof(ScrollBarBack).IsInstanceOfType(_vertical)))
                {
                    int newY = _content.Location.Y + move;
                    if (newY > 0) newY = 0;
                    else if ((newY * -1) + Height > _content.Height) newY = (_content.Height * -1) + Height;

                    _content.Location = new Point(_content.Location.X, newY);

                    _vertical.updatePosition((int)(move * decimal.ToDouble(decimal.Divide(Height, Content.Height))));
                }
            } else
            {
                throw new System.Exception("Content must be instanced");
            }
        }
        

        #region Event
        /// <summary>
        /// A forward wheel turn gives a positive Delta, which scrolls toward the start.
        /// </summary>
        public void eventScroll(object sender, MouseEventArgs e) {
            move(e.Delta);
        }

        /// <summary>
        /// While a Popup is the window's active control, taking focus here lets wheel events reach
        /// this container; leaving hands focus back to the window.
        /// </summary>
        public void eventMouseEnter(object sender, EventArgs e) {
            if (typeof(Popup).IsInstanceOfType(_window.ActiveControl))
            {
                Focus();
            }
        }

        public void eventMouseLeave(object sender, EventArgs e) {
            if (typeof(Popup).IsInstanceOfType(_window.ActiveControl))
            {
                _window.Focus();
            }
        }

        public void eventResize(object sender, EventArgs e) {
            update();
        }
        #endregion
    }
}
