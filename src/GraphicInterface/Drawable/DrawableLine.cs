using System.Drawing;
using System.Windows.Forms;
using UMLight.GraphicInterface.Drawable.Component;

namespace UMLight.GraphicInterface.Drawable
{
    /// <summary>
    /// Line drawn directly on the parent surface; it is never selectable, hit-testable or movable.
    /// </summary>
    class DrawableLine : InterfaceDrawable
    {
        private int[] _beginCoord;
        private int[] _endCoord;

        private Pen _pen = new Pen(ColorTranslator.FromHtml("#2d364f"), 2f);
        private Pen _erasepen = new Pen(ColorTranslator.FromHtml("#f2f2f6"), 2f);

        private Graphics _graphic;

        /// <summary>
        /// Getter et setter pour les coordonnée de début
        /// </summary>
        public int[] BeginCoord
        {
            get { return _beginCoord; }
            private set { _beginCoord = value; }
        }
        /// <summary>
        /// Getter et setter pour la coordonnée de fin
        /// </summary>
        public int[] EndCoord
        {
            get { return _endCoord; }
            private set { _endCoord = value; }
        }
        /// <summary>
        /// Construction de DrawableLine
        /// </summary>
        /// <param name="parent">composante graphique auquel elle s ycollera</param>
        public DrawableLine(Panel parent)
        {
            // Graphics from CreateGraphics is not redrawn by paint, so anything drawn here
            // disappears when the parent repaints.
            _graphic = parent.CreateGraphics();
            _pen = new Pen(ColorTranslator.FromHtml("#2d364f"), 2f);
            _erasepen = new Pen(ColorTranslator.FromHtml("#f2f2f6"), 2f);
        }

        /// <summary>
        /// Définition du crayon par sa couleur et son epaisseur
        /// </summary>
        /// <param name="color">couleur de la ligne</param>
        /// <param name="size">épaisseur de la ligne</param>
        public void setPen(Color color, int size)
        {
            // The pens being replaced are freed first.
            _pen.Dispose();
            _erasepen.Dispose();
            _pen = new Pen(color, size);
            // Erasing draws over the line in the board background colour, so the erase pen must
            // keep the same width as the drawing pen.
            _erasepen = new Pen(ColorTranslator.FromHtml("#f2f2f6"), size);
        }

        /// <summary>
        /// Définition de la coordonnée de début
        /// </summary>
        /// <param name="x">x de la coordonnée de début</param>
        /// <param name="y">y de la coordonnée de début</param>
        public void setBegin(int x, int y)
        {
            _beginCoord = new int[] { x, y };
        }

        /// <summary>
        /// Définition de la coordonnée de fin
        /// </summary>
        /// <param name="x">x de la coordonnée de fin</param>
        /// <param name="y">y de la coordonnée de fin</param>
        public void setEnd(int x, int y)
        {
            _endCoord = new int[] { x, y };
        }

        /// <summary>
        /// Méthode qui indique que la ligne n'est jamais séléctionnée
        /// </summary>
        /// <returns>false</returns>
        public bool getSelect()
        {
            return false;
        }

        /// <summary>
        /// Méthode qui efface la ligne de la composante graphique
        /// </summary>
        public void clear()
        {
            // Begin and end must both be set before clear or draw, or the array reads fail on
            // null.
            _graphic.DrawLine(_erasepen, BeginCoord[0], BeginCoord[1], EndCoord[0], EndCoord[1]);
        }
        /// <summary>
        /// Méthode qui dessine la ligne sur la composante graphique mis au préalable dans le contructeur de DrawableLine
        /// </summary>
        public void draw()
        {
            _graphic.DrawLine(_pen, BeginCoord[0], BeginCoord[1], EndCoord[0], EndCoord[1]);
        }

        /// <summary>
        /// Méthode permettant de renvoyer le fait que la souris se situe à l'intérieur de la ligne
        /// </summary>
        /// <param name="x"> position sur l'axe des abscisses</param>
        /// <param name="y"> position sur l'axe des ordonnées</param>
        /// <returns>false</returns>
        public bool getInCoord(int x, int y)
        {
            return false;
        }

        /// <summary>
        /// Méthode qui indique que la ligne n'est jamais séléctionnée
        /// </summary>
        public void select()
        {
        }

        /// <summary>
        /// Méthode qui indique que la ligne n'est jamais déséléctionnée
        /// </summary>
        public void unselect()
        {
        }

        /// <summary>
        /// Méthode qui indique que la ligne ne peut pas bouger
        /// </summary>
        /// <param name="x">position sur l'axe des abscisses</param>
        /// <param name="y">position sur l'axe des ordonnées</param>
        public void move(int x, int y)
        {
        }
    }
}
