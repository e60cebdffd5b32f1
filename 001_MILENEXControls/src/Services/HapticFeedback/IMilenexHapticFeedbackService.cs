/*
 * Performs haptic feedback of the given type, or a Click when no type is passed.
 */
namespace MILENEX.Controls.Services.HapticFeedback
{
    public interface IMilenexHapticFeedbackService
    {
      void Perform(MilenexHapticFeedbackType type = MilenexHapticFeedbackType.Click);
    }
}
