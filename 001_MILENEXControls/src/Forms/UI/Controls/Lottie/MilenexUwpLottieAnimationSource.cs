/*
 * Selects among named Lottie animations for UWP, covering progress, result, empty, error, user and
 * settings visuals.
 */
namespace MILENEX.Controls.Forms.UI.Controls.Lottie
{
    public enum MilenexUwpLottieAnimationSource
    {
        ProgressLoading,
        ProgressEmptyView,
        ProgressDone,
        ProgressDoneOne,
        ProgressPercentage,
        ProgressSuccess,
        Test,
        Error,
        Empty,
        User,
        SettingsImportExport
    }
}
