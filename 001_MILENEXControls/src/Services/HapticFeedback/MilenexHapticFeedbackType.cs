/*
 * Names the two haptic feedback kinds: a click and a long press.
 */
namespace MILENEX.Controls.Services.HapticFeedback
{
    public enum MilenexHapticFeedbackType
  {
    Click,
    LongPress
  }
}
