// Stand-in for uniSWF, the SWF renderer that is not on these machines: it reads the blank
// placeholder that stands for each missing .swf, a text file of the same name under Resources/swfs
// in the output directory. Each line that is not blank and does not start with '#' gives one clip:
//   <symbol>[/<instance name>...] <frames> [<label>=<frame> ...]
// e.g. "mc_hud/topLeft/velMC 16 inicio=1". A clip the file does not list has one frame and no labels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace pumpkin.swf
{
    internal sealed class SwfTimeline
    {
        internal static readonly SwfTimeline OneFrame = new SwfTimeline(1, new List<KeyValuePair<string, int>>());

        internal SwfTimeline(int frames, List<KeyValuePair<string, int>> labels)
        {
            this.frames = frames;
            this.labels = labels;
        }

        internal int frames { get; }

        // Label and frame, ordered by frame.
        internal List<KeyValuePair<string, int>> labels { get; }
    }

    internal static class SwfPlaceholder
    {
        // Each placeholder is read once: file name, then clip path.
        private static readonly Dictionary<string, Dictionary<string, SwfTimeline>> files =
            new Dictionary<string, Dictionary<string, SwfTimeline>>();

        internal static SwfTimeline Timeline(string file, string path)
        {
            if (!files.TryGetValue(file, out Dictionary<string, SwfTimeline> clips))
            {
                clips = Read(file);
                files.Add(file, clips);
            }
            return clips.TryGetValue(path, out SwfTimeline timeline) ? timeline : SwfTimeline.OneFrame;
        }

        private static Dictionary<string, SwfTimeline> Read(string file)
        {
            var clips = new Dictionary<string, SwfTimeline>();
            string fullPath = Path.Combine(AppContext.BaseDirectory, "Resources", "swfs", file);
            if (!File.Exists(fullPath))
            {
                UnityEngine.Debug.LogError("uniSWF stand-in: no placeholder " + fullPath + "; its clips have one frame");
                return clips;
            }
            string[] lines = File.ReadAllLines(fullPath);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string where = file + " line " + (n + 1);
                if (parts.Length < 2 || !int.TryParse(parts[1], out int frames) || frames < 1)
                    throw new FormatException(where + ": expected <clip path> <frames> [<label>=<frame> ...]");
                var labels = new List<KeyValuePair<string, int>>();
                foreach (string part in parts.Skip(2))
                {
                    int equals = part.IndexOf('=');
                    if (equals < 1 || !int.TryParse(part.Substring(equals + 1), out int frame) || frame < 1 || frame > frames)
                        throw new FormatException(where + ": bad label " + part);
                    labels.Add(new KeyValuePair<string, int>(part.Substring(0, equals), frame));
                }
                clips[parts[0]] = new SwfTimeline(frames, labels.OrderBy(l => l.Value).ToList());
            }
            return clips;
        }
    }
}
