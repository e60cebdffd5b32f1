/*
 * Names progress dialog modes, from determinate and endless progress to outcome states.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Progress
{
    public enum ProgressStatus
    {
        Progress,
        ProgressFlash,
        Endless,
        SendLogs,
        Connect,
        Success,
        Loading,
        Error,
    }
}
