/*
 * Draws a 5-pixel scroll track beside a ScrollBarContainer and owns the draggable thumb as a
 * child. The container calls updateSize when sizes change, which places the track and sizes the
 * thumb in proportion to how much of the content is visible. It calls updatePosition when the
 * wheel scrolls. A drag flows the other way: barMoved moves the thumb, then shifts the content by
 * that distance scaled up by the content-to-container ratio. Container must be set before any of
 * these run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.ScrollBar
{
    class ScrollBarBack : Panel
    {
        ScrollBarFrontBar _bar;
        ScrollBarContainer _container;
        /// <summary>
        /// Holds "vertical" or "horizontal"; any other value makes every switch below do nothing.
        /// </summary>
        string _horientation;

        public ScrollBarBack()
        {
            BackColor = ColorTranslator.FromHtml("#bcc9d8");
            _horientation = "vertical";
            _bar = new ScrollBarFrontBar();
            _bar.ScrollBar = this;
            // Parenting makes the thumb's Location relative to the track, so (0, 0) is the track's
            // start.
            _bar.Parent = this;
            _bar.Visible = false;
            _bar.Location = new Point(0, 0);
            Visible = false;
        }

        internal ScrollBarFrontBar Bar
        {
            get => _bar;
            set => _bar = value;
        }

        internal ScrollBarContainer Container
        {
            get => _container;
            set => _container = value;
        }

        public string Horientation
        {
            get => _horientation;
            private set => _horientation = value;
        }



        public void setVertical()
        {
            _horientation = "vertical";
        }

        public void setHorizontal()
        {
            _horientation = "horizontal";
        }


        /// <summary>
        /// containerSize is the visible length and contentSize the full length along this track's
        /// axis; the thumb shows only when the content is longer. Throws if Container is not set.
        /// </summary>
        public void updateSize(int containerSize, int contentSize) {
            if (typeof(ScrollBarContainer).IsInstanceOfType(_container))
            {
                if (containerSize < contentSize)
                {
                    // This is the visible fraction of the content. For example, 200 / 800 = 0.25,
                    // so a 200-pixel track gets a 50-pixel thumb.
                    double division = decimal.ToDouble(decimal.Divide(containerSize, contentSize));
                    

                    _bar.Visible = true;
                    Visible = true;

                    switch ( _horientation )
                    {
                        case "vertical":
                            // Computed from the container's Location and Width, so the track sits
                            // just past the container's right edge when both share a parent.
                            Location = new Point(_container.Location.X + _container.Width, _container.Location.Y);
                            Width = 5;
                            _bar.Width = Width;

                            Height = _container.Height;
                            _bar.Height = (int)(Height * division);

                            // If the resized thumb would run past the track's end, the thumb is
                            // repositioned and barMoved realigns the content with it.
                            if (Height < _bar.Height + _bar.Location.Y) {
                                _bar.Location = new Point(_bar.Location.X, _bar.Height + _bar.Location.Y - Height);

                                barMoved(_bar.Height + _bar.Location.Y - Height, false);
                            }

                            break;
                        case "horizontal":
                            
                            Location = new Point(_container.Location.X, _container.Location.Y + _container.Height);
                            Height = 5;
                            _bar.Height = Height;

                            Width = _container.Width;
                            _bar.Width = (int)(Width * division);

                            if (Width < _bar.Width + _bar.Location.X)
                            {
                                _bar.Location = new Point(_bar.Width + _bar.Location.X - Width, _bar.Location.Y);

                                barMoved(_bar.Width + _bar.Location.X - Width, true);
                            }

                            break;
                    }
                    
                } else
                {
                    // The content fits, so only the thumb is hidden; the track keeps its current
                    // visibility and is still realigned with the container.
                    _bar.Visible = false;

                    switch (_horientation)
                    {
                        case "vertical":
                            Location = new Point(_container.Location.X + _container.Width, _container.Location.Y);
                            Width = 5;
                            Height = _container.Height;
                            break;
                        case "horizontal":
                            Location = new Point(_container.Location.X, _container.Location.Y + _container.Height);
                            Height = 5;
                            Width = _container.Width;

                            break;
                    }
                    
                }
            } else
            {
                throw new System.Exception("Container must be instanced");
            }
        }


        /// <summary>
        /// Moves the thumb by -move along the axis and clamps it to [0, track length - thumb
        /// length]; nothing happens while the thumb is hidden unless force is true. For example,
        /// with track 200, thumb 50, Y 140 and move -20, newY is 160, which exceeds 150, so the
        /// thumb stops at 150.
        /// </summary>
        public void updatePosition(int move, bool force = false) {
            if (typeof(ScrollBarContainer).IsInstanceOfType(_container))
            {
                if (_bar.Visible | force)
                {
                    switch (_horientation)
                    {
                        case "vertical":
                            // Subtracting makes a positive move pull the thumb toward the start,
                            // matching content that moves toward offset 0.
                            int newY = _bar.Location.Y - move;

                            if (newY < 0) newY = 0;
                            else if ((newY * -1) + Height < _bar.Height) newY = (_bar.Height * -1) + Height;

                            _bar.Location = new Point(_bar.Location.X, newY);
                            break;
                        case "horizontal":

                            int newX = _bar.Location.X - move;

                            if (newX < 0) newX = 0;
                            else if ((newX * -1) + Width < _bar.Width) newX = (_bar.Width * -1) + Width;

                            _bar.Location = new Point(newX, _bar.Location.Y);

                            break;
                    }
                }
            }else
            {
                throw new System.Exception("Container must be instanced");
            }
        }

        /// <summary>
        /// Applies a thumb drag: it moves the thumb, then sets the content offset to -(thumb
        /// position × content size / container size). For example, thumb Y 30 with content 800 and
        /// container 200 gives content Y -120. Needs Container.Window and does nothing while that
        /// window is minimized.
        /// </summary>
        public void barMoved(int move, bool horizontal = false) {
            if (Container.Window.WindowState != FormWindowState.Minimized)
            {
                updatePosition(move);
                if (horizontal)
                {
                    _container.Content.Location = new Point((int)(_bar.Location.X * decimal.ToDouble(decimal.Divide(_container.Content.Width, _container.Width))) * -1, _container.Content.Location.Y);
                }
                else
                {
                    _container.Content.Location = new Point(_container.Content.Location.X, (int)(_bar.Location.Y * decimal.ToDouble(decimal.Divide(_container.Content.Height, _container.Height))) * -1);
                }
            }
        }
    }
}
