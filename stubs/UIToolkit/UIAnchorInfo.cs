// Stand-in for the UIToolkit UI library's anchor data, which IPositionable carries: empty here,
// since nothing is laid out by anchors.
public struct UIAnchorInfo
{
}
