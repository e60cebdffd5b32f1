/*
 * Names how a touch ends up: started, completed, or canceled before completing.
 */
namespace MILENEX.Controls.UI.Effects.Touch.Enums
{
    public enum TouchStatus
  {
    Started,
    Completed,
    Canceled,
  }
}
