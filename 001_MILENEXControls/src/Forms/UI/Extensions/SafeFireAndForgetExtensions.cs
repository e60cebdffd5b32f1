/*
 * Runs a task without awaiting it at the call site. An async void helper awaits the task, passes
 * exceptions of the chosen type to the callback, and rethrows other exceptions on the main thread
 * when it is running off that thread.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Extensions
{
	internal static class SafeFireAndForgetExtensions
	{
		internal static void SafeFireAndForget<TException>(this Task task, in Action<TException> onException = null, in bool continueOnCapturedContext = false) where TException : Exception =>
			HandleSafeFireAndForget(task, continueOnCapturedContext, onException);

		private static async void HandleSafeFireAndForget<TException>(Task task, bool continueOnCapturedContext, Action<TException> onException) where TException : Exception
		{
			try
			{
				await task.ConfigureAwait(continueOnCapturedContext);
			}
			catch (TException ex) when (onException != null)
			{
				onException?.Invoke(ex);
			}
			catch (Exception ex) when (Device.IsInvokeRequired)
			{
				Device.BeginInvokeOnMainThread(() => throw ex);
			}
		}
	}
}
