using System.Threading.Tasks;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{
    /// <summary>
    /// A sheet that hands a typed result to MilenexBottomSheetService.ShowAsync; the sheet sets
    /// Result, and a dismissal without one completes it with the default value.
    /// </summary>
    public abstract class AwaitableBottomSheet<T> : BottomSheet
    {
        public TaskCompletionSource<T> Result { get; } = new TaskCompletionSource<T>();

        public override void OnSheetDestroyed()
        {
            Result.TrySetResult(default);
        }
    }
}
