/*
 * A drop-down preset that allows only listed items (DropDownList rejects typed text), with a fixed
 * background colour and a regular 12-point "Inter" font.
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class SelectInput : ComboBox
    {
        private static string _fontFamily = "Inter";
        private static int _fontSize = 12;

        public SelectInput() {
            BackColor = ColorTranslator.FromHtml("#f2f2f6");
            DropDownStyle = ComboBoxStyle.DropDownList;
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Regular);
        }
    }
}
