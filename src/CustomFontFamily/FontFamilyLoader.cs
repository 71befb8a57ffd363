using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UMLight.CustomFontFamily
{
    /// <summary>
    /// The program's font families, Inter and Montserrat, taken from the fonts installed on the
    /// system by name; a family that is not installed falls back to the generic sans serif one.
    /// </summary>
    internal static class FontFamilyLoader
    {
        private static Dictionary<string, FontFamily> _families = new Dictionary<string, FontFamily>();

        /// <summary>
        /// Full type name of each widget to the family its class names in _fontFamily.
        /// </summary>
        private static Dictionary<string, string> _widgets = new Dictionary<string, string>
        {
            { "UMLight.GraphicInterface.Button.ClassicButton", "Inter" },
            { "UMLight.GraphicInterface.Text.Paragraph", "Inter" },
            { "UMLight.GraphicInterface.Text.TextInput", "Inter" },
            { "UMLight.GraphicInterface.Text.SelectInput", "Inter" },
            { "UMLight.GraphicInterface.Text.TitleParagraph", "Montserrat" },
            { "UMLight.GraphicInterface.Text.TitleMenu", "Montserrat" },
            { "UMLight.GraphicInterface.Text.TitleSecond", "Montserrat" },
            { "UMLight.GraphicInterface.Text.TitleThird", "Montserrat" }
        };

        public static Dictionary<string, string> Widgets { get => _widgets; }

        /// <summary>
        /// Makes the program's families ready before the form builds its controls.
        /// </summary>
        public static void Load(Form form)
        {
            getFont("Inter");
            getFont("Montserrat");
        }

        public static FontFamily getFont(string name)
        {
            if (!_families.ContainsKey(name))
            {
                _families[name] = FontFamily.GenericSansSerif;
                foreach (FontFamily family in FontFamily.Families)
                {
                    if (family.Name == name)
                        _families[name] = family;
                }
            }
            return _families[name];
        }
    }
}
