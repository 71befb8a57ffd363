using System.Drawing;
using System.Windows.Forms;

namespace UMLight.GraphicInterface.Text
{
    /// <summary>
    /// Text box that loads its background image from a path relative to the working directory.
    /// </summary>
    class SearchInput : TextBox
    {
        Image _back;

        public SearchInput() {
            // Image.FromFile throws when the file is missing.
            _back = Image.FromFile("images/SearchBar.png");
        }

        protected override void Dispose(bool disposing)
        {
            // The image loaded from its file is freed with the input.
            if (disposing)
                _back.Dispose();
            base.Dispose(disposing);
        }
    }
}
