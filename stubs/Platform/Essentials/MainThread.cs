// Stand-in for Xamarin.Essentials' MainThread (the served package's netstandard build has no device
// behind it). Hands the work on to Xamarin.Forms' Device.BeginInvokeOnMainThread, which the host
// platform runs.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) =>
            InvokeOnMainThreadAsync(async () =>
            {
                await funcTask().ConfigureAwait(false);
                return true;
            });

        /// <summary>
        /// Completes with the task's result, or its exception, once it has run on the main thread.
        /// </summary>
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            var tcs = new TaskCompletionSource<T>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    tcs.SetResult(await funcTask().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    tcs.SetException(exception);
                }
            });

            return tcs.Task;
        }
    }
}
