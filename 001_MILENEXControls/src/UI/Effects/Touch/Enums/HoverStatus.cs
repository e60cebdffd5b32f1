/*
 * Names hover transitions: the pointer entering or leaving an element.
 */
namespace MILENEX.Controls.UI.Effects.Touch.Enums
{
    public enum HoverStatus
  {
    Entered,
    Exited,
  }
}
