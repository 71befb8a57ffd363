/*
 * A borderless text box preset with fixed foreground and background colours and a regular 12-point
 * font from the family FontFamilyLoader.getFont returns for "Inter".
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class TextInput : TextBox
    {
        private static string _fontFamily = "Inter";
        private static int _fontSize = 12;

        public TextInput() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            BackColor= ColorTranslator.FromHtml("#d9d9d9");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Regular);
            BorderStyle = BorderStyle.None;
        }
    }
}
