/*
 * A label preset for second-level titles, with a fixed foreground colour and a bold 15-point
 * "Montserrat" font, the same as TitleParagraph.
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class TitleSecond : Label
    {
        private static string _fontFamily = "Montserrat";
        private static int _fontSize = 15;

        public TitleSecond() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Bold);
        }
    }
}
