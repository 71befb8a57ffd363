/*
 * A concrete menu that adds nothing to AbstractMenu's placement, colour or show/hide behaviour.
 */
namespace UMLight.GraphicInterface.Menu
{
    class FullMenu : AbstractMenu
    {
        public FullMenu() {

        }
    }
}
