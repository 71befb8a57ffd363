using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UMLight.Controller;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;
using UMLight.Kernel.UML;
using UMLight.GraphicInterface.Drawable.Component;
using UMLight.GraphicInterface.ScrollBar;
using UMLight.GraphicInterface.Drawable.ToolClasses;
using UMLight.GraphicInterface.Drawable.SettingsPanel;

namespace UMLight.GraphicInterface.Drawable{
	/// <summary>
	/// Single board shared through static state: the last constructed instance becomes Board, and
	/// the children and selection lists are static.
	/// </summary>
	class WhiteBoard : ScrollBarContent{

        /// <summary>
        /// Getter et Setter des attribut utilisée pour le WhiteBoard
        /// </summary>
        internal static WhiteBoard Board
        {
            get { return _board; }
            private set { _board = value; }
        }
        
        internal static UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar ToolBar
        {
            get { return _toolBar; }
            set { _toolBar = value; }
        }

        internal static List<InterfaceDrawable> Children
        { 
            get { return _children; }
            private set { _children = value; }
        }
        
        internal static ScrollBarContainer ScrollBarContainer
        {
            get { return _scrollBarContainer; }
            private set { _scrollBarContainer = value; }
        }


        /// <summary>
        /// Clique suivit par l'utilisateur
        /// </summary>
        bool _mouseDown;
        /// <summary>
        /// Coordonnée de la souris lors du déplacement pour déplacer les éléments séléctionnée
        /// </summary>
        int[] _mouseCoord;
        /// <summary>
        /// Relation lors de la création d'une relation avec l'utilisateur pas encore finalisée
        /// </summary>
        GraphicRelationship _actualDrawRelationship;

        private static WhiteBoard _board = null;
        private static UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar _toolBar = null;
        private static ScrollBarContainer _scrollBarContainer = null;
        /// <summary>
        /// Draw order comes from this list: relations first, then classes over them.
        /// </summary>
        private static List<InterfaceDrawable> _children = new List<InterfaceDrawable>();
        private static List<InterfaceDrawable> _selectedElement = new List<InterfaceDrawable>();
        private static Panel _settingsPanel = null;
        

        /// <summary>
        /// construction du WhiteBoard
        /// </summary>
        public WhiteBoard()
        {

            // Each new board replaces the static Board, but the static lists are not reset.
            Board = this;
            _actualDrawRelationship = null;
            _mouseDown = false;

            this.Resize += eventBoardResize;

        }
        /// <summary>
        /// Permet de définir le panneau de paramètres puis d'attacher les événements du WhiteBoard
        /// </summary>
        public static void setSettingsPanel(Panel settingsPanel)
        {
            _settingsPanel = settingsPanel;
            // init needs Board and ToolBar already set; calling setSettingsPanel twice attaches
            // every handler twice.
            init();
        }
        /// <summary>
        /// Permet de setter la barre de défilement permettant de cliquer sur le WhiteBoard, est appelée dans la vue du WhiteBoard
        /// </summary>
        public static void setScrollbar(ScrollBarContainer scrollbar)
        {
            if (ScrollBarContainer == null)
            {
                // Only the first scrollbar is kept; later calls are ignored.
                ScrollBarContainer = scrollbar;
            }
        }

        /// <summary>
        /// Attache les evenements liés au WhiteBoard
        /// </summary>
        public static void init()
        {
            _board.Click += _board.eventClick;
            // Both Move and LocationChanged redraw, because scrolling moves the board and drawing
            // on it is not kept.
            _board.Move += _board.eventMoveBoard;
            _board.LocationChanged += _board.eventMoveBoard;
            // A paint clears the board to its background, so the children are drawn again after it.
            _board.Paint += _board.eventMoveBoard;
            _board.MouseDown += _board.eventMouseDown;
            _board.MouseUp += _board.eventMouseUp;
            _board.MouseMove += _board.eventMouseMove;

            UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.SubSelectChanged.Add(Board.customEventToolChanged);

            SettingsPanelGeneral.draw(_settingsPanel, _selectedElement);
        }

        /// <summary>
        /// méthode permettant de dessiner tous les éléments du WhiteBoard
        /// </summary>
        public void drawAll(int step = -1)
        {
            // Step 0 draws only relations, 1 only classes, and -1 both, relations first so classes
            // cover the line ends.
            if (step == 0 || step == -1)
            {
                foreach (InterfaceDrawable child in _children)
                {
                    if (typeof(GraphicRelationship).IsInstanceOfType(child))
                    {
                        child.draw();
                    }
                }
            }
 
            if (step == 1 || step == -1)
            {
                foreach (InterfaceDrawable child in _children)
                {
                    if (typeof(GraphicClass).IsInstanceOfType(child))
                    {
                        child.draw();
                    }
                }
            }
        }

        /// <summary>
        /// fonction permettant de charger le projet à l'écran (après avoir setter les échos du project)
        /// </summary>
        public void loadProject()
        {
            //on init le scroller
            ScrollBarContainer.initInfiniteSize();

            //on charge les classes
            Dictionary<Guid,GraphicClass> graphicClassList = new Dictionary<Guid, GraphicClass>();
            // Classes are loaded first and indexed by Guid so relation sides can find their
            // graphic class.
            foreach (Class uClass in ProjectController.Project.getClasses())
            {
                uClass.load();
                GraphicClass graphicClass = new GraphicClass(uClass, this);

                MainContext.Context.Attach(graphicClass.Class);


                _children.Add(graphicClass);
                graphicClassList.Add(uClass.Guid, graphicClass);
            }



            //puis on charge les relation
            foreach (Relationship relationship in ProjectController.Project.getRelationships())
            {
                relationship.load();

                MainContext.Context.Attach(relationship);


                // Only relations with exactly two sides are shown; others are attached to the
                // context but not drawn.
                if(relationship.Sides.Count == 2)
                {
                    int i = 0;
                    GraphicRelationship relation = null;
                    foreach (Side side in relationship.Sides)
                    {
                        MainContext.Context.Attach(side);


                        switch (i)
                        {
                            // The first side creates the graphic relation and the second completes
                            // it; the order of Sides decides which class is first.
                            case 0:

                                // Indexing by Guid throws if a side points to a class that is not
                                // in the project.
                                relation = new GraphicRelationship(this, graphicClassList[side.Class.Guid], side.Relationship, side);
                                

                                graphicClassList[side.Class.Guid].Relationships.Add(relation);
                                _children.Add(relation);
                                break;

                            case 1:

                                relation.addClass(graphicClassList[side.Class.Guid], side);
                                relation.Posed = true;
                                graphicClassList[side.Class.Guid].Relationships.Add(relation);
                                break;
                        }

                        i++;
                    }
                }

            }

            Board.drawAll();
        }

        /// <summary>
        /// méthode permettant à l'utilisateur de déselectioner tous les éléments du WhiteBoard
        /// </summary>
        public void unselectAll()
        {
            foreach(InterfaceDrawable child in _children)
            {
                _selectedElement.Remove(child);
                child.unselect();

                SettingsPanelGeneral.draw(_settingsPanel, _selectedElement);
            }
            drawAll();
        }

        /// <summary>
        /// méthode permettant de supprimer un élément du whiteboard
        /// </summary>
        /// <param name="child">élément à supprimer</param>
        public static void remove(InterfaceDrawable child)
        {
            _children.Remove(child);
            _selectedElement.Remove(child);
            SettingsPanelGeneral.draw(_settingsPanel, _selectedElement);
        }

        /// <summary>
        /// méthode permettant de supprimer tous les enfants du WhiteBoard
        /// </summary>
        public static void clear()
        {
            _children.Clear();
            _selectedElement.Clear();
            SettingsPanelGeneral.draw(_settingsPanel, _selectedElement);
        }

        /// <summary>
        /// Cette fonction permet de récupérer le clique e l'utilisateur sur le WhiteBoard, se cliquer ce fera sur les UMLToolClass, 
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventClick(object sender, EventArgs e)
        {
            // Screen cursor to board coordinates: subtract the three parent offsets, then subtract
            // the board's own Location, which is negative when scrolled.
            int x = System.Windows.Forms.Cursor.Position.X - this.Parent.Location.X - this.Parent.Parent.Location.X - this.Parent.Parent.Parent.Location.X + (this.Location.X) * -1;
            int y = System.Windows.Forms.Cursor.Position.Y - this.Parent.Location.Y - this.Parent.Parent.Location.Y - this.Parent.Parent.Parent.Location.Y + (this.Location.Y) * -1;

            // Empirical correction toward the cursor tip, 10 pixels left and one cursor height up;
            // mouse down does not apply it.
            x -= 10;
            y -= System.Windows.Forms.Cursor.Current.Size.Height;
            this.Focus();

            switch (UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.Selected.Name)
            {

                

                // Si l'utilisateur est sur le tool select, il peut séléctionner autant d'élément qu'il le veut en maintenant la touche shift appuyée
                case "UMLToolSelect":


                    foreach (InterfaceDrawable child in _children)
                    {
                        // Classes that are being dragged are skipped, so releasing after a drag
                        // does not toggle their selection.
                        if (!typeof(GraphicClass).IsInstanceOfType(child) || (child as GraphicClass).InMove == false || !typeof(GraphicClass).IsInstanceOfType(child))
                        {



                            // Clicking an unselected element selects it; without Shift every other
                            // element, including clicked selected ones, is unselected.
                            if (child.getInCoord(x, y) && child.getSelect() == false)
                            {
                                _selectedElement.Add(child);
                                child.select();
                            }
                            else if (child.getInCoord(x, y) && child.getSelect() == true || Control.ModifierKeys != Keys.Shift)
                            {
                                _selectedElement.Remove(child);
                                child.unselect();
                            }
                        }
                    }
                    
                    SettingsPanelGeneral.draw(_settingsPanel, _selectedElement);
                    drawAll();

                    break;

                // Si l'utilisateur est sur le tool class, il peut cliquer ou il souhaite pour ajouter une nouvelle classe
                case "UMLToolClass":

                    // The new class is saved at once: it is added, the project change time is
                    // updated, and everything is saved in one call.
                    GraphicClass newClass = new GraphicClass(new Class("Classe", ProjectController.Project, x, y, false), this);

                    _children.Add(newClass);


                    MainContext context = MainContext.Context;
                    context.Add(newClass.Class);
                    ProjectController.Project.LastChange = DateTime.Now;
                    context.Update(ProjectController.Project);
                    context.SaveChanges();


                    context.Attach(newClass.Class);


                    break;

                // Si l'utilisateur est sur le tool relation, il peut cliquer sur une classe pour fixer la première extrémité d'une relation et ensuite cliquer sur une 
                // autre classe pour fixer la deuxième extrémité, s'il ne cliquer pas sur une classe la relation suivra le curseur jusqu'à la séléction d'une classe ou
                // l'annulation de la relation en appuyant sur la touche supp
                case "UMLToolRelationship":
                    foreach (InterfaceDrawable child in _children)
                    {
                        if (typeof(GraphicClass).IsInstanceOfType(child))
                        {
                            // First click on a class starts a relation with one side and saves it,
                            // so an unfinished relation already exists in the database.
                            if (child.getInCoord(x, y) && _actualDrawRelationship == null)
                            {
                                Kernel.UML.Relationship relationship = new Kernel.UML.Relationship();
                                relationship.Name = "Relation";
                                Side firstSide = new Side((child as GraphicClass).Class, relationship, "0..*");
                               
                                _actualDrawRelationship = new GraphicRelationship(this, (child as GraphicClass), relationship, firstSide);

                                _actualDrawRelationship.setNotPosedCoord(System.Windows.Forms.Cursor.Position.X - this.Parent.Location.X - this.Parent.Parent.Location.X - this.Parent.Parent.Parent.Location.X + (this.Location.X) * -1, System.Windows.Forms.Cursor.Position.Y - this.Parent.Location.Y - this.Parent.Parent.Location.Y - this.Parent.Parent.Parent.Location.Y + (this.Location.Y) * -1);

                                _children.Add(_actualDrawRelationship);
                               (child as GraphicClass).Relationships.Add(_actualDrawRelationship);

                                MainContext.Context.Add(relationship);
                                MainContext.Context.Add(firstSide);
                                ProjectController.Project.LastChange = DateTime.Now;
                                MainContext.Context.Update(ProjectController.Project);
                                MainContext.Context.SaveChanges();


                                MainContext.Context.Attach(relationship);
                                MainContext.Context.Attach(firstSide);
                                
                                // Return stops at the first class hit, so overlapping classes only
                                // start one relation.
                                return; 
                            }
                            else if (child.getInCoord(x, y) && _actualDrawRelationship != null)
                            {
                                _actualDrawRelationship.clear();

                                //Draw relationship and set seconde side
                                Side clickedSide = new Side((child as GraphicClass).Class, _actualDrawRelationship.Relationship, "0..*");
                                // addClass reports whether the second side was accepted; if not,
                                // the relation stays open and keeps following the cursor.
                                _actualDrawRelationship.Posed = _actualDrawRelationship.addClass(child as GraphicClass, clickedSide);
                                if (_actualDrawRelationship.Posed)
                                {
                                    (child as GraphicClass).Relationships.Add(_actualDrawRelationship);
                                    _actualDrawRelationship.draw();

                                    MainContext.Context.Add(_actualDrawRelationship.Classes[child as GraphicClass]);
                                    ProjectController.Project.LastChange = DateTime.Now;
                                    MainContext.Context.Update(ProjectController.Project);
                                    MainContext.Context.SaveChanges();


                                    MainContext.Context.Attach(_actualDrawRelationship.Classes[child as GraphicClass]);



                                    // Clearing the pending relation lets the next click start a
                                    // new one.
                                    _actualDrawRelationship = null;
                                    drawAll();
                                }
                                return;
                            }
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Cette fonction permet de redessiner le WhiteBoard lors de son déplacement
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventMoveBoard(object sender, EventArgs e)
        {
            this.drawAll();
        }

        /// <summary>
        /// Cette fonction permet de récupérer le clique e l'utilisateur sur le WhiteBoard, se cliquer ce fera sur les UMLToolClass, 
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventMouseDown(object sender, EventArgs e)
        {
            // Stores board coordinates with the same 10 pixel and cursor-height offsets that move
            // subtracts, so the first drag step moves by the cursor's change only.
            _mouseDown = true; //utilisé pour savoir si le clique pour bouger le WhiteBoard est suivit par un second déplacement qui est la fin du clique

            int x = System.Windows.Forms.Cursor.Position.X - this.Parent.Location.X - this.Parent.Parent.Location.X - this.Parent.Parent.Parent.Location.X + (this.Location.X) * -1;
            int y = System.Windows.Forms.Cursor.Position.Y - this.Parent.Location.Y - this.Parent.Parent.Location.Y - this.Parent.Parent.Parent.Location.Y + (this.Location.Y) * -1;
            x -= 10;
            y -= System.Windows.Forms.Cursor.Current.Size.Height;

            _mouseCoord = new int[]{ x, y};
        }


        /// <summary>
        /// Cette fonction permet de récupérer la fin du clique e l'utilisateur sur le WhiteBoard, cela permet de finir le déplacement du WhiteBoard, cela permet d'optimiser
        /// les calculs
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventMouseUp(object sender, EventArgs e)
        {
            // Sets true, not false, so _mouseDown stays true after the first click; dragging is
            // stopped by clearing _mouseCoord.
            _mouseDown = true;
            _mouseCoord = null;
            foreach (InterfaceDrawable child in _children)
            {
                if (typeof(GraphicClass).IsInstanceOfType(child))
                {
                    // Only selected classes that moved are saved, one save per class, at the end
                    // of the drag.
                    if (child.getSelect() && (child as GraphicClass).InMove)
                    {
                        (child as GraphicClass).InMove = false;
                        MainContext context = MainContext.Context;
                        context.Update((child as GraphicClass).Class);
                        ProjectController.Project.LastChange = DateTime.Now;
                        context.Update(ProjectController.Project);
                        context.SaveChanges();
                    }
                }
            }

        }

        /// <summary>
        /// Cette fonction permet de récupérer les mouvement de la sourit de l'utilisateur
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventMouseMove(object sender, EventArgs e)
        {
            int x = System.Windows.Forms.Cursor.Position.X - this.Parent.Location.X - this.Parent.Parent.Location.X - this.Parent.Parent.Parent.Location.X + (this.Location.X) * -1;
            int y = System.Windows.Forms.Cursor.Position.Y - this.Parent.Location.Y - this.Parent.Parent.Location.Y - this.Parent.Parent.Parent.Location.Y + (this.Location.Y) * -1;
            x -= 10;
            y -= System.Windows.Forms.Cursor.Current.Size.Height;

            if (_mouseDown && _mouseCoord != null && UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.Selected.Name == "UMLToolSelect")
            {

                // Classes move by the change since the last event, then the reference point is
                // updated so steps do not add up twice.
                int tmpX = x - _mouseCoord[0];
                int tmpY = y - _mouseCoord[1];

                _mouseCoord = new int[] { x, y };
                foreach (InterfaceDrawable child in _children)
                {
                    if (typeof(GraphicClass).IsInstanceOfType(child) && child.getSelect())
                    {
                        (child as GraphicClass).InMove = true;
                        (child as GraphicClass).move(tmpX, tmpY);
                    }
                }

                drawAll();
                return;
            }
            else if(_actualDrawRelationship != null)
            {
                // An unfinished relation follows the cursor while it is not placed.
                _actualDrawRelationship.move(x, y); 
                drawAll();
                return;
            }

            if (UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.Selected.Name == "UMLToolSelect")
            {
                foreach (InterfaceDrawable child in _children)
                {
                    if (typeof(GraphicRelationship).IsInstanceOfType(child))
                    {
                        // The hand cursor stays only while over a relation; the first hit stops
                        // the search.
                        if (child.getInCoord(x, y))
                        {
                            this.Cursor = Cursors.Hand;
                            return;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            
        }


        /// <summary>
        /// Cette fonction permet de récupérer l'événement lors du redimensioonnage du WhiteBoard
        /// </summary>
        /// <param name="sender">élément où l'événement a pris place</param>
        /// <param name="e">argument de l'evenement</param>
        public void eventBoardResize(object sender, EventArgs e)
        {
            drawAll();
        }

        /// <summary>
        /// Cette fonction permet de récupérer l'événement lors du changement d'outil dans la ToolBar
        /// </summary>
        public void customEventToolChanged()
        {
            //Like the other tools, we need to reset actual draw element.
            if (UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.Selected.Name != "UMLToolRelationship" && _actualDrawRelationship != null)
            {
                // Switching away from the relation tool drops the half drawn relation.
                _actualDrawRelationship.remove();
                _actualDrawRelationship = null;
            }
            // Leaving the select tool clears the selection so the settings panel goes empty.
            if (UMLight.GraphicInterface.Drawable.ToolClasses.ToolBar.Selected.Name != "UMLToolSelect" && _selectedElement.Count > 0)
            {
                this.unselectAll();
            }
        }
    }
}
