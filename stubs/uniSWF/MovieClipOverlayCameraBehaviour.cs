// Stand-in for uniSWF, the SWF renderer that is not on these machines: the behaviour that puts a
// stage over a camera. Nothing is drawn; each frame it moves the playing clips on its stage on.
using pumpkin.display;
using UnityEngine;

namespace pumpkin.swf
{
    public class MovieClipOverlayCameraBehaviour : MonoBehaviour
    {
        // The name of the game object that carries the stage.
        public static string overlayCameraName = "Main Camera";

        public bool multitouch;

        public Stage stage { get; } = new Stage();

        // The behaviour on the live game object named overlayCameraName, added there on the first
        // ask, or null when there is no such object.
        public static MovieClipOverlayCameraBehaviour instance
        {
            get
            {
                GameObject host = GameObject.Find(overlayCameraName);
                if (!host) return null;
                MovieClipOverlayCameraBehaviour behaviour = host.GetComponent<MovieClipOverlayCameraBehaviour>();
                if (!behaviour) behaviour = host.AddComponent<MovieClipOverlayCameraBehaviour>();
                return behaviour;
            }
        }

        private void Update()
        {
            stage.advance();
        }
    }
}
