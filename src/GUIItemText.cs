/// <summary>
/// A GUIText item; tapping its text selects it like any GUIItem.
/// </summary>
public class GUIItemText : GUIItem {
}
