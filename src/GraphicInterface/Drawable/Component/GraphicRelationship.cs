/*
 * Draws one relationship between UML class boxes as a line between their centres on a panel's
 * Graphics, with a multiplicity label beside each end. Until it is posed, the line runs from the
 * first class to a free point that move(x, y) or setNotPosedCoord updates. Each class maps to a
 * Side holding its multiplicity, and the centre each class had when last recorded is kept
 * separately. That lets clear() erase the line where it was drawn before draw() paints it at the
 * current centres. getDirection picks the box edge a line leaves through, and both label placement
 * and getInCoord depend on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Drawable.SettingsPanel;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel.UML;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.GraphicInterface.Drawable.Component
{
    class GraphicRelationship : InterfaceDrawable
    {
        /// <summary>
        /// Shared by every instance for measuring and drawing the labels.
        /// </summary>
        private static Font _font = new Font(UMLight.CustomFontFamily.FontFamilyLoader.getFont("Inter"), 10);

        private bool _selected;
        /// <summary>
        /// One entry per end, kept distinct by model Guid in addClass. Code that reads list[0] and
        /// list[1] takes the ends in the dictionary's enumeration order.
        /// </summary>
        private Dictionary<GraphicClass, Side> _classes;
        /// <summary>
        /// Centre array each class had when it was added or last passed to move(x, y, class).
        /// Because GraphicClass.move assigns a new array, these entries keep the old centre for
        /// erasing.
        /// </summary>
        private Dictionary<GraphicClass, int[]> _classesCoord;
        private Relationship _relationship;
        /// <summary>
        /// Top-left corners of the labels drawn since the last clearMultiplicities, kept so they
        /// can be painted over.
        /// </summary>
        private List<int[]> _multiplicities;
        private bool _posed;
        /// <summary>
        /// Free end of the line while it is not posed.
        /// </summary>
        private int[] _notPosedCoord;
        private DrawableLine _line;
        /// <summary>
        /// Wider light-grey copy of the line, drawn underneath it while selected.
        /// </summary>
        private DrawableLine _selectedLine;
        private Graphics _graphics;
        
        public bool Posed { 
            get { return _posed; }
            set { _posed = value; }
        }
        
        internal Relationship Relationship { 
            get => _relationship;
            private set =>  _relationship = value;
        }

        internal Dictionary<GraphicClass, Side> Classes { 
            get => _classes;
            private set => _classes = value;
        }
        
        public GraphicRelationship(Panel parent, GraphicClass @class, Relationship relationship, Side side)
        {
            _graphics = parent.CreateGraphics();
            _classes = new Dictionary<GraphicClass, Side>();
            _classesCoord = new Dictionary<GraphicClass, int[]>();
            _relationship = relationship;
            _classes.Add(@class, side);
            _classesCoord.Add(@class, @class.Coord);
            _multiplicities = new List<int[]>();
            _posed = false;
            // The cursor's screen position is turned into panel coordinates by subtracting the
            // Location of the panel's three ancestors and of the panel itself. The same expression
            // sets the free end and the starting points of both lines.
            _notPosedCoord = new int[] { System.Windows.Forms.Cursor.Position.X - parent.Parent.Location.X - parent.Parent.Parent.Location.X - parent.Parent.Parent.Parent.Location.X + (parent.Location.X * -1), Cursor.Position.Y - parent.Parent.Location.Y - parent.Parent.Parent.Location.Y - parent.Parent.Parent.Parent.Location.Y +  (parent.Location.Y * -1) };
            _line = new DrawableLine(parent);
            _line.setBegin(System.Windows.Forms.Cursor.Position.X - parent.Parent.Location.X - parent.Parent.Parent.Location.X - parent.Parent.Parent.Parent.Location.X + (parent.Location.X * -1), Cursor.Position.Y - parent.Parent.Location.Y - parent.Parent.Parent.Location.Y - parent.Parent.Parent.Parent.Location.Y + (parent.Location.Y * -1));
            _selectedLine = new DrawableLine(parent);
            _selectedLine.setBegin(System.Windows.Forms.Cursor.Position.X - parent.Parent.Location.X - parent.Parent.Parent.Location.X - parent.Parent.Parent.Parent.Location.X + (parent.Location.X * -1), Cursor.Position.Y - parent.Parent.Location.Y - parent.Parent.Parent.Location.Y - parent.Parent.Parent.Parent.Location.Y + (parent.Location.Y * -1));
            // The highlight line starts with zero length.
            _selectedLine.setEnd(System.Windows.Forms.Cursor.Position.X - parent.Parent.Location.X - parent.Parent.Parent.Location.X - parent.Parent.Parent.Parent.Location.X + (parent.Location.X * -1), Cursor.Position.Y - parent.Parent.Location.Y - parent.Parent.Parent.Location.Y - parent.Parent.Parent.Parent.Location.Y + (parent.Location.Y * -1));
            _selectedLine.setPen(ColorTranslator.FromHtml("#c2c2c5"), 8);
            _selected = false;
        }

        public bool addClass(GraphicClass @class, Side side)
        {
            try
            {
                // A class is rejected when any end already has the same model Guid, even if it is
                // a different GraphicClass object. true means the class was added, and any
                // exception also yields false.
                bool inRelationship = false;
                foreach(KeyValuePair<GraphicClass, Side> pair  in _classes)
                {
                    if (pair.Key.Class.Guid == @class.Class.Guid)
                    {
                        inRelationship = true;
                    }
                }
                if (!inRelationship)
                {
                    _classes.Add(@class, side);
                    _classesCoord.Add(@class, @class.Coord);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool removeClass(GraphicClass @class)
        {
            try
            {
                // Dictionary.Remove and List.Remove return false for a missing item instead of
                // throwing, so this returns true even when the class was not part of the
                // relationship.
                _classes.Remove(@class);
                _classesCoord.Remove(@class);
                @class.Relationships.Remove(this);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the edge of the box whose model Guid is id that the centre-to-centre line leaves
        /// through, in screen coordinates where y grows downward. The line's slope is compared with
        /// the box's diagonal slope, about height / width: steeper means north or south, otherwise
        /// east or west. For a 100 × 100 box (diagonal slope 1) with the other centre 200 right and
        /// 100 down, the slope is 0.5 and the result is "east". With the other centre 50 right and
        /// 100 down, the slope is 2 and the result is "south".
        /// </summary>
        public string getDirection(Guid id)
        {
            GraphicClass first = null;
            GraphicClass second = null;
            // Expects the id's class plus one other. With a single end, first stays null and the
            // coordinate comparisons below throw. With more than two ends, first is the last other
            // class enumerated.
            foreach(KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                if(pair.Key.Class.Guid != id)
                {
                    first = pair.Key;
                }
                else if (pair.Key.Class.Guid == id)
                {
                    second = pair.Key;
                }
            }
            // Other box to the right. aSecond is the diagonal of the quadrant being tested, so its
            // sign follows the vertical order.
            if (first.Coord[0] > second.Coord[0])
            {
                if(first.Coord[1] > second.Coord[1])
                {
                    double aFirst = (double)(first.Coord[1] - second.Coord[1]) / (double)(first.Coord[0] - second.Coord[0]);
                    double aSecond = (double)(second.Coord[1] - second.Height/2 - (second.Coord[1] + second.Height/2)) / (double)(second.Coord[0] - second.Width/2 - (second.Coord[0] + second.Width/2));
                    if (aFirst > aSecond)
                        return "south";
                }
            
                else if (first.Coord[1] < second.Coord[1])
                {
                    double aFirst = (double)(first.Coord[1] - second.Coord[1]) / (double)(first.Coord[0] - second.Coord[0]);
                    double aSecond = (double)(second.Coord[1] + second.Height / 2 - (second.Coord[1] - second.Height / 2)) / (double)(second.Coord[0] - second.Width / 2 - (second.Coord[0] + second.Width / 2));
                    if (aFirst < aSecond)
                        return "north";
                }
                return "east";
            }
           
            else if(first.Coord[0] < second.Coord[0])
            {
                if (first.Coord[1] > second.Coord[1])
                {
                    double aFirst = (double)(first.Coord[1] - second.Coord[1]) / (double)(first.Coord[0] - second.Coord[0]);
                    double aSecond = (double)(second.Coord[1] - second.Height / 2 - (second.Coord[1] + second.Height / 2)) / (double)(second.Coord[0] + second.Width / 2 - (second.Coord[0] - second.Width / 2));
                    if (aFirst < aSecond)
                        return "south";
                }
                else if (first.Coord[1] < second.Coord[1])
                {
                    double aFirst = (double)(first.Coord[1] - second.Coord[1]) / (double)(first.Coord[0] - second.Coord[0]);
                    double aSecond = (double)(second.Coord[1] + second.Height / 2 - (second.Coord[1] - second.Height / 2)) / (double)(second.Coord[0] + second.Width / 2 - (second.Coord[0] - second.Width / 2));
                    if (aFirst > aSecond)
                        return "north";
                }
                return "west";
            }
            else if (first.Coord[1] > second.Coord[1])
            {
                return "south";
            }
            else if (first.Coord[1] < second.Coord[1])
            {
                return "north";
            }
            return "no found";
        }

        public void clearMultiplicities()
        {
            // Erased positions are collected and removed after the loop, because _multiplicities
            // cannot change while it is being enumerated.
            List<int[]> toRemove = new List<int[]>();
            foreach(int[] pos in _multiplicities)
            {
                // All multiplicity labels are erased over the width of "0..*", the widest of them.
                SizeF size = _graphics.MeasureString("0..*", _font);
                if (pos.Length == 2)
                {
                    // Paints a background band size.Height + 2 thick through the vertical middle
                    // of the stored label.
                    using (Pen pen = new Pen(ColorTranslator.FromHtml("#f2f2f6"), size.Height + 2))
                        _graphics.DrawLine(pen, new Point(pos[0] + 1, (int)(pos[1] + size.Height / 2) - 1), new Point((int)(pos[0] + 1 + size.Width), (int)(pos[1] + size.Height / 2) + 1));
                    toRemove.Add(pos);
                }
            }
            foreach(int[] pos in toRemove)
            {
                _multiplicities.Remove(pos);
            }
        }
        /// <summary>
        /// Erases the line as it was last placed. The ends come from _classesCoord, not the
        /// classes' current Coord, so a class that has since moved still has its old line removed.
        /// Needs at least one class, and two when posed. When not posed, the highlight line is
        /// collapsed to a point at the first class.
        /// </summary>
        public void clear()
        {
            //permet d'effacer les traces de la relation
            List<GraphicClass> list =  new List<GraphicClass>();
            foreach(KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                list.Add(pair.Key);
            }
            _line.setBegin(_classesCoord[list[0]][0], _classesCoord[list[0]][1]);
            _selectedLine.setBegin(_classesCoord[list[0]][0], _classesCoord[list[0]][1]);
            if (_posed)
            {
                _line.setEnd(_classesCoord[list[1]][0], _classesCoord[list[1]][1]);
                clearMultiplicities();
            }
            else
            {
                _line.setEnd(_notPosedCoord[0], _notPosedCoord[1]);
                _selectedLine.setEnd(_classesCoord[list[0]][0], _classesCoord[list[0]][1]);
            }
            _selectedLine.clear();
            _line.clear();
        }
        /// <summary>
        /// For each end, a is the slope from that class's centre to the other one, and the label
        /// goes just outside the edge getDirection names, 5 pixels off the box. For east, with
        /// width 100, a 20-wide label and a = 0.5: x = centre + 55 and y = centre + min(37.5, 27.5)
        /// − label height − 5. Every drawn position is recorded for clearMultiplicities.
        /// </summary>
        public void drawMultiplicities()
        {
            //permet d'afficher les bornes des relations
            int distance = 5;
            // One brush serves every label, and is freed when drawing ends.
            using SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml("#2d364f"));
            foreach(KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                // The other end is the first entry whose Guid differs from this one.
                GraphicClass secondClass = null;
                foreach (KeyValuePair<GraphicClass, Side> nextPair in _classes)
                {
                    if (nextPair.Key.Class.Guid != pair.Key.Class.Guid)
                    {
                        secondClass = nextPair.Key;
                        break;
                    }
                }
                // Equal x gives an infinite slope. The north and south cases then divide by it and
                // add no horizontal shift.
                double a = (double)(secondClass.Coord[1] - pair.Key.Coord[1]) / (double)(secondClass.Coord[0] - pair.Key.Coord[0]);
                SizeF size = _graphics.MeasureString(pair.Value.Multiplicity, _font);
                // A "no found" direction matches no case, so no label is drawn for that end.
                switch (getDirection(pair.Key.Class.Guid))
                {
                    case "north":
                        int y = pair.Key.Coord[1] - pair.Key.Height / 2 - (int)size.Height - distance;
                        // x starts from the centre, shifts by the larger of the two offsets
                        // divided by a, then moves left by the label width and the 5-pixel gap.
                        int x = (int)(pair.Key.Coord[0] - Math.Max((pair.Key.Height / 2 + (int)size.Height + distance) / a, (pair.Key.Height / 2 + distance) / a) - (int)size.Width - distance);
                        _graphics.DrawString(pair.Value.Multiplicity, _font, brush, new PointF(x, y));
                        _multiplicities.Add(new int[] { x, y });
                        break;
                    case "south":
                        y = pair.Key.Coord[1] + pair.Key.Height / 2 + distance;
                        x = (int)(pair.Key.Coord[0] + Math.Max((pair.Key.Height / 2 + (int)size.Height + distance) / a, (pair.Key.Height / 2 + distance) / a) + distance);
                        _graphics.DrawString(pair.Value.Multiplicity, _font, brush, new PointF(x, y));
                        _multiplicities.Add(new int[] { x, y });
                        break;
                    case "east":
                        x = pair.Key.Coord[0] + pair.Key.Width / 2 + distance;
                        y = (int)(pair.Key.Coord[1] + Math.Min((pair.Key.Width / 2 + (int)size.Width + distance) * a, (pair.Key.Width / 2 + distance) * a) - (int)size.Height - distance);
                        _graphics.DrawString(pair.Value.Multiplicity, _font, brush, new PointF(x, y));
                        _multiplicities.Add(new int[] { x, y });
                        break;
                    case "west":
                        x = pair.Key.Coord[0] - pair.Key.Width / 2 - (int)size.Width - distance;
                        y = (int)(pair.Key.Coord[1] - Math.Min((pair.Key.Width / 2 + (int)size.Width + distance) * a, (pair.Key.Width / 2 + distance) * a) + distance);
                        _graphics.DrawString(pair.Value.Multiplicity, _font, brush, new PointF(x, y));
                        _multiplicities.Add(new int[] { x, y });
                        break;
                }
            }
        }
        /// <summary>
        /// Erases the previous drawing, then rebuilds both lines from the current centres. When
        /// posed, the highlight is drawn before the labels and the line, so they end up on top of
        /// it. The line is always drawn last.
        /// </summary>
        public void draw()
        {
            //permet d'afficher au minimum la relation
            clear();
            List<GraphicClass> list = new List<GraphicClass>();
            foreach (KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                list.Add(pair.Key);
            }

            // list[0] is the end the line starts from. When posed, list[1] is the other end.
            _line.setBegin(list[0].Coord[0], list[0].Coord[1]);
            _selectedLine.setBegin(list[0].Coord[0], list[0].Coord[1]);
            if (_posed)
            {
                _line.setEnd(list[1].Coord[0], list[1].Coord[1]);
                _selectedLine.setEnd(list[1].Coord[0], list[1].Coord[1]);
                if (_selected)
                {
                    _selectedLine.draw();
                }
                drawMultiplicities();
            }
            else _line.setEnd(_notPosedCoord[0], _notPosedCoord[1]);
            _line.draw();
        }
        public bool getInCoord(int x, int y)
        {
            // A line that is not yet posed can never be hit.
            if (!_posed) return false;
            int[] firstCoord = new int[2];
            GraphicClass firstClass = null;
            int[] secondCoord = new int[2];
            GraphicClass secondClass = null;
            int i = 0;
            foreach (KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                if(i == 0)
                {
                    firstCoord = pair.Key.Coord;
                    firstClass = pair.Key;
                }else if (i == 1)
                {
                    secondCoord = pair.Key.Coord;
                    secondClass = pair.Key;
                }
                i++;
            }
            // The ends are ordered left to right, so the tests below can assume first has the
            // smaller x.
            if (firstCoord[0] > secondCoord[0])
            {
                int[] tempCoord = firstCoord;
                GraphicClass tempClass = firstClass;
                firstCoord = secondCoord;
                firstClass = secondClass;
                secondCoord = tempCoord;
                secondClass = tempClass;
            }
            // Ends within 5 pixels on x are treated as a vertical line. The hit band is 15 pixels
            // either side, between the facing edges of the two boxes, whichever is the upper one.
            // Ends within 5 pixels on y are treated the same way as a horizontal line.
            if(firstCoord[0] <= secondCoord[0] + 5 && firstCoord[0] >= secondCoord[0] - 5 )
            {
                if (x <= firstCoord[0] + 15 && x >= firstCoord[0] - 15 &&
                    x <= secondCoord[0] + 15 && x >= secondCoord[0] - 15 &&
                    y <= Math.Max(firstClass.Coord[1] - firstClass.Height/2, secondClass.Coord[1] - secondClass.Height/2) && y >= Math.Min(firstClass.Coord[1] + firstClass.Height/2, secondClass.Coord[1] + secondClass.Height/2)) 
                    return true;
            }else if (firstCoord[1] <= secondCoord[1] + 5 && firstCoord[1] >= secondCoord[1] - 5)
            {
                if (y <= firstCoord[1] + 15 && y >= firstCoord[1] - 15 &&
                    y <= secondCoord[1] + 15 && y >= secondCoord[1] - 15 &&
                    x <= secondClass.Coord[0] - secondClass.Width/2 && x >= firstClass.Coord[0] + firstClass.Width/2)
                    return true;
            }
            // Lines that are neither near-vertical nor near-horizontal, and points the two tests
            // above did not accept, go on to a test against the sloped line.
            double a = (double)(secondCoord[1] - firstCoord[1]) / (double)(secondCoord[0] - firstCoord[0]);
            // b is zero when the first end is higher, otherwise the vertical gap between the two
            // centres.
            int b = firstCoord[1] < secondCoord[1] ? 0 : firstCoord[1] - secondCoord[1];

            // Each start is where the line meets a box edge, as getDirection reports it. For the
            // first box this is its right edge for east, or its top or bottom edge for north or
            // south, and otherwise its centre coordinate. The second box is treated the same way,
            // using its left edge for west.
            int[] firstStart = new int[] { getDirection(firstClass.Class.Guid) == "east" ? firstCoord[0] + firstClass.Width / 2 : firstCoord[0], getDirection(firstClass.Class.Guid) == "south" ? firstCoord[1] + firstClass.Height / 2 : getDirection(firstClass.Class.Guid) == "north" ? firstCoord[1] - firstClass.Height / 2 : firstCoord[1]};
            int[] secondStart = new int[] {getDirection(secondClass.Class.Guid) == "west"? secondCoord[0] - secondClass.Width/2 : secondCoord[0],  getDirection(secondClass.Class.Guid) == "north" ? secondCoord[1] - secondClass.Height / 2 : getDirection(secondClass.Class.Guid) == "south" ? secondCoord[1] + secondClass.Height / 2 : secondCoord[1]};

            // The point must lie in the rectangle spanned by the two starts. For an east or west
            // exit, a y is then computed from the cursor's x using a, b and the start of the
            // higher end; otherwise an x is computed from the cursor's y. Being within 15 pixels
            // of that point on both axes counts as a hit.
            if (x >= firstStart[0] && x <=  secondStart[0] && y >= Math.Min(firstStart[1], secondStart[1]) && y <= Math.Max(firstStart[1], secondStart[1]))
            {
                int[] dif = null;
                if (getDirection(firstClass.Class.Guid) == "east" || getDirection(firstClass.Class.Guid) == "west")
                {
                    dif = new int[] { x, (int)(a * (x - firstCoord[0]) + b + (firstCoord[1] < secondCoord[1] ? firstStart[1] : secondStart[1])) };
                }
                else
                {
                    dif = new int[] { (int)((y - firstCoord[1] - b) / a + ((getDirection(firstClass.Class.Guid) == "south" ? firstStart[0] : firstStart[0] - (secondStart[0] - firstStart[0])))), y };
                }
                if (x <= dif[0] + 15 && x >= dif[0] - 15 && y <= dif[1] + 15 && y >= dif[1] - 15) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Sets the free end without erasing or redrawing; move(x, y) does both.
        /// </summary>
        public void setNotPosedCoord(int x, int y)
        {
           _notPosedCoord = new int[] { x, y };
        }
        public bool getSelect()
        {
            return _selected;
        }
        /// <summary>
        /// Unlike GraphicClass.move, x and y here are an absolute position for the free end.
        /// </summary>
        public void move(int x, int y)
        {
            clear();
            _notPosedCoord = new int[] { x, y };
            draw();
        }
        /// <summary>
        /// x and y are not used. The class's current centre is recorded after clear() has erased
        /// the line at the old one.
        /// </summary>
        public void move(int x, int y, GraphicClass @class)
        {
            clear();
            _classesCoord[@class] = @class.Coord;
            draw();
        }
        /// <summary>
        /// Only sets the flag. The highlight appears or disappears on the next draw().
        /// </summary>
        public void select()
        {
            _selected = true;
        }
        public void unselect()
        {
            _selected = false;
        }
        public void remove()
        {
            clear();
            //Permet de supprimer l'objet de sa persistance
            foreach(KeyValuePair<GraphicClass, Side> pair in _classes)
            {
                // A class whose InDestroy is set is enumerating its own Relationships in
                // GraphicClass.remove(). It is skipped here and clears that list itself.
                if (!pair.Key.InDestroy)
                    pair.Key.Relationships.Remove(this);
            }
            WhiteBoard.remove(this);
            WhiteBoard.Board.drawAll(-1);
        }
    }
}
