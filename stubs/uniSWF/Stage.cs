// Stand-in for uniSWF, the SWF renderer that is not on these machines: the stage of an overlay
// camera. The clips added to it, and their children, are what the player sees.
using System.Collections.Generic;
using pumpkin.events;

namespace pumpkin.display
{
    public class Stage
    {
        // The objects it shows, in the order they are drawn (the last on top).
        internal readonly List<DisplayObject> shown = new List<DisplayObject>();

        public Stage()
        {
            children = shown.AsReadOnly();
        }

        // The stand-in's own, not uniSWF's: the objects this stage shows, for printing what is on screen.
        public IReadOnlyList<DisplayObject> children { get; }

        public DisplayObject focus { get; set; }

        // Adding an object already shown moves it to the top; one shown by a clip moves to the stage.
        public void addChild(DisplayObject child)
        {
            child.detach();
            shown.Add(child);
            child.owner = this;
        }

        // Removing an object this stage does not show does nothing.
        public void removeChild(DisplayObject child)
        {
            if (child != null && child.owner == this) child.detach();
        }

        // The stand-in's own, not uniSWF's: the host's mouse. It sends a MouseEvent of each eventType,
        // in order, to the clip of that instance name (or path of instance names, such as
        // msg/faceb) which is on this stage and visible with all its ancestors, looking at the
        // topmost first, and says whether a clip got it.
        public bool dispatch(string instanceName, params string[] eventTypes)
        {
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                MovieClip clip = Find(shown[i], instanceName);
                if (clip == null) continue;
                foreach (string eventType in eventTypes) clip.dispatch(new MouseEvent(eventType));
                return true;
            }
            return false;
        }

        // One frame: the playing clips on the stage, and their children, move on a frame.
        internal void advance()
        {
            foreach (DisplayObject child in shown.ToArray())
            {
                (child as MovieClip)?.advance();
            }
        }

        // A child is drawn over its parent, so the children are looked at first, topmost first.
        private static MovieClip Find(DisplayObject shownObject, string instanceName)
        {
            if (!shownObject.visible || !(shownObject is MovieClip clip)) return null;
            for (int i = clip.shown.Count - 1; i >= 0; i--)
            {
                MovieClip found = Find(clip.shown[i], instanceName);
                if (found != null) return found;
            }
            DisplayObject o = clip;
            string[] ruta = instanceName.Split('/');
            for (int i = ruta.Length - 1; i >= 0; i--, o = o.parent)
            {
                if (o == null || o.name != ruta[i]) return null;
            }
            return clip;
        }
    }
}
