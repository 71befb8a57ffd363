using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Menu
{
    /// <summary>
    /// Borderless form dragged by its own header: mouse down stores the cursor offset from the
    /// window, and mouse move keeps that offset.
    /// </summary>
    class Popup : Form
    {
        bool _movable;
        int _moveX;
        int _moveY;

        Panel _header;
        Label _title;
        Label _close;

        /// <summary>
        /// Construction de popup
        /// </summary>
        /// <param name="title">le titre du popup</param>
        /// <param name="img">chemin vers l'image</param>
        /// <param name="height">hauteur</param>
        /// <param name="width">largeur</param>
        public Popup(string title, string img, int height, int width)
        {
            // Size is set before the header and close label are built, because both read Width.
            Height = height;
            Width = width;

            this.BackColor = ColorTranslator.FromHtml("#BCC9D8");

            _movable = false;

            FormBorderStyle = FormBorderStyle.None;
            Text = $"UMLight {title}";
            // The icon and title image are loaded from relative paths; a missing file throws here.
            Icon = new Icon("images/icon.ico");
            ShowInTaskbar = false;
            Visible= true;
            Focus();

            _header = new Panel
            {
                Parent = this,
                Width = Width,
                Height = 30,
                BackColor = ColorTranslator.FromHtml("#2D364F"),
                Location = new Point(0, 0)
            };

            _title = new Label
            {
                Parent = _header,
                Image = Image.FromFile(img),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                AutoSize = true,
                Text = $"     {title}",
                ForeColor = ColorTranslator.FromHtml("#f2f2f6"),
                Font = new Font(FontFamilyLoader.getFont("Montserrat"), 10, FontStyle.Bold),
                Location = new Point(3, 4)
            };
            _header.MouseDown += eventMouseDown;
            _header.MouseUp += eventMouseUp;
            _header.MouseMove += eventMouseMove;

            // The title label covers part of the header and would swallow its mouse events, so it
            // gets the same drag handlers.
            _title.MouseDown += eventMouseDown;
            _title.MouseUp += eventMouseUp;
            _title.MouseMove += eventMouseMove;

            _close = new Label
            {
                Parent = _header,
                Text = "X",
                AutoSize = true,
                Font = new Font(FontFamilyLoader.getFont("Montserrat"), 10, FontStyle.Bold),
                ForeColor = ColorTranslator.FromHtml("#838EAE"),
                Cursor = Cursors.Hand
            };
            // The close label is placed after creation because AutoSize only gives its real width
            // once the text and font are set.
            _close.Location = new Point(Width - _close.Width - 4, 4);
            _close.Click += eventClose;

        }

        /// <summary>
        /// Destructeur du popup
        /// </summary>
        public new void Dispose()
        {
            _header.MouseDown -= eventMouseDown;
            _header.MouseUp -= eventMouseUp;
            _header.MouseMove -= eventMouseMove;

            _title.MouseDown -= eventMouseDown;
            _title.MouseUp -= eventMouseUp;
            _title.MouseMove -= eventMouseMove;

            _close.Click -= eventClose;
            base.Dispose();
        }

        /// <summary>
        /// Closing the popup disposes it; the title image loaded from its file is freed then.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _title.Image.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Méthode liée à l'evenement de la clique
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventClose(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Méthode liée à l'evenement de la pression du bouton de la souris
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseDown(object sender, EventArgs e)
        {
            _movable = true;
            // Offset between the screen cursor and the window corner; adding it back in mouse move
            // keeps the grab point under the cursor.
            _moveX = Cursor.Position.X - Location.X;
            _moveY = Cursor.Position.Y - Location.Y;
        }

        /// <summary>
        /// Méthode liée à l'evenement du relachement du bouton de la souris
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseUp(object sender, EventArgs e)
        {
            _movable = false;
        }

        /// <summary>
        /// Méthode liée à l'evenement du mouvement de la souris avec le bouton enfoncé pour bouger le Popup sur différentes positions
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseMove(object sender, MouseEventArgs e)
        {
            if (_movable)
            {
                Location = new Point(Cursor.Position.X - _moveX , Cursor.Position.Y - _moveY);
            }
        }
    }
}
