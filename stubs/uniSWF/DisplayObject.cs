// Stand-in for uniSWF, the SWF renderer that is not on these machines: the common base of what a
// stage shows. It only holds the placement; nothing is drawn.
namespace pumpkin.display
{
    public class DisplayObject
    {
        public string name { get; internal set; }
        public MovieClip parent { get; internal set; }
        public float x { get; set; }
        public float y { get; set; }
        public float scaleX { get; set; } = 1f;
        public float scaleY { get; set; } = 1f;
        public float alpha { get; set; } = 1f;
        public bool visible { get; set; } = true;

        // The stage whose list holds this object, if any.
        internal Stage owner;

        // Takes the object out of the list that shows it, a clip's or a stage's.
        internal void detach()
        {
            parent?.shown.Remove(this);
            parent = null;
            owner?.shown.Remove(this);
            owner = null;
        }
    }
}
