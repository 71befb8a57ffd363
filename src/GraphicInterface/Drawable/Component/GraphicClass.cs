/*
 * Draws one UML class as a box directly on a panel's Graphics, centred on _coord, with a title
 * band, an attribute section and a method section separated by lines. draw() erases the old area,
 * sizes the box from the measured text, fills it with the current background, writes the rows and
 * then draws six lines. Selection only changes that background colour. Moving shifts the centre,
 * writes it back to the model class and tells each attached GraphicRelationship so its line
 * follows. remove() erases the box and removes those relationships before the whiteboard redraws
 * everything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using UMLight.GraphicInterface.Drawable.SettingsPanel;
using UMLight.Kernel.UML;
using Attribute = UMLight.Kernel.UML.Attribute;

namespace UMLight.GraphicInterface.Drawable.Component
{
    class GraphicClass : InterfaceDrawable
    {
        /// <summary>
        /// _height and _width are the full box size. The box spans _coord plus or minus half of
        /// each, using integer division.
        /// </summary>
        private int _height;
        private int _width;
        private int[] _coord;
        private bool _inDestroy;
        /// <summary>
        /// Offsets from the box top: the line under the title (fixed at 30) and the line above the
        /// methods (set by setSize).
        /// </summary>
        private int _separatorAtt;
        private int _separatorMeth;
        private bool _inMove;
        /// <summary>
        /// HTML colour used to fill the box: #f2f2f6 normally and #c2c2c5 while selected.
        /// </summary>
        private string _backColor;
        private Class _class;
        private Panel _parent;
        private Graphics _graphics;
        private Pen _pen;
        private List<GraphicRelationship> _relationships;
        private DrawableLine _leftHeight;
        private DrawableLine _rightHeight;
        private DrawableLine _top;
        private DrawableLine _bottom;
        private DrawableLine _titleSeparator;
        private DrawableLine _attributeSeparator;

        private bool _select;

        public bool InMove
        {
            get { return _inMove; }
            set { _inMove = value; }
        }
        public int[] Coord
        {
            get { return _coord; }
            set { _coord = value; }
        }
        internal List<GraphicRelationship> Relationships
        {
            get => _relationships;
            private set => _relationships = value;
        }

        /// <summary>
        /// Maps the three scope labels to the UML visibility signs printed before each row. A scope
        /// outside these keys makes write() throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, char> _scops = new Dictionary<string, char>() {
            {"Privé", '-'},
            {"Protégé", '#'},
            {"Public", '+'}
        };

        /// <summary>
        /// Shared by every instance. setSize measures with these same fonts that write draws with,
        /// which is what makes the box fit the text.
        /// </summary>
        private static Font _titleFont = new Font(UMLight.CustomFontFamily.FontFamilyLoader.getFont("Montserrat"), 10);
        private static Font _classicFont = new Font(UMLight.CustomFontFamily.FontFamilyLoader.getFont("Inter"), 10);

        internal Class Class
        {
            get => _class;
            set => _class = value;
        }

        public int Width
        {
            get => _width;
            private set => _width = value;
        }

        public int Height
        {
            get => _height;
            private set => _height = value;
        }

        public bool InDestroy
        {
            get => _inDestroy;
            private set => _inDestroy = value;
        }

        public GraphicClass(Class @class, Panel parent)
        {
            //Initialisation des attributs de la classe
            _class = @class;
            _inDestroy = false;
            _graphics = parent.CreateGraphics();
            _pen = new Pen(ColorTranslator.FromHtml("#2d364f"), 2);
            _leftHeight = new DrawableLine(parent);
            _rightHeight = new DrawableLine(parent);
            _top = new DrawableLine(parent);
            _bottom = new DrawableLine(parent);
            _titleSeparator = new DrawableLine(parent);
            _attributeSeparator = new DrawableLine(parent);
            _relationships = new List<GraphicRelationship>();
            _backColor = "#f2f2f6";
            _separatorAtt = 30;
            _separatorMeth = 70;
            _parent = parent;
            _height = 100;
            _width = 80;
            // The centre starts from the position stored on the model class.
            _coord = new int[] {Class.CoordX, Class.CoordY};
            _select = false;
            _inMove = false;
            clear();
            draw();
        }

        public bool getSelect()
        {
            return _select;
        }
        public void clear()
        {
            // Fills the box with one vertical line whose pen is _width + 2 wide. For example,
            // width 80 at x = 200 paints x 159 to 241, and the line runs 1 pixel past the top and
            // bottom.
            using (Pen pen = new Pen(ColorTranslator.FromHtml(_backColor), _width + 2))
                _graphics.DrawLine(pen, _coord[0], _coord[1] - _height / 2 - 1, _coord[0], _coord[1] + _height / 2 + 1);
        }
        /// <summary>
        /// With no attributes and no methods: height 40, _separatorMeth = max(45, 70) = 70, height
        /// 40 + 10 + 30 = 80, raised to the minimum of 100. With two 16-pixel attribute rows and
        /// one method row: 40 + 18 + 18 = 76, separator 81, then 86 + 18 + 18 = 122.
        /// </summary>
        public void setSize()
        {
            //Permet de déterminer la taille des rectangles de la classe en fonction du texte
            SizeF titleSize = _graphics.MeasureString(_class.Name, _titleFont);

            // The title gets 20 pixels of margin on each side, and rows get 10 in total.
            int maxWidth = (int)titleSize.Width + 40;
            int height = 40;
            foreach (Attribute attribute in _class.Attributes)
            {
                // Rows are measured with '#' in place of their real sign, so the computed size
                // does not depend on scope.
                SizeF attributeSize = _graphics.MeasureString($"# {attribute.Name}", _classicFont);
                height += ((int)attributeSize.Height ) + 2;
                maxWidth = Math.Max((int)attributeSize.Width + 10, maxWidth);
            }
            _separatorMeth = Math.Max(height + 5, 70);

            // Method rows start 10 pixels under the separator, so with methods the height follows
            // the separator down when it is held at 70.
            height = _class.Methods.Count == 0 ? height + 10 : _separatorMeth + 5;
            foreach (Method method in _class.Methods)
            {
                SizeF methodSize = _graphics.MeasureString($"# {method.Name}", _classicFont);
                height += ((int)methodSize.Height) + 2;
                maxWidth = Math.Max((int)methodSize.Width + 10, maxWidth);
            }
            if (_class.Methods.Count == 0) height += 30;
            else height += 18;

            _width = Math.Max(maxWidth, 80);
            _height = Math.Max(height, 100);
        }
        public void write()
        {
            //Permet d'écrire les attributs et les méthodes d'une classe en fonction des attributes & méthodes de l'entité principale
            SizeF size = _graphics.MeasureString(_class.Name, _titleFont);
            // One brush serves the title and every row, and is freed when writing ends.
            using SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#2d364f"));
            // The title is centred in the box width and in the 30-pixel title band. For a box 100
            // wide and a title 60 wide, x = centre − 50 + 20.
            _graphics.DrawString(_class.Name, _titleFont, brush, new PointF(_coord[0] - _width / 2 + (_width - (int)size.Width + 1) / 2, _coord[1] - _height / 2 + (_separatorAtt - (int)size.Height + 1) / 2));

            // Attribute rows start 10 pixels below the title line and step down by their measured
            // height plus 2, the same spacing setSize counted.
            int pos = _separatorAtt + 10;
            foreach (Attribute attribute in Class.Attributes)
            {
                SizeF attributeSize = _graphics.MeasureString($"{_scops[attribute.Scope]} {attribute.Name}", _classicFont);
                _graphics.DrawString($"{_scops[attribute.Scope]} {attribute.Name}", _classicFont, brush, new PointF(_coord[0] - _width / 2 + 5, _coord[1] - _height / 2 + pos));
                pos += (int)attributeSize.Height + 2;
            }

            pos = _separatorMeth + 10;
            foreach (Method method in Class.Methods)
            {
                SizeF methodSize = _graphics.MeasureString($"{_scops[method.Scope]} {method.Name}", _classicFont);
                _graphics.DrawString($"{_scops[method.Scope]} {method.Name}", _classicFont, brush, new PointF(_coord[0] - _width / 2 + 5, _coord[1] - _height / 2 + pos));
                pos += (int)methodSize.Height + 2;
            }
        }
        /// <summary>
        /// The first clear() uses the default colour and the previous size, so a box that shrinks
        /// or was selected leaves no trace. The second clear() fills the newly sized box with the
        /// current colour.
        /// </summary>
        public void draw()
        {
            string backColor = _backColor;
            _backColor = "#f2f2f6";
            clear();
            _backColor = backColor;
            setSize();
            clear();
            write();

            _leftHeight.setBegin(_coord[0] - _width / 2, _coord[1] - 1 - _height / 2);
            _leftHeight.setEnd(_coord[0] - _width / 2, _coord[1] + 1 + _height / 2);
            _rightHeight.setBegin(_coord[0] + _width / 2, _coord[1] - 1 - _height / 2);
            _rightHeight.setEnd(_coord[0] + _width / 2, _coord[1] + 1 + _height / 2);
            _top.setBegin(_coord[0] - _width / 2, _coord[1] - _height / 2);
            _top.setEnd(_coord[0] + _width / 2, _coord[1] - _height / 2);
            _bottom.setBegin(_coord[0] - _width / 2, _coord[1] + _height / 2);
            _bottom.setEnd(_coord[0] + _width / 2, _coord[1] + _height / 2);
            _titleSeparator.setBegin(_coord[0] - _width / 2, _coord[1] + _separatorAtt - _height / 2);
            _titleSeparator.setEnd(_coord[0] + _width / 2, _coord[1] + _separatorAtt - _height / 2);
            _attributeSeparator.setBegin(_coord[0] - _width / 2, _coord[1] + _separatorMeth - _height / 2);
            _attributeSeparator.setEnd(_coord[0] + _width / 2, _coord[1] + _separatorMeth - _height / 2);
            _leftHeight.draw();
            _rightHeight.draw();
            _top.draw();
            _bottom.draw();
            _titleSeparator.draw();
            _attributeSeparator.draw();
        }
        public bool getInCoord(int x, int y)
        {
            // Inclusive test against the box edges, using the same integer halves as draw().
            return x >= _coord[0] - _width / 2 && x <= _coord[0] + _width / 2 && y >= _coord[1] - _height / 2 && y <= _coord[1] + _height / 2;
        }
        /// <summary>
        /// Selecting repaints the whole box in the darker colour.
        /// </summary>
        public void select()
        {
            _select = true;
            _backColor = "#c2c2c5";
            draw();
        }
        public void unselect()
        {
            _select = false;
            _backColor = "#f2f2f6";
            draw();
        }
        /// <summary>
        /// x and y are offsets added to the centre, not a new position.
        /// </summary>
        public void move(int x, int y)
        {
            String backColor = _backColor;
            _backColor = "#f2f2f6";
            clear();
            // A new array is assigned instead of editing the old one. Each relationship's
            // _classesCoord therefore still holds the old centre, which its clear() uses to erase
            // the old line before rel.move records the new one.
            _coord = new int[] { (_coord[0] + x), (_coord[1] + y) };
            Class.CoordX = _coord[0];
            Class.CoordY = _coord[1];

            foreach (GraphicRelationship rel in _relationships)
            {
                rel.move(_coord[0], _coord[1], this);
            }

            _backColor = backColor;
            draw();
        }
        /// <summary>
        /// _inDestroy is set first because GraphicRelationship.remove() skips detaching itself from
        /// a class being destroyed. This keeps _relationships unchanged while this loop enumerates
        /// it. The list is cleared afterwards.
        /// </summary>
        public void remove()
        {
            _inDestroy = true;
            _backColor = "#f2f2f6";
            clear();
            foreach (GraphicRelationship rel in _relationships)
            {
                rel.remove();
            }
            _relationships.Clear();
            WhiteBoard.Board.drawAll(-1);
        }
    }
}
