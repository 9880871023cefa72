// Stand-in for the third-party control library DevComponents.DotNetBar: the combo box item of the
// DevComponents.Editors namespace. The callers create it and set its image (and the forms' .resx its
// text), but add it to no combo box.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.Editors
{
    public class ComboItem : Component
    {
        public Image Image { get; set; }
        public string Text { get; set; }
    }
}
