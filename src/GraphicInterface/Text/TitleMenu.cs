/*
 * A label preset for menu titles, with a fixed foreground colour and a bold 20-point font from the
 * family FontFamilyLoader.getFont returns for "Montserrat".
 */
using System.Drawing;
using System.Windows.Forms;
using UMLight.CustomFontFamily;

namespace UMLight.GraphicInterface.Text
{
    class TitleMenu : Label
    {
        private static string _fontFamily = "Montserrat";
        private static int _fontSize = 20;

        public TitleMenu() {
            ForeColor = ColorTranslator.FromHtml("#2d364f");
            Font = new Font(FontFamilyLoader.getFont(_fontFamily), _fontSize, FontStyle.Bold);
        }
    }
}
