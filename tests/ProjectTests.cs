/*
 * Drives the project list and the diagram board of a signed-in window, checking each action both
 * on screen and in what stored() reads back from the database. The helpers build on each other.
 * openEmptyBoard creates and opens an empty project "Banque" with a chosen tool. openTwoClassBoard
 * adds two classes to that board, and openLinkedBoard draws two linked classes on it. _place is
 * the shared first click point. Board contents are read from the static WhiteBoard.Children, so
 * every test works on the one board currently open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using UMLight.Controller;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Drawable;
using UMLight.GraphicInterface.Drawable.Component;
using UMLight.GraphicInterface.Menu;
using UMLight.GraphicInterface.Text;
using UMLight.Kernel.ProjectClasses;
using Xunit;

namespace UMLight.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void newProjectIsCreatedOnlyWithANameAndAShortDescription()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.click(window, "btnNewProject");
            Ui.click(window, "btnNewProject");
            Popup popup = Ui.popup();
            // A new project's popup shows no "Supprimer"; deleting is offered only when an
            // existing project is opened for editing.
            Assert.DoesNotContain(Ui.all<ClassicButton>(popup), b => b.Visible && b.Text == "Supprimer");

            // Each invalid entry turns the matching label red instead of saving. The cases are an
            // empty name, a 33-character name (one more than the Projects table's 32) and a
            // 257-character description (one more than its 256).
            Ui.fillProjectPopup("", "Comptes");
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphName").ForeColor);
            Ui.fillProjectPopup(new string('a', 33), "Comptes");
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphName").ForeColor);
            Ui.fillProjectPopup("Banque", new string('a', 257));
            Assert.Equal(Color.Red, Ui.find<Paragraph>(popup, "prgphDesc").ForeColor);
            // None of the three rejected attempts may reach the database.
            Assert.Equal(0, Ui.stored().Projects.Count());

            Ui.fillProjectPopup("Banque", "Comptes");
            // Users is loaded with Include so that the rank row linking the creator to the project
            // can be read from this fresh query.
            Project stored = Ui.stored().Projects.Include(p => p.Users).Single();
            Assert.Equal("Comptes", stored.Description);
            Assert.Equal("admin", stored.Users.Single().Rank);
            Assert.Contains(Ui.all<Label>(window), l => l.Text == "     Banque");
        }

        [Fact]
        public void editingAProjectSavesItsNameAndDescription()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.seedProject("Banque");

            // Clicking the row's name label opens the same popup, already filled with the
            // project's current name.
            Ui.click(Ui.button<Label>(window, "     Banque"));
            Assert.Equal("Banque", Ui.find<TextInput>(Ui.popup(), "inputName").Text);
            Ui.fillProjectPopup("Agence", "Guichets");

            Project stored = Ui.stored().Projects.Single();
            Assert.Equal(("Agence", "Guichets"), (stored.Name, stored.Description));
            Assert.Contains(Ui.all<Label>(window), l => l.Text == "     Agence");
        }

        [Fact]
        public void deletingAProjectRemovesItsWholeDiagram()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.seedProject("Banque");
            Ui.seedProject("Agence");

            Ui.click(Ui.button<Label>(window, "     Banque"));
            // The popup is looked up again before the second "Supprimer", so the deletion goes
            // through two popups in turn.
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Supprimer"));
            Ui.click(Ui.button<ClassicButton>(Ui.popup(), "Supprimer"));

            var stored = Ui.stored();
            Assert.Equal("Agence", stored.Projects.Single().Name);
            // Each seeded project holds one rank, two classes, two attributes, two methods, one
            // relationship and two sides, as the opening test below shows. With only "Agence"
            // left, exactly one such set must remain, so nothing of "Banque" survives.
            Assert.Equal((1, 2, 2, 2, 1, 2), (stored.UserProjectRanks.Count(), stored.Classes.Count(), stored.Attributes.Count(), stored.Methods.Count(), stored.Relationships.Count(), stored.Sides.Count()));
            Assert.DoesNotContain(Ui.all<Label>(window), l => l.Text == "     Banque");
        }

        [Fact]
        public void openingAProjectShowsItsClassesAndRelationships()
        {
            mainWindow window = Ui.openSignedIn();
            Ui.seedProject("Banque");

            Ui.openProject(window, "Banque");

            Assert.True(Ui.find<AbstractMenu>(window, "menuProjectLoad").Visible);
            Assert.True(Ui.boardShows(new Rectangle(150, 100, 100, 100)));
            GraphicClass[] classes = WhiteBoard.Children.OfType<GraphicClass>().ToArray();
            // Names are sorted so that the check does not depend on the order of the board's
            // children.
            Assert.Equal(new[] { "Client", "Compte" }, classes.Select(c => c.Class.Name).OrderBy(n => n));
            Assert.All(classes, c => Assert.Equal(("nom", "lire"), (c.Class.Attributes.Single().Name, c.Class.Methods.Single().Name)));
            GraphicRelationship relationship = WhiteBoard.Children.OfType<GraphicRelationship>().Single();
            // The loaded relationship must be Posed, which is the state a relationship reaches
            // once both of its classes have been clicked with the relationship tool.
            Assert.True(relationship.Posed);
            Assert.Equal(2, relationship.Classes.Count);
        }

        /// <summary>
        /// The shared first click point; the other points in each test are offsets from it.
        /// </summary>
        private static readonly Point _place = new Point(400, 400);

        /// <summary>
        /// Signed in, on the board of a new empty project, with the given tool.
        /// </summary>
        private static mainWindow openEmptyBoard(string tool)
        {
            // A new project is used rather than seedProject, so the board starts without any
            // class.
            mainWindow window = Ui.openSignedIn();
            Ui.newProject(window, "Banque", "Comptes");
            Ui.openProject(window, "Banque");
            Ui.click(window, tool);
            return window;
        }

        [Fact]
        public void theClassToolAddsAClassWhereTheBoardIsClicked()
        {
            openEmptyBoard("UMLToolClass");

            Ui.clickBoard(_place);
            Ui.clickBoard(new Point(_place.X + 150, _place.Y + 60));

            // Sorting by CoordX puts the first click first. The second click is 150 to the right
            // and 60 below, so the stored coordinates must differ by exactly (150, 60) whatever
            // shift the board applies between a click and a stored point.
            var stored = Ui.stored().Classes.OrderBy(c => c.CoordX).ToList();
            Assert.Equal(2, stored.Count);
            Assert.Equal((150, 60), (stored[1].CoordX - stored[0].CoordX, stored[1].CoordY - stored[0].CoordY));
            Assert.Equal(2, WhiteBoard.Children.OfType<GraphicClass>().Count());
        }

        [Fact]
        public void theBoardStillStoresAClassAfterItsProjectIsEditedFromItsTitle()
        {
            mainWindow window = openEmptyBoard("UMLToolClass");

            // Editing the project from the board's title must leave the board tied to the same
            // project, so the class added next is stored under the renamed project.
            Ui.click(window, "titleProjectLoader");
            Ui.fillProjectPopup("Agence", "Guichets");
            Ui.clickBoard(_place);

            Project stored = Ui.stored().Projects.Include(p => p.Classes).Single();
            Assert.Equal(("Agence", 1), (stored.Name, stored.Classes.Count));
        }

        /// <summary>
        /// On a new board, two classes added with the class tool, at _place and at second.
        /// </summary>
        private static mainWindow openTwoClassBoard(Point second)
        {
            mainWindow window = openEmptyBoard("UMLToolClass");
            Ui.clickBoard(_place);
            Ui.clickBoard(second);
            return window;
        }

        [Fact]
        public void theSelectToolSelectsTheClickedClassAndStoresTheDraggedPlace()
        {
            Point second = new Point(_place.X + 200, _place.Y);
            mainWindow window = openTwoClassBoard(second);
            Ui.click(window, "UMLToolSelect");
            GraphicClass[] classes = WhiteBoard.Children.OfType<GraphicClass>().ToArray();

            Ui.clickBoard(_place);
            // classes keeps the order in which the classes were added. Selection follows the
            // click, so selecting the second class deselects the first.
            Assert.Equal(new[] { true, false }, classes.Select(c => c.getSelect()));
            Ui.clickBoard(second);
            Assert.Equal(new[] { false, true }, classes.Select(c => c.getSelect()));
            // The first class is selected again so that the drag moves it rather than the second.
            Ui.clickBoard(_place);

            // For example, if the first class starts at (x, y), a drag of 40 right and 70 down
            // must give (x + 40, y + 70) on the board object and in the database alike, while the
            // second class keeps its stored X.
            int[] before = { classes[0].Class.CoordX, classes[0].Class.CoordY };
            Ui.dragBoard(_place, new Point(_place.X + 40, _place.Y + 70));
            var stored = Ui.stored().Classes.Single(c => c.Guid == classes[0].Class.Guid);
            Assert.Equal((classes[0].Class.CoordX, classes[0].Class.CoordY), (stored.CoordX, stored.CoordY));
            Assert.Equal((before[0] + 40, before[1] + 70), (stored.CoordX, stored.CoordY));
            Assert.Equal(classes[1].Class.CoordX, Ui.stored().Classes.Single(c => c.Guid == classes[1].Class.Guid).CoordX);
        }

        [Fact]
        public void theRelationshipToolLinksTwoClickedClassesAndChangingToolDropsAnUnfinishedOne()
        {
            // The second class is 250 below and 3 to the left of the first, so the link between
            // them is nearly vertical. The later click at (+8, +125) falls about halfway along it,
            // roughly 9 pixels to one side of the line.
            Point second = new Point(_place.X - 3, _place.Y + 250);
            mainWindow window = openTwoClassBoard(second);

            Ui.click(window, "UMLToolRelationship");
            // A relationship started on one class and then left by switching tools must not stay
            // on the board.
            Ui.clickBoard(_place);
            Ui.click(window, "UMLToolSelect");
            Assert.Empty(WhiteBoard.Children.OfType<GraphicRelationship>());

            Ui.click(window, "UMLToolRelationship");
            Ui.clickBoard(second);
            Ui.clickBoard(_place);
            Assert.True(WhiteBoard.Children.OfType<GraphicRelationship>().Single().Posed);
            Ui.click(window, "UMLToolSelect");
            Ui.clickBoard(new Point(_place.X + 8, _place.Y + 125));
            Assert.True(WhiteBoard.Children.OfType<GraphicRelationship>().Single().getSelect());
            // ToList brings the sides into memory before they are grouped. Taking the group with
            // two sides limits the check to the finished relationship, even if the dropped attempt
            // left a side stored.
            var sides = Ui.stored().Sides.Include(s => s.Relationship).ToList().GroupBy(s => s.RelationshipId).Single(g => g.Count() == 2);
            Assert.Equal("Relation", sides.First().Relationship.Name);
            Assert.Equal(new[] { "0..*", "0..*" }, sides.Select(s => s.Multiplicity));
            // The two sides must point at two different classes, not twice at the same one.
            Assert.Equal(2, sides.Select(s => s.ClassId).Distinct().Count());
        }

        [Fact]
        public void theBackButtonOfTheBoardReturnsToTheProjectListAndTheProjectOpensAgain()
        {
            mainWindow window = openLinkedBoard(new Point(_place.X + 300, _place.Y));
            Assert.Equal("< Liste des projets", Ui.find<Label>(window, "btnBack").Text);

            Ui.click(window, "btnBack");
            Assert.True(Ui.find<AbstractMenu>(window, "menuProjectList").Visible);
            // Leaving the board clears the project held by ProjectController.
            Assert.Null(ProjectController.Project);

            Ui.openProject(window, "Banque");
            Assert.Equal(2, WhiteBoard.Children.OfType<GraphicClass>().Count());
            Assert.True(WhiteBoard.Children.OfType<GraphicRelationship>().Single().Posed);
        }

        private static Control settingsPanel(mainWindow window)
        {
            return Ui.find<Control>(window, "scrollbarContentProjectDetailed");
        }

        [Fact]
        public void theClassPanelStoresTheNameAttributesMethodsAndDeletion()
        {
            // High enough on the board that a class with several methods is seen whole.
            Point place = new Point(_place.X, _place.Y - 150);
            mainWindow window = openEmptyBoard("UMLToolClass");
            Ui.clickBoard(place);
            Ui.click(window, "UMLToolSelect");
            Ui.clickBoard(place);
            Control panel = settingsPanel(window);

            // The first text input in the class panel is the title. Its value is checked in
            // storage only after OnLeave is raised.
            TextInput title = Ui.all<TextInput>(panel).First();
            title.Text = "Compte";
            Ui.raise(title, "OnLeave", System.EventArgs.Empty);
            Assert.Equal("Compte", Ui.stored().Classes.Single().Name);

            // The first "Ajouter" adds an attribute and the last adds a method. The select and
            // text inputs then come in that order, once the title input is skipped.
            Ui.click(Ui.all<ClassicButton>(panel).First(b => b.Text == "Ajouter"));
            Ui.click(Ui.all<ClassicButton>(panel).Last(b => b.Text == "Ajouter"));
            SelectInput[] scopes = Ui.all<SelectInput>(panel).ToArray();
            TextInput[] names = Ui.all<TextInput>(panel).Skip(1).ToArray();
            scopes[0].Text = "Public";
            names[0].Text = "solde";
            Ui.raise(names[0], "OnLeave", System.EventArgs.Empty);
            scopes[1].Text = "Privé";
            names[1].Text = "debiter";
            Ui.raise(names[1], "OnLeave", System.EventArgs.Empty);
            var stored = Ui.stored();
            Kernel.UML.Attribute attribute = stored.Attributes.Single();
            Kernel.UML.Method method = stored.Methods.Single();
            // The test sets only scope and name, so "string" is the type a new attribute gets by
            // default.
            Assert.Equal(("solde", "Public", "string"), (attribute.Name, attribute.Scope, attribute.Type));
            Assert.Equal(("debiter", "Privé"), (method.Name, method.Scope));

            // ToArray collects the "X" buttons before any click, since each removal changes the
            // panel's controls.
            foreach (ClassicButton remove in Ui.all<ClassicButton>(panel).Where(b => b.Text == "X").ToArray())
                Ui.click(remove);
            stored = Ui.stored();
            Assert.Equal((0, 0), (stored.Attributes.Count(), stored.Methods.Count()));

            // With no attribute left, each new method sits right above its "Ajouter" and inside
            // the box.
            ClassicButton addMethod = Ui.all<ClassicButton>(panel).Last(b => b.Text == "Ajouter");
            for (int i = 0; i < 3; i++)
                Ui.click(addMethod);
            Assert.True(Ui.all<TextInput>(panel).Last().Bottom < addMethod.Top);
            GraphicClass box = WhiteBoard.Children.OfType<GraphicClass>().Single();
            // Coord is used as the box's centre, so centre Y plus half the height plus 2 is just
            // under the bottom edge. That 10-pixel strip must be empty, showing the three new
            // methods did not push the box taller than it is drawn.
            Assert.False(Ui.boardShows(new Rectangle(box.Coord[0] - box.Width / 2, box.Coord[1] + box.Height / 2 + 2, box.Width, 10)));

            // A second class is added 250 to the right, then the first is selected again so that
            // the deletion below targets it.
            Ui.click(window, "UMLToolClass");
            Ui.clickBoard(new Point(place.X + 250, place.Y));
            Ui.click(window, "UMLToolSelect");
            Ui.clickBoard(place);
            Ui.click(Ui.all<ClassicButton>(panel).Last(b => b.Text == "Ajouter"));
            Ui.click(Ui.button<ClassicButton>(panel, "Supprimer"));
            // The class left is the new one with the default name "Classe". The method added just
            // before the deletion went with its class.
            Assert.Equal("Classe", Ui.stored().Classes.Single().Name);
            Assert.Equal(0, Ui.stored().Methods.Count());
            Assert.Single(WhiteBoard.Children.OfType<GraphicClass>());
        }

        /// <summary>
        /// Two classes side by side and a relationship between them, with the select tool.
        /// </summary>
        private static mainWindow openLinkedBoard(Point second)
        {
            mainWindow window = openEmptyBoard("UMLToolSelect");
            Ui.drawLinkedClasses(window, _place, second);
            return window;
        }

        [Fact]
        public void theRelationshipPanelStoresTheNameMultiplicitiesAndDeletion()
        {
            Point second = new Point(_place.X + 300, _place.Y);
            mainWindow window = openLinkedBoard(second);
            // With the second class 300 to the right, a click 150 to the right of _place lands
            // midway on the relationship line.
            Ui.clickBoard(new Point(_place.X + 150, _place.Y));
            Control panel = settingsPanel(window);
            Assert.True(WhiteBoard.Children.OfType<GraphicRelationship>().Single().getSelect());

            TextInput title = Ui.all<TextInput>(panel).Single();
            title.Text = "possede";
            Ui.raise(title, "OnLeave", System.EventArgs.Empty);
            SelectInput[] multiplicities = Ui.all<SelectInput>(panel).ToArray();
            // Setting Text on a multiplicity is enough to store it, without OnLeave. The stored
            // values are compared sorted because the order of the sides in the table is not relied
            // on.
            multiplicities[0].Text = "1..1";
            multiplicities[1].Text = "0..1";
            var stored = Ui.stored();
            Assert.Equal("possede", stored.Relationships.Single().Name);
            Assert.Equal(new[] { "0..1", "1..1" }, stored.Sides.Select(s => s.Multiplicity).OrderBy(m => m));

            Ui.click(Ui.button<ClassicButton>(panel, "Supprimer"));
            stored = Ui.stored();
            // Deleting the relationship removes its two sides but keeps both classes.
            Assert.Equal((0, 0, 2), (stored.Relationships.Count(), stored.Sides.Count(), stored.Classes.Count()));
            Assert.Empty(WhiteBoard.Children.OfType<GraphicRelationship>());
        }

        /// <summary>
        /// Selects the elements, then the "Supprimer" of the several-elements panel.
        /// </summary>
        private static void deleteSelected(mainWindow window, InterfaceDrawable[] elements)
        {
            foreach (InterfaceDrawable element in elements)
                element.select();
            // Selection is done in code here, so the panel for several elements is drawn with that
            // list before its "Supprimer" is pressed.
            GraphicInterface.Drawable.SettingsPanel.SettingsPanelGeneral.draw((Panel)settingsPanel(window), elements.ToList());
            Ui.click(Ui.button<ClassicButton>(settingsPanel(window), "Supprimer"));
        }

        [Fact]
        public void deletingSeveralSelectedElementsRemovesThemWithTheirRelationships()
        {
            Point second = new Point(_place.X + 300, _place.Y);
            mainWindow window = openLinkedBoard(second);
            GraphicClass[] classes = WhiteBoard.Children.OfType<GraphicClass>().ToArray();
            // drawn spans both boxes and the line between them: from 50 left of and 60 above the
            // first class's Coord to 50 right of and 30 below the second's. Nothing may remain
            // drawn inside it.
            Rectangle drawn = Rectangle.FromLTRB(classes[0].Coord[0] - 50, classes[0].Coord[1] - 60, classes[1].Coord[0] + 50, classes[1].Coord[1] + 30);
            deleteSelected(window, classes);

            var stored = Ui.stored();
            Assert.Equal((0, 0, 0), (stored.Classes.Count(), stored.Relationships.Count(), stored.Sides.Count()));
            Assert.Empty(WhiteBoard.Children);
            Assert.False(Ui.boardShows(drawn));

            Ui.drawLinkedClasses(window, _place, second);
            // Skip(1) leaves the first class out of the selection. The other class and the
            // relationship are deleted, leaving one class with no relationship and no side.
            deleteSelected(window, WhiteBoard.Children.Skip(1).ToArray());

            stored = Ui.stored();
            Assert.Equal((1, 0, 0), (stored.Classes.Count(), stored.Relationships.Count(), stored.Sides.Count()));
            Assert.IsType<GraphicClass>(WhiteBoard.Children.Single());
        }
    }
}
