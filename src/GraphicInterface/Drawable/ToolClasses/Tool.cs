/*
 * A 40 by 40 toolbar button that highlights on hover and stays highlighted while selected.
 * Clicking an unselected tool unselects every tool listed in ToolBar, selects this one and reports
 * it to ToolBar, which runs the subscribed callbacks. setImage routes the label's mouse events to
 * the same handlers, so pointing at or clicking the label behaves like the tool itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using UMLight.CustomFontFamily;
using UMLight.Kernel.UML;

namespace UMLight.GraphicInterface.Drawable.ToolClasses
{
    class Tool : Panel
    {
        private Label _image;

        public Label Image { get => _image; private set => _image = value; }

        private Boolean _select;
        private Boolean _hover;

        public Tool() {
            _image = null;
            Height= 40;
            Width = 40;
            _select = false;
            _hover = false;
            MouseEnter += eventMouseEnter;
            MouseLeave += eventMouseLeave;
            Click += eventClick;
        }

        public void setImage(Label newImage)
        {
            Image = newImage;
            _image.ImageAlign = ContentAlignment.TopCenter;
            _image.TextAlign = ContentAlignment.BottomCenter;
            _image.AutoSize = false;
            // The label spans the tool's width, with its image at the top and its text at the
            // bottom.
            _image.Width = Width;

            _image.MouseEnter += eventMouseEnter;
            _image.MouseLeave += eventMouseLeave;
            _image.Click += eventClick;
        }

        public void hover()
        {
            BackColor = ColorTranslator.FromHtml("#a7a7aa");
        }

        public void unhover()
        {
            BackColor = ColorTranslator.FromHtml("#f2f2f6");
        }

        public void select()
        {
            _select = true;
            hover();
            ToolBar.select(this);
        }

        public void unselect()
        {
            _select = false;
            unhover();
        }

        /// <summary>
        /// Hover colour changes are skipped while the tool is selected, so leaving a selected tool
        /// keeps its highlight.
        /// </summary>
        public void eventMouseEnter(object sender, EventArgs e)
        {
            if(!_select)
            {
                _hover = true;
                hover();
            }
        }

        public void eventMouseLeave(object sender, EventArgs e)
        {
            if(!_select)
            {
                _hover = false;
                unhover();
            }
        }

        public void eventClick(object sender, EventArgs e)
        {
            // Clicking the tool that is already selected does nothing.
            if (!_select)
            {
                ToolBar.unselectAll();
                select();
            }
        }

    }
}
