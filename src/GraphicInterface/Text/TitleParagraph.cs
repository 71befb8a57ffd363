/*
 * A label preset for paragraph headings, with a fixed foreground colour and a bold 15-point
 * "Montserrat" font; TitleSecond uses the same settings.
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class TitleParagraph : Label
    {
        private static string _fontFamily = "Montserrat";
        private static int _fontSize = 15;

        public TitleParagraph() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Bold);
        }
    }
}
