/*
 * Marks the moments when a touch interaction begins and when it completes.
 */
namespace MILENEX.Controls.UI.Effects.Touch.Enums
{
    public enum TouchInteractionStatus
  {
    Started,
    Completed,
  }
}
