using System;
using System.Drawing;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.Effect
{
    /// <summary>
    /// Changes a label's text colour on hover and press; the pressed colour stays while the button
    /// is held even if the cursor leaves.
    /// </summary>
    class Hover
    {
        Label _target;
        bool _hover;
        bool _click;
        string _colorNormal;
        string _colorHover;
        string _colorClick;

        /// <summary>
        /// Getter et setter pour la couleur normale
        /// </summary>
        public string ColorNormal
        {
            get { return _colorNormal; }
            set { _colorNormal = value; }
        }

        /// <summary>
        /// Getter et setter pour la couleur hover
        /// </summary>
        public string ColorHover
        {
            get { return _colorHover; }
            set { _colorHover = value; }
        }

        /// <summary>
        /// Getter et setter pour la couleur click
        /// </summary>
        public string ColorClick
        {
            get { return _colorClick; }
            set { _colorClick = value; }
        }

        /// <summary>
        /// Construction de l'effect hover
        /// </summary>
        /// <param name="target">Composante à laquelle appliquer un effet de couleur d'hover lors du passage de la souris</param>
        public Hover(Label target)
        {
            _target = target;
            _target.Cursor = Cursors.Hand;

            _click = false;
            _hover = false;

            _colorNormal = "#2d364f";
            _colorHover = "#3f5dac";
            _colorClick = "#496ac5";

            _target.MouseEnter += eventMouseEnter;
            _target.MouseLeave += eventMouseLeave;
            _target.MouseDown += eventMouseDown;
            _target.MouseUp += eventMouseUp;
        }

        /// <summary>
        /// Applique la couleur Normal au contour de l'item au quel ce panel appartient
        /// </summary>
        public void normalColor()
        {
            _target.ForeColor = ColorTranslator.FromHtml(_colorNormal);
        }
        /// <summary>
        /// Applique la couleur Hover au contour de l'item au quel ce panel appartient
        /// </summary>
        public void hoverColor()
        {
            _target.ForeColor = ColorTranslator.FromHtml(_colorHover);
        }
        /// <summary>
        /// Applique la couleur Click au contour de l'item au quel ce panel appartient
        /// </summary>
        public void clickColor()
        {
            _target.ForeColor = ColorTranslator.FromHtml(_colorClick);
        }

        /// <summary>
        /// Méthode liée à l'evenement de l'entrée de la souris sur le panel
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseEnter(object sender, EventArgs e)
        {
            _hover = true;
            // While pressed, entering or leaving does not change the colour, so the click colour
            // is kept until release.
            if (_click == false)
            {
                hoverColor();
            }
        }

        /// <summary>
        /// Méthode liée à l'evenement de la sortie de la souris sur le panel
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseLeave(object sender, EventArgs e)
        {
            _hover = false;
            if (_click == false)
            {
                normalColor();
            }
        }

        /// <summary>
        /// Méthode liée à l'evenement de la pression du bouton de la souris sur le panel
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseDown(object sender, EventArgs e)
        {
            _click = true;
            clickColor();
        }

        /// <summary>
        /// Méthode liée à l'evenement du relachement de la souris sur le panel
        /// </summary>
        /// <param name="sender">composante de l'interface à la base de l'événement</param>
        /// <param name="e">paramètres de l'événement</param>
        public void eventMouseUp(object sender, EventArgs e)
        {
            // On release the colour follows where the cursor is now: hover colour if still over
            // the label, normal otherwise.
            _click = false;
            if (_hover == false)
                normalColor();
            else
                hoverColor();
        }
    }
}
