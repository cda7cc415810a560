// Stand-in for uniSWF, the SWF renderer that is not on these machines: a text field only keeps its
// text.
using pumpkin.display;

namespace pumpkin.text
{
    public class TextField : DisplayObject
    {
        public string text { get; set; } = "";
    }
}
