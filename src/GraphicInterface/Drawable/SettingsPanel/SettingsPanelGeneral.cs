/*
 * Chooses what the settings panel shows from the current selection, and deletes a multiple
 * selection. draw always clears the class panel and empties the settings panel first. With nothing
 * selected it shows a plain title, and with several elements it shows a title and a delete button.
 * A single class or relationship is handed to its own panel. The delete handler reads the
 * selection from the board rather than from the list given to draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UMLight.GraphicInterface.Button;
using UMLight.GraphicInterface.Drawable.Component;

using UMLight.GraphicInterface.Text;
using UMLight.Database;
using System.Drawing;

namespace UMLight.GraphicInterface.Drawable.SettingsPanel
{
    class SettingsPanelGeneral
    {
        private static List<InterfaceDrawable> _elements = new List<InterfaceDrawable>();

        //La fonction draw en fonction des élements passé dans le paramètre appel la fonction du settings sepcifique
        public static void draw(Panel panelSettings, List<InterfaceDrawable> elements)
        {
            _elements = elements;
            // The class panel's controls are disposed before the container is emptied and its
            // height reset, so every branch starts from a blank panel of height 0.
            SettingsPanelClass.clear();
            panelSettings.Controls.Clear();
            panelSettings.Height = 0;
            if (elements.Count == 0)
            {
                TitleSecond title = new TitleSecond()
                {
                    Text = "Paramètres",
                    Parent = panelSettings,
                    Location = new Point(10, 10),
                    AutoSize = true,
                };
                panelSettings.Height += title.Height + 20;
                return;
            }
            // Several elements get no per-element settings, only a button that deletes every
            // selected element.
            if (elements.Count > 1)
            {
                TitleSecond title = new TitleSecond()
                {
                    Text = "Elements",
                    Parent = panelSettings,
                    Location = new Point(10, 10),
                    AutoSize = true,
                };
                ClassicButton supprimerBtn = new ClassicButton()
                {
                    Text = "Supprimer",
                    Parent = panelSettings,
                    Padding = new Padding(20, 2, 20, 2),
                    AutoSize = true,
                };
                supprimerBtn.setRed();
                supprimerBtn.Location = new Point((panelSettings.Width - supprimerBtn.Width)/ 2, title.Location.Y + title.Height + 10);
                supprimerBtn.Click += remove;
                panelSettings.Height += title.Height + 20 + supprimerBtn.Height + 20;
                return;
            }
            // A single element of any other type leaves the panel empty.
            if(elements.Count == 1 && elements[0] is GraphicClass){
                SettingsPanelClass.draw(panelSettings, (GraphicClass)elements[0]);
                return;
            }

            if(elements.Count == 1 && elements[0] is GraphicRelationship)
            {
                SettingsPanelRelationship.draw(panelSettings, (GraphicRelationship)elements[0]);
                return;
            }

        }


        // Evenement remove: supprimer tout les elements selectionné
        public static void remove(object sender, EventArgs e)
        {

            List<InterfaceDrawable> elements = new List<InterfaceDrawable>();
            // The selected elements are gathered before unselectAll clears their selection. They
            // go into a separate list because the loop below takes them off the board.
            foreach (InterfaceDrawable interfaceDrawable in WhiteBoard.Children)
            {
                if (interfaceDrawable.getSelect()) elements.Add(interfaceDrawable);
            }
            WhiteBoard.Board.unselectAll();
            foreach (InterfaceDrawable interfaceDrawable in elements)
            {
                interfaceDrawable.clear();
                if (interfaceDrawable is GraphicClass)
                {
                    // For a class, the removal of the class and of its relationships is saved in
                    // one SaveChanges.
                    MainContext.Context.Remove(((GraphicClass)interfaceDrawable).Class);
                    // As with the class panel's "Supprimer", its relationships go with it, from the
                    // database and from the board.
                    foreach (GraphicRelationship r in ((GraphicClass)interfaceDrawable).Relationships)
                    {
                        MainContext.Context.Remove(r.Relationship);
                    }
                    MainContext.Context.SaveChanges();
                    WhiteBoard.remove(interfaceDrawable);
                    ((GraphicClass)interfaceDrawable).remove();
                } else if (interfaceDrawable is GraphicRelationship && WhiteBoard.Children.Contains(interfaceDrawable))
                {
                    // A relationship that already went with one of its classes is off the board.
                    MainContext.Context.Remove(((GraphicRelationship)interfaceDrawable).Relationship);
                    MainContext.Context.SaveChanges();
                    interfaceDrawable.clear();
                }
                // Each element is taken off the board, and the board is repainted after every
                // deletion rather than once at the end.
                WhiteBoard.remove(interfaceDrawable);
                WhiteBoard.Board.drawAll(-1);
            }
        }

       
        
    }
}
