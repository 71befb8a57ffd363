/*
 * Shows the settings of one selected relationship: an editable name, a delete button and one
 * multiplicity row for each class the relationship joins. Like the class panel, it keeps
 * everything in static fields: draw sets them and clear disposes them. clear needs a prior draw,
 * since the fields are null until then. Name edits change the model at once but only reach the
 * database when the name field loses focus, and the multiplicity sides are written in the same
 * save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using UMLight.CustomFontFamily;
using UMLight.Controller;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.ComplexWidget;
using UMLight.GraphicInterface.Text;
using UMLight.GraphicInterface.Drawable.Component;
using UMLight.Database;

namespace UMLight.GraphicInterface.Drawable.SettingsPanel
{
    class SettingsPanelRelationship
    {
        private static Boolean _active;
        private static GraphicRelationship _element;
        private static Panel _parent;
        /// <summary>
        /// Holds one row per entry of the relationship's Classes, in the same order. saveRelation
        /// writes each row's Side.
        /// </summary>
        private static List<MultiplicityListing> _multiplicities;
        public static Boolean Active { get => _active; private set => _active = value; }

        private static TextInput _title;
        private static ClassicButton _remove;
        private static Separator _separator;

        // Dessine le panel des settings d'un element passé en paramètre 
        public static void draw(Panel panelSettings, GraphicRelationship element)
        {
            _active = true;
            _parent = panelSettings;
            _element = element;
            // A new list is made on each draw, since clear sets it to null.
            _multiplicities = new List<MultiplicityListing>();
            _title = new TextInput()
            {
                Text = element.Relationship.Name,
                Parent = panelSettings,
                Width = panelSettings.Width,
                Location = new Point(15, 10),
                BackColor = ColorTranslator.FromHtml("#f2f2f6"),
                Font = new Font(FontFamilyLoader.getFont("Montserrat"), 15, FontStyle.Bold),
                AutoSize = true
            };
            _title.TextChanged += titleChanged;
            _title.Leave += saveRelation;
            _remove = new ClassicButton()
            {
                Text = "Supprimer",
                Parent = panelSettings,
                Padding = new Padding(20, 2, 20, 2),
                AutoSize = true,
            };
            _remove.setRed();
            _remove.Location = new Point((panelSettings.Width - _remove.Width) / 2, _title.Location.Y + _title.Height + 10);
            _remove.Click += removeRelation;
            panelSettings.Height += _title.Height + 20;

            _separator = new Separator()
            {
                Parent = panelSettings,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Location = new Point(10, _remove.Location.Y + _remove.Height + 15),
                Width = panelSettings.Width - 20,
            };
            // The panel reaches down to the separator's bottom, its Y position plus its height.
            panelSettings.Height = _separator.Location.Y + 21;

            // Rows start 16 pixels below the separator's Y. With the separator at Y 80, the first
            // row sits at 96 and the panel height is 80 + 21 + 15 = 116.
            int height = _separator.Location.Y + 15 + 1;
            panelSettings.Height += 15;
             
            
            // Each row is placed at the running height and pushes the next one down by its height
            // plus 10.
            foreach (KeyValuePair<GraphicClass, Kernel.UML.Side> c in _element.Classes)
            {
                MultiplicityListing m = new MultiplicityListing(_parent, new int[]{ 15, height }, c.Value);
                height += m.Height + 10;
                // The panel grows by each row and its gap.
                panelSettings.Height += m.Height + 10;
                _multiplicities.Add(m);
            }
        }

        // Réinitialiser le panel
        public static void clear()
        {
            // Only TextChanged is detached here before the title is disposed.
            _title.TextChanged -= titleChanged;
            _active = false;
            foreach (MultiplicityListing m in _multiplicities)
            {
                m.clear();
            }
            _multiplicities = null;
            _title.Dispose();
            _remove.Dispose();
            _separator.Dispose();
        }

        // Evenement qui met à jour les multiplicités d'une relation
        public static void updateMultiplicities()
        {
            // Redraws the multiplicity labels on the board from the current sides, removing the
            // old ones first.
            _element.clearMultiplicities();
            _element.drawMultiplicities();
        }

        // Evenement de changement du titre de la relation 
        public static void titleChanged(object sender, EventArgs e)
        {
            // Unlike the class panel, a rename redraws nothing here. It is saved by saveRelation.
            _element.Relationship.Name = ((TextInput)sender).Text;
        }

        // Evenement sauvegarder une relation
        public static void saveRelation(object sender, EventArgs e)
        {
            // Saves the name and every row's Side, together with the project's LastChange, in one
            // SaveChanges.
            MainContext.Context.Update(_element.Relationship);
            foreach (MultiplicityListing m in _multiplicities)
            {
                MainContext.Context.Update(m.Side);
            }
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
        }

        // Evenement supprimer la relation
        public static void removeRelation(object sender, EventArgs e)
        {
            // Removes the relationship and saves, then takes its shape off the board and clears
            // _element, so the other handlers need a new draw.
            MainContext.Context.Remove(_element.Relationship);
            ProjectController.Project.LastChange = DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
            WhiteBoard.remove(_element);
            _element.remove();
            _element = null;
        }
    }
}
