/*
 * A label preset for body text, with a fixed foreground colour and a regular 12-point font built
 * from the family FontFamilyLoader.getFont returns for "Inter".
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class Paragraph : Label
    {
        private static string _fontFamily = "Inter";
        private static int _fontSize = 12;

        public Paragraph() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Regular);
        }
    }
}
