/*
 * Names whether a touch effect's element is at rest or pressed.
 */
namespace MILENEX.Controls.UI.Effects.Touch.Enums
{
    public enum TouchState
    {
        Normal,
        Pressed
    }
}
