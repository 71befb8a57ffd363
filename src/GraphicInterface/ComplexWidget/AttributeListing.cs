/*
 * Shows one attribute of a class as an editable row of three controls placed directly on the given
 * panel: a scope drop-down, a name box and a red X button. Scope changes are saved to the database
 * at once. Name edits update the model on every keystroke but are saved only when the name box
 * loses focus. Moving or hiding this control moves or hides the three controls with it. remove()
 * deletes the attribute, disposes the row and passes its index and height to the settings panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using UMLight.Kernel;
using UMLight.GraphicInterface.Drawable.SettingsPanel;
using UMLight.Database;
using UMLight.GraphicInterface.Text;
using UMLight.GraphicInterface.Button;
using UMLight.Controller;
using UMLight.Kernel.UML;
using UMLight.Kernel.ProjectClasses;
using Attribute = UMLight.Kernel.UML.Attribute;

namespace UMLight.GraphicInterface.ComplexWidget
{
    /// <summary>
    /// The control draws nothing itself. Its Location and Visible are what drive the three child
    /// controls, which belong to the panel rather than to this control.
    /// </summary>
    class AttributeListing : Control
    {
        /// <summary>
        /// Height of the tallest of the three controls, built up with Math.Max from zero in the
        /// constructor and exposed through Height.
        /// </summary>
        private int _height;
        private int _index;
        private Attribute _attribute;
        private SelectInput _scope;
        private UMLight.GraphicInterface.Text.TextInput _name;
        private UMLight.GraphicInterface.Button.ClassicButton _remove;

        public AttributeListing(Panel parent, int[] coord, int index, Attribute attribute, bool visible = true) : base()
        {
            Attribute = attribute;
            Visible = visible;
            Left = coord[0];
            Top = coord[1];
            Index = index;

            _scope = new SelectInput();
            _scope.Parent = parent;
            _scope.Visible = visible;
            _scope.Width = 90;
            _scope.Location = new Point(coord[0], coord[1]);
            // These three labels are the keys of GraphicClass._scops, which write() looks up to
            // print the scope sign.
            _scope.Items.Add("Protégé");
            _scope.Items.Add("Privé");
            _scope.Items.Add("Public");
            _scope.Text = attribute.Scope;
            _scope.SelectedValueChanged += _modifyScope;
            this._height = Math.Max(_height, _scope.Height);

            _name = new UMLight.GraphicInterface.Text.TextInput();
            _name.Text = attribute.Name;
            _name.Parent = parent;
            _name.Visible = visible;
            _name.Width = 170;
            // Layout from the left edge x: the scope box is 90 wide, the name box starts at x +
            // 100 and is 170 wide, and the X button starts at x + 280. draw() repeats the same
            // offsets.
            _name.Location = new Point(_scope.Location.X + _scope.Width + 10, coord[1]);
            _name.BackColor = ColorTranslator.FromHtml("#f2f2f6");
            _name.Font = new Font(UMLight.CustomFontFamily.FontFamilyLoader.getFont("Montserrat"), 12, FontStyle.Bold);
            _name.TextChanged += _modifyName;
            // Only Leave saves, so a name that is typed but never left stays in memory and is not
            // written to the database.
            _name.Leave += _save;
            this._height = Math.Max(_height, _name.Height);

            _remove = new UMLight.GraphicInterface.Button.ClassicButton();
            _remove.Parent = parent;
            _remove.Visible = visible;
            _remove.Text = "X";
            _remove.Padding = new Padding(1);
            _remove.Location = new Point(_name.Location.X + _name.Width + 10, coord[1]);
            _remove.AutoSize = true;
            _remove.setRed();
            _remove.Click += _removeAttribute;
            this._height = Math.Max(_height, _remove.Height);
            // These handlers are attached after Left and Top are set, so the constructor's own
            // positioning does not trigger draw().
            LocationChanged += _locatioMoved;
            VisibleChanged += _visibleChanged;
        }

        public int Height
        {
            get { return _height; }
            private set { _height = value; }
        }
        public int Index
        {
            get { return _index; }
            private set { _index = value; }
        }

        internal Attribute Attribute
        {
            get => _attribute;
            private set => _attribute = value;
        }

        /// <summary>
        /// Detaches every handler the constructor attached, disposes the three child controls and
        /// this control, and drops the attribute reference. The row cannot be used after this.
        /// </summary>
        public void clear()
        {
            //Nettoyage des event handlers et du contrôle
            LocationChanged -= this._locatioMoved;
            VisibleChanged -= this._visibleChanged;
            _remove.Click -= this._removeAttribute;
            _name.TextChanged -= this._modifyName;
            _name.Leave -= this._save;
            _scope.SelectedValueChanged -= this._modifyScope;
            _scope.Dispose();
            _name.Dispose();
            _remove.Dispose();
            Attribute = null;
            base.Dispose();
        }

        public void remove(){
            // Index and height are read before clear() disposes the row, then handed to the
            // settings panel.
            int index = this.Index;
            int height = this.Height;
            // The deletion and the project's new LastChange are written in the same SaveChanges
            // call.
            MainContext.Context.Remove(_attribute);
            ProjectController.Project.LastChange = System.DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
            this.clear();
            SettingsPanelClass.removeAttribute(index, height);
        }

        public void draw()
        {
            _scope.Location = new Point(Location.X, Location.Y);
            _name.Location = new Point(_scope.Location.X + _scope.Width + 10, Location.Y);
            _remove.Location = new Point(_name.Location.X + _name.Width + 10, Location.Y);
        }

        private void _locatioMoved(object sender, EventArgs e)
        {
            // A hidden row is not laid out. Becoming visible again does not call draw(), so the
            // children stay where they last were until the next move.
            if (Visible)
                this.draw();
        }

        public void _visibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                this._scope.Visible = true;
                this._name.Visible = true;
                this._remove.Visible = true;
            }
            else
            {
                this._scope.Visible = false;
                this._name.Visible = false;
                this._remove.Visible = false;
            }
        }

        private void _removeAttribute(object sender, EventArgs e)
        {
            remove();
        }

        private void _modifyName(object sender, EventArgs e)
        {
            // Runs on every keystroke. The diagram is redrawn with the new name right away, but
            // nothing is saved here.
            Attribute.Name = _name.Text;
            SettingsPanelClass.drawElement();
        }

        private void _modifyScope(object sender, EventArgs e)
        {
            // Unlike the name, a scope change is persisted immediately, together with the
            // project's LastChange.
            Attribute.Scope = _scope.Text;
            SettingsPanelClass.drawElement();
            MainContext.Context.Update(_attribute);
            ProjectController.Project.LastChange = System.DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
        }

        private void _save(object sender, EventArgs e)
        {
            MainContext.Context.Update(_attribute);
            ProjectController.Project.LastChange = System.DateTime.Now;
            MainContext.Context.Update(ProjectController.Project);
            MainContext.Context.SaveChanges();
        }
    }
}
