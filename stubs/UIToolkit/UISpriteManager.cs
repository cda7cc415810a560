// Stand-in for the UIToolkit UI library's sprite manager: only the material its sprites draw with.
using UnityEngine;

public class UISpriteManager
{
    public Material material { get; } = new Material();
}
