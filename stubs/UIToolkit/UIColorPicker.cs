// Stand-in for the UIToolkit UI library's colour picker: only declared by the game, never used.
public class UIColorPicker
{
}
