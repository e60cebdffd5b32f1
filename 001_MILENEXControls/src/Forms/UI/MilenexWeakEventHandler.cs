/*
 * Wraps an event handler so that the event source holds only a weak reference to the handler's
 * target. Handler rebuilds the delegate from the stored MethodInfo on each call and does nothing
 * once the target has been collected.
 */
using System;
using System.Reflection;

namespace MILENEX.Controls.Forms.UI
{
	public sealed class MilenexWeakEventHandler<TEventArgs> where TEventArgs : EventArgs
	{
		private readonly WeakReference _targetReference;
		private readonly MethodInfo _method;

		public MilenexWeakEventHandler(EventHandler<TEventArgs> callback)
		{
			_method = callback.Method;
			// A static-method callback has a null Target, so Handler never invokes it.
			_targetReference = new WeakReference(callback.Target, true);
		}

		public void Handler(object sender, TEventArgs e)
		{
			var target = _targetReference.Target;

			if (target == null)
			{
				return;
			}

			var callback = (Action<object, TEventArgs>)Delegate.CreateDelegate(typeof(Action<object, TEventArgs>), target, _method);

			callback?.Invoke(sender, e);
		}
	}
}
