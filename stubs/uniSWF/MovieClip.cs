// Stand-in for uniSWF, the SWF renderer that is not on these machines: a movie clip of the missing
// .swf art. Its frames and labels come from the blank placeholder of that .swf; it has no graphics,
// and its children are made the first time the code asks for them by instance name.
using System;
using System.Collections.Generic;
using pumpkin.events;
using pumpkin.swf;
using pumpkin.text;

namespace pumpkin.display
{
    public class MovieClip : DisplayObject
    {
        private readonly string file;
        private readonly string path;
        private readonly SwfTimeline timeline;
        private readonly Dictionary<string, DisplayObject> made = new Dictionary<string, DisplayObject>();
        private readonly Dictionary<int, List<Action<CEvent>>> scripts = new Dictionary<int, List<Action<CEvent>>>();
        private readonly Dictionary<string, List<Action<CEvent>>> listeners = new Dictionary<string, List<Action<CEvent>>>();
        private bool playing = true;

        // The children it shows, in the order they are drawn (the last on top).
        internal readonly List<DisplayObject> shown = new List<DisplayObject>();

        // symbol is "file.swf:symbol", e.g. "swfs/main01.swf:mc_hud"; the clip is named after the symbol.
        public MovieClip(string symbol) : this(FileOf(symbol), SymbolOf(symbol))
        {
            name = path;
        }

        private MovieClip(string file, string path)
        {
            this.file = file;
            this.path = path;
            timeline = SwfPlaceholder.Timeline(file, path);
            children = shown.AsReadOnly();
        }

        // The stand-in's own, not uniSWF's: the children this clip shows, for printing what is on screen.
        public IReadOnlyList<DisplayObject> children { get; }

        public int currentFrame { get; private set; } = 1;

        public int totalFrames => timeline.frames;

        // The last label at or before the current frame, or null if there is none.
        public string currentLabel
        {
            get
            {
                string label = null;
                foreach (KeyValuePair<string, int> l in timeline.labels)
                {
                    if (l.Value > currentFrame) break;
                    label = l.Key;
                }
                return label;
            }
        }

        // T is MovieClip or TextField; the same child comes back on every later ask.
        public T getChildByName<T>(string name) where T : DisplayObject
        {
            if (!made.TryGetValue(name, out DisplayObject child))
            {
                child = typeof(T) == typeof(TextField) ? new TextField() : new MovieClip(file, path + "/" + name);
                child.name = name;
                child.parent = this;
                shown.Add(child);
                made.Add(name, child);
            }
            return child as T;
        }

        public void play()
        {
            playing = true;
        }

        public void stop()
        {
            playing = false;
        }

        public void gotoAndStop(int frame)
        {
            playing = false;
            moveTo(frame);
        }

        public void gotoAndStop(string label)
        {
            int frame = frameOf(label);
            playing = false;
            moveTo(frame);
        }

        public void gotoAndPlay(string label)
        {
            int frame = frameOf(label);
            playing = true;
            moveTo(frame);
        }

        // The handler runs each time the playhead comes onto the label's frame.
        public void addFrameScript(string label, Action<CEvent> handler)
        {
            int frame = frameOf(label);
            if (!scripts.TryGetValue(frame, out List<Action<CEvent>> list))
            {
                list = new List<Action<CEvent>>();
                scripts.Add(frame, list);
            }
            if (!list.Contains(handler)) list.Add(handler);
        }

        // Adding the same handler twice for a type is ignored, as in Flash.
        public void addEventListener(string type, Action<CEvent> handler)
        {
            if (!listeners.TryGetValue(type, out List<Action<CEvent>> list))
            {
                list = new List<Action<CEvent>>();
                listeners.Add(type, list);
            }
            if (!list.Contains(handler)) list.Add(handler);
        }

        public void removeEventListener(string type, Action<CEvent> handler)
        {
            if (listeners.TryGetValue(type, out List<Action<CEvent>> list)) list.Remove(handler);
        }

        // Runs the listeners of the event's type over a copy, since they may add or remove listeners.
        internal void dispatch(CEvent e)
        {
            if (!listeners.TryGetValue(e.type, out List<Action<CEvent>> list)) return;
            foreach (Action<CEvent> handler in list.ToArray()) handler(e);
        }

        // One frame of the stage: a playing clip moves on a frame, wrapping after its last, and so
        // do its playing children, whether this clip plays or not.
        internal void advance()
        {
            if (playing && totalFrames > 1) moveTo(currentFrame == totalFrames ? 1 : currentFrame + 1);
            foreach (DisplayObject child in shown.ToArray())
            {
                (child as MovieClip)?.advance();
            }
        }

        // Frames outside 1..totalFrames are clamped. Frame scripts run only when the frame changes.
        private void moveTo(int frame)
        {
            frame = Math.Clamp(frame, 1, totalFrames);
            if (frame == currentFrame) return;
            currentFrame = frame;
            if (!scripts.TryGetValue(frame, out List<Action<CEvent>> list)) return;
            foreach (Action<CEvent> handler in list.ToArray()) handler(new CEvent("enterFrame"));
        }

        private int frameOf(string label)
        {
            foreach (KeyValuePair<string, int> l in timeline.labels)
            {
                if (l.Key == label) return l.Value;
            }
            throw new ArgumentException("frame label " + label + " not found in " + file + ":" + path);
        }

        private static string FileOf(string symbol)
        {
            int colon = symbol.LastIndexOf(':');
            if (colon < 0) throw new ArgumentException("expected \"file.swf:symbol\", got " + symbol);
            return System.IO.Path.GetFileName(symbol.Substring(0, colon));
        }

        private static string SymbolOf(string symbol)
        {
            return symbol.Substring(symbol.LastIndexOf(':') + 1);
        }
    }
}
