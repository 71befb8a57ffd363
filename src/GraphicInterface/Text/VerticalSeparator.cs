/*
 * A vertical rule: a 1-pixel-wide bordered panel anchored top and bottom so it stretches with its
 * parent's height.
 */
using System.Windows.Forms;

namespace UMLight.GraphicInterface.Text
{
    class VerticalSeparator : Panel
    {
        public VerticalSeparator() {
            Width = 1;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
