/*
 * Binds the export button to a titled popup of the base size, adds no controls of its own, and
 * records the newest instance in the static Controller.
 */
using UMLight.GraphicInterface.Button;

namespace UMLight.Controller.PopupController
{
    internal class PopupExportController : AbstractPopupController
    {
        static PopupExportController? _controller;

        public PopupExportController(ClassicButton button) : base(
            button,
            "Exporter",
            "images/floppy-disk16x16.png",
            200,
            500
        )
        {
            Controller = this;
        }

        internal static PopupExportController? Controller { get => _controller; private set => _controller = value; }
    }
}
