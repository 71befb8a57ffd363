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
    }
}
