// Stand-in for the UIToolkit UI library (its UIButton): a button with a placeholder frame, since
// the atlas art is missing. Nothing is drawn; the host touches a button through UIButton.touch.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : IPositionable
{
    // Placeholder frame size at scale 1.
    private const float FrameWidth = 256f;
    private const float FrameHeight = 64f;

    // The latest created button for each normal image name, for touch.
    private static readonly Dictionary<string, UIButton> latestByImage = new Dictionary<string, UIButton>();

    public event Action<UIButton> onTouchDown;

    public Vector3 position { get; set; }
    public Vector3 scale { get; set; } = new Vector3(1, 1, 1);
    public UIAnchorInfo anchorInfo { get; set; }
    public UISpriteManager manager { get; } = new UISpriteManager();

    public float width
    {
        get { return FrameWidth * scale.x; }
    }

    public float height
    {
        get { return FrameHeight * scale.y; }
    }

    private UIButton()
    {
    }

    /// <summary>
    /// Makes a button at (x, y): x from the screen's left edge, y down from its top.
    /// </summary>
    public static UIButton create(string normal, string highlighted, int x, int y)
    {
        UIButton button = new UIButton();
        button.position = new Vector3(x, y, 0);
        latestByImage[normal] = button;
        return button;
    }

    /// <summary>
    /// Puts the button's top-right corner top pixels down from the screen's top and right pixels
    /// in from its right edge.
    /// </summary>
    public void pixelsFromTopRight(int top, int right)
    {
        position = new Vector3(Screen.width - right - width, top, 0);
    }

    /// <summary>
    /// The stand-in's own host entry: touches the latest created button whose normal image is
    /// imageName, raising its onTouchDown. Returns false when no such button was made.
    /// </summary>
    public static bool touch(string imageName)
    {
        UIButton button;
        if (!latestByImage.TryGetValue(imageName, out button))
        {
            return false;
        }
        if (button.onTouchDown != null)
        {
            button.onTouchDown(button);
        }
        return true;
    }
}
