/*
 * Holds a TaskCompletionSource so a caller can await the dialog's result until it is set.
 */
using System.Threading.Tasks;

namespace MILENEX.Controls.Forms.UI.Dialogs
{
    internal interface IAwaitableResultDialog<T>
    {
        TaskCompletionSource<T> TaskCompletionSource { get; set; }
    }
}
