using UnityEngine;

/// Setting camera depth in forward
[RequireComponent(typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour {

    void Start ()
    {
        Set();
    }

    void Set()
    {
        // enable depth mode in forward
        if (camera.depthTextureMode == DepthTextureMode.None)
            camera.depthTextureMode = DepthTextureMode.Depth;
  }
}
