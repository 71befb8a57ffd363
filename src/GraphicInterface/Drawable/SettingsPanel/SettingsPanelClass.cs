/*
 * Builds and maintains the settings panel for one selected class shape: an editable name, a delete
 * button, and stacked sections that list its attributes and methods, each section with an add
 * button under it. All state is static, so only one class is edited at a time. draw fills the
 * fields, and clear must run before the next draw to dispose the controls and reset the lists and
 * index counters. Adding or removing a row saves the model change, shifts every control below it
 * by the row height plus a 10 pixel gap, redraws the class shape and repaints the board. Name
 * edits redraw the shape on every keystroke and are saved when the field loses focus.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using UMLight.CustomFontFamily;
using UMLight.Controller;
using UMLight.GraphicInterface.Drawable.Component;
using UMLight.GraphicInterface.Drawable.ToolClasses;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Text;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.Database;



namespace UMLight.GraphicInterface.Drawable.SettingsPanel
{
    class SettingsPanelClass
    {
        private static Boolean _active = false;
        private static GraphicClass _element = null;
        private static Panel _parent = null;

        /// <summary>
        /// Y position where the next attribute row goes. It starts at the attribute add button's Y,
        /// and the button is pushed down below each new row.
        /// </summary>
        private static int _nextAttributeY = 0;

        /// <summary>
        /// Y position where the next method row goes. Adding or removing an attribute row above it
        /// moves it by the same amount.
        /// </summary>
        private static int _nextMethodY = 0;
        public static int NextAttributeY { get => _nextAttributeY; set => _nextAttributeY = value; }
        public static int NextMethodY { get => _nextMethodY; set => _nextMethodY = value; }

        private static List<AttributeListing> _attributes = new List<AttributeListing>();
        private static List<MethodListing> _methods = new List<MethodListing>();
        /// <summary>
        /// Controls below the attribute rows, which shift when an attribute row is added or
        /// removed: the attribute add button, the separator, the methods title, the method add
        /// button and every method row.
        /// </summary>
        private static List<Control> _afterAttribut = new List<Control>();
        /// <summary>
        /// Controls below the method rows, which shift when a method row is added or removed. draw
        /// only puts the method add button here.
        /// </summary>
        private static List<Control> _afterMethod = new List<Control>();
        public static List<Control> AfterAttribut { get => _afterAttribut; private set => _afterAttribut = value; }
        public static List<Control> AfterMethod { get => _afterMethod; private set => _afterMethod = value; }


        public static Panel Parent { get => _parent; set => _parent = value; }
        internal static GraphicClass Element { get => _element; set => _element = value; }
        public static Boolean Active { get => _active; private set => _active = value; }

        /// <summary>
        /// Next index given to a new attribute row. removeAttribute relies on indexes growing
        /// downwards to know which rows sit below a removed one.
        /// </summary>
        private static int _indexAtt = 0;
        private static int _indexMeth = 0;
        /// <summary>
        /// These start as fresh controls, so clear can dispose them even when no class panel has
        /// been drawn yet.
        /// </summary>
        private static ClassicButton _removeBtn = new ClassicButton();
        private static TextInput _mainTitle = new TextInput();
        private static TitleThird _title = new TitleThird();
        private static Separator _separatorTitle = new Separator();
        private static ClassicButton _btnAtt = new ClassicButton();
        private static Separator _separatorAtt = new Separator();
        private static TitleThird _titleMeth = new TitleThird();
        private static ClassicButton _btnMeth= new ClassicButton();


        // Dessine le panel des settings d'un element passé en paramètre 
        public static void draw(Panel panelSettings, GraphicClass element)
        {
            // Controls are created hidden and only shown once the row loops below have moved them
            // to their final positions.
            Active = true;
            _element = element;
            _parent = panelSettings;
            _mainTitle = new TextInput()
            {
                Text = element.Class.Name,
                Parent = panelSettings,
                Visible = true,
                Width = panelSettings.Width,
                Location = new Point(15, 10),
                BackColor = ColorTranslator.FromHtml("#f2f2f6"),
                Font = new Font(FontFamilyLoader.getFont("Montserrat"), 15, FontStyle.Bold),
                AutoSize = true
            };
            // Each keystroke renames the class and redraws its shape. The database is only written
            // when the field loses focus.
            _mainTitle.TextChanged += titleChanged;
            _mainTitle.Leave += saveClass;
            _removeBtn = new ClassicButton()
            {
                Text = "Supprimer",
                Parent = panelSettings,
                Visible = false,
                Padding = new Padding(20, 2, 20, 2),
                AutoSize = true,
            };

            _removeBtn.setRed();
            // The button is centred horizontally: for a 300 pixel panel and an 80 pixel button, X
            // is (300 - 80) / 2 = 110.
            _removeBtn.Location = new Point((panelSettings.Width - _removeBtn.Width) / 2, _mainTitle.Location.Y + _mainTitle.Height + 10);
            _removeBtn.Click += remove;
            // The panel height grows by each block's height and gap as the blocks are stacked, so
            // it ends up tall enough for every control.
            panelSettings.Height += _mainTitle.Height + 20;

            _separatorTitle = new Separator()
            {
                Parent = panelSettings,
                Visible = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Location = new Point(10, _removeBtn.Location.Y + _removeBtn.Height + 20),
                Width = panelSettings.Width - 20,
            };
            panelSettings.Height += 20 + 21;

            _title = new TitleThird()
            {
                Text = "Attributs",
                Parent = panelSettings,
                Location = new Point(10, _separatorTitle.Location.Y + 20),
                AutoSize = true,
                Visible = false,
            };
            panelSettings.Height += _title.Height + 20;

            _btnAtt = new ClassicButton()
            {
                Text = "Ajouter",
                Parent = panelSettings,
                Visible = false,
                Padding = new Padding(20, 2, 20, 2),
                AutoSize = true,
            };
            _btnAtt.Location = new Point((panelSettings.Width - _btnAtt.Width) / 2, _title.Location.Y + _title.Height + 10);
            
            // Attribute rows start where the add button is now, and the button is then pushed
            // below them.
            NextAttributeY = _btnAtt.Location.Y;

            AfterAttribut.Add(_btnAtt);
            panelSettings.Height += _btnAtt.Height + 20;
            _btnAtt.Click += addAttribute;

            _separatorAtt = new Separator()
            {
                Parent = panelSettings,
                Visible = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Location = new Point(10, _btnAtt.Location.Y + _btnAtt.Height + 20),
                Width = panelSettings.Width - 20,
            };
            AfterAttribut.Add(_separatorAtt);
            panelSettings.Height += 20 + 21;

            _titleMeth = new TitleThird()
            {
                Text = "Methodes",
                Parent = panelSettings,
                Location = new Point(10, _separatorAtt.Location.Y + 20),
                AutoSize = true,
                Visible = false,
            };
            AfterAttribut.Add(_titleMeth);
            panelSettings.Height += _titleMeth.Height + 20;

            _btnMeth = new ClassicButton()
            {
                Text = "Ajouter",
                Parent = panelSettings,
                Visible = false,
                Padding = new Padding(20, 2, 20, 2),
                AutoSize = true,
            };
            _btnMeth.Location = new Point((panelSettings.Width - _btnMeth.Width) / 2, _titleMeth.Location.Y + _titleMeth.Height + 10);
            NextMethodY = _btnMeth.Location.Y;

            AfterAttribut.Add(_btnMeth);
            // The method add button sits below both lists, so it belongs to both shift lists.
            AfterMethod.Add(_btnMeth);
            panelSettings.Height += _btnMeth.Height + 20;

            _btnMeth.Click += addMethod;

            //Boucle permettant de dessiner tout les attributs
            int height = 0;
            // Each existing attribute gets a row at NextAttributeY, and both Y counters and the
            // panel height grow by the row height plus 10. With the add button at Y 150 and two
            // rows 30 high, the rows go to 150 and 190, and height ends at 80.
            foreach (Kernel.UML.Attribute a in Element.Class.Attributes)
            {
                AttributeListing al = new AttributeListing(Parent, new int[] { 25, NextAttributeY }, _indexAtt, a, false);
                al.Visible = false;
                _attributes.Add(al);
                NextAttributeY += al.Height + 10;
                NextMethodY += al.Height + 10;
                Parent.Height += al.Height + 10;
                _indexAtt++;
                height += al.Height + 10;
            }
            // Everything below the attributes moves down by the total. In the example the add
            // button goes from 150 to 230, just below the last row.
            foreach (Control c in AfterAttribut)
            {
                c.Location = new Point(c.Location.X, c.Location.Y + height);
                c.Visible = true;
            }

            //Boucle permettant de dessiner toute les methodes
            height = 0;
            foreach(Kernel.UML.Method m in Element.Class.Methods)
            {
                MethodListing ml = new MethodListing(Parent, new int[] { 25, NextMethodY }, _indexMeth, m, false);
                ml.Visible = false;
                // Method rows go into AfterAttribut so that attributes added later push them down
                // too.
                AfterAttribut.Add(ml);
                _methods.Add(ml);
                NextMethodY += ml.Height + 10;
                Parent.Height += ml.Height + 10;
                _indexMeth++;
                height += ml.Height + 10;
            }
            // Only the method add button moves down below the method rows.
            foreach (Control c in AfterMethod)
            {
                c.Location = new Point(c.Location.X, c.Location.Y + height);
                c.Visible = true;
            }
            _removeBtn.Visible = true;
            _title.Visible = true;
            _separatorTitle.Visible = true;
            _btnAtt.Visible = true;
            _separatorAtt.Visible = true;
            _titleMeth.Visible = true;
            _btnMeth.Visible = true;
            foreach (AttributeListing a in _attributes)
            {
                a.Visible = true;
            }
            foreach(MethodListing m in _methods)
            {
                m.Visible = true;
            }
        }

        // Réinitialise le panel
        public static void clear() {
            Active = false;
            // Each listing clears its own controls. The section's fixed controls are then
            // disposed, with the title's two handlers detached first.
            foreach (AttributeListing a in _attributes)
            {
                a.clear();
            }
            foreach (MethodListing m in _methods)
            {
                m.clear();
            }

            _removeBtn.Dispose();

            _mainTitle.Leave -= saveClass;
            _mainTitle.TextChanged -= titleChanged;
            _mainTitle.Dispose();
            _title.Dispose();
            _separatorTitle.Dispose();
            _btnAtt.Dispose();
            _separatorAtt.Dispose();
            _titleMeth.Dispose();
            _btnMeth.Dispose();
            // The next draw starts from empty lists and counters.
            _attributes.Clear();
            _methods.Clear();
            AfterAttribut.Clear();
            AfterMethod.Clear();
            _indexAtt = 0;
            // The Y counters are not reset here, because draw sets them again from the add
            // buttons' positions.
            _indexMeth = 0;
        }

        // Supprimer un attribut dans le panel à partir de son index et de sa hauteur 
        public static void removeAttribute(int index, int height)
        {
            // The freed space is the row height plus the 10 pixel gap used when the row was
            // placed.
            NextAttributeY -= height + 10;
            // Methods sit below attributes, so their next Y moves up by the same amount.
            NextMethodY -= height + 10;
            AttributeListing remove = null;
            // Rows with a larger index were added later and sit lower, so only they move up. The
            // matching row is found in this same pass and removed after the loop, since the list
            // is being enumerated.
            foreach (AttributeListing a in _attributes)
            {
                if (a.Index == index)
                {
                    remove = a;
                    
                } else if (a.Index > index)
                {
                    a.Location = new Point(a.Location.X, a.Location.Y - height - 10);
                }
            }
            // If no row has that index, nothing is removed from the list or the class, but the
            // position shifts still happen.
            if(remove != null)
            {
                _attributes.Remove(remove);
                Element.Class.Attributes.Remove(remove.Attribute);
            }
            
            // The class shape is redrawn without the attribute. Then everything below the
            // attribute rows, method rows included, moves up, and the whole board is repainted.
            _element.clear();
            _element.draw();
            foreach(Control c in AfterAttribut)
            {
                c.Location = new Point(c.Location.X, c.Location.Y - height - 10);
            }
            WhiteBoard.Board.drawAll(-1);
        }

        // Supprimer une methode dans le panel à partir de son index et de sa hauteur 
        public static void removeMethod(int index, int height)
        {
            // Method rows below the removed one move up, as do the controls in AfterMethod.
            // Attribute rows and NextAttributeY are left as they are.
            NextMethodY -= height + 10;
            MethodListing remove = null;
            foreach (MethodListing m in _methods)
            {
                if (m.Index == index)
                {
                    remove = m;

                }
                else if (m.Index > index)
                {
                    m.Location = new Point(m.Location.X, m.Location.Y - height - 10);
                }
            }
            if (remove != null)
            {
                _methods.Remove(remove);
                Element.Class.Methods.Remove(remove.Method);
            }

            _element.clear();
            _element.draw();
            foreach (Control c in AfterMethod)
            {
                c.Location = new Point(c.Location.X, c.Location.Y - height - 10);
            }
            WhiteBoard.Board.drawAll(-1);
        }

        // Dessine l'élément
        public static void drawElement()
        {
            _element.clear();
            _element.draw();
        }

        // Evenement Changement du titre (permet le changement du titre apres chaque changement dans le textinput)
        public static void titleChanged(object sender, EventArgs e)
        {
            // Sets the model name from the text box that raised the event, then redraws the class
            // shape so the new name shows at once.
            _element.Class.Name = ((TextInput)sender).Text;
            _element.clear();
            _element.draw();
        }

        // Evenement supprimer élément (supprimer un élément)
        public static void remove(object sender, EventArgs e)
        {
            // The class and each of its relationships are removed from the context and saved in
            // one SaveChanges, together with the project's LastChange stamp. The shape is then
            // taken off the board and _element is set to null, so the other handlers need a new
            // draw before use.
            MainContext.Context.Remove(Element.Class);
            foreach(GraphicRelationship r in _element.Relationships)
            {
                MainContext.Context.Remove(r.Relationship);
            }
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
            WhiteBoard.remove(_element);
            _element.remove();
            _element = null;
        }

        // Evenement ajotuer attribut (Ajoute un attribut et le sauvegarde)
        public static void addAttribute(object sender, EventArgs e)
        {
            // The new attribute is added to the class's list and to the context, then saved at
            // once along with the project's LastChange.
            Kernel.UML.Attribute a = new Kernel.UML.Attribute(Element.Class);
            Element.Class.Attributes.Add(a);

            MainContext.Context.Add(a);
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();

            // The new index comes from _indexAtt, which only grows until the panel is cleared,
            // so indexes stay unique after removals.
            AttributeListing al = new AttributeListing(Parent, new int[] { 25, NextAttributeY }, _indexAtt, a, true);
            // The row takes the old NextAttributeY. The counters, the panel height and every
            // control below the attributes then move by its height plus 10.
            NextAttributeY += al.Height + 10;
            NextMethodY += al.Height + 10;
            Parent.Height += al.Height + 10;
            _indexAtt++;
            _attributes.Add(al);
            _element.clear();
            _element.draw();
            foreach (Control c in AfterAttribut)
            {
                c.Location = new Point(c.Location.X, c.Location.Y + al.Height + 10);
            }
            WhiteBoard.Board.drawAll(-1);
        }

        // Evenement ajouter methode ( Ajoute une methode et la sauvegarde)
        public static void addMethod(object sender, EventArgs e)
        {
            // Same sequence as addAttribute, but only NextMethodY and the controls in AfterMethod
            // move.
            Kernel.UML.Method m = new Kernel.UML.Method(Element.Class);
            Element.Class.Methods.Add(m);

            MainContext.Context.Add(m);
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();

            MethodListing ml = new MethodListing(Parent, new int[] { 25, NextMethodY }, _indexMeth, m, true);
            // The row joins AfterAttribut so that attribute rows added later push it down.
            AfterAttribut.Add(ml);
            NextMethodY += ml.Height + 10;
            Parent.Height += ml.Height + 10;
            _indexMeth++;
            _methods.Add(ml);
            _element.clear();
            _element.draw();
            foreach (Control c in AfterMethod)
            {
                c.Location = new Point(c.Location.X, c.Location.Y + ml.Height + 10);
            }
            WhiteBoard.Board.drawAll(-1);
        }

        // Evenement qui sauvegarde la class dans la base de donnée
        public static void saveClass(object sender, EventArgs e)
        {
            // Runs when the name field loses focus and writes the rename made by titleChanged,
            // along with the project's LastChange.
            MainContext.Context.Update(Element.Class);
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
        }
    }
}
