/*
 * Names whether a touch effect's element appears normal or hovered.
 */
namespace MILENEX.Controls.UI.Effects.Touch.Enums
{
    public enum HoverState
    {
        Normal,
        Hovered
    }
}
