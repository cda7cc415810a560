// Stand-in for uniSWF, the SWF renderer that is not on these machines: the events its clips send.
namespace pumpkin.events
{
    public class CEvent
    {
        public CEvent(string type)
        {
            this.type = type;
        }

        public string type { get; }
    }

    public class MouseEvent : CEvent
    {
        public const string MOUSE_DOWN = "mouseDown";
        public const string MOUSE_UP = "mouseUp";
        public const string MOUSE_LEAVE = "mouseLeave";
        public const string CLICK = "click";

        public MouseEvent(string type) : base(type)
        {
        }
    }
}
