/*
 * A label preset for third-level titles, with a fixed foreground colour and a bold 12-point
 * "Montserrat" font from FontFamilyLoader.getFont.
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class TitleThird : Label
    {
        private static string _fontFamily = "Montserrat";
        private static int _fontSize = 12;

        public TitleThird() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Bold);
        }
    }
}
