/*
 * A horizontal rule: a 1-pixel-high bordered panel anchored left and right so it stretches with
 * its parent's width.
 */
using System.Windows.Forms;

namespace UMLight.GraphicInterface.Text
{
    class Separator : Panel
    {
        public Separator() {
            Height = 1;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
