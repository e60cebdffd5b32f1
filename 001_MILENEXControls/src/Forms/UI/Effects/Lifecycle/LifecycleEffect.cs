/*
 * Routing effect, resolved through the EffectIds.LifeCycleEffect identifier, whose Loaded and
 * Unloaded events are stored in a WeakEventManager. The manager keeps weak references to
 * subscribers, so subscribing does not keep them alive. The internal Raise methods fire the
 * matching event with the element as sender.
 */
using System;
using MILENEX.Controls.Internals;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Effects.Lifecycle
{
    public class LifecycleEffect : RoutingEffect
    {
        private readonly WeakEventManager _eventManager = new WeakEventManager();

        public LifecycleEffect() : base(EffectIds.LifeCycleEffect)
        {
        }

        public event EventHandler Loaded
        {
            // AddEventHandler records the caller member name, "Loaded", as the event key.
            add => _eventManager.AddEventHandler(value);
            remove => _eventManager.RemoveEventHandler(value);
        }

        public event EventHandler Unloaded
        {
            add => _eventManager.AddEventHandler(value);
            remove => _eventManager.RemoveEventHandler(value);
        }

        internal void RaiseLoadedEvent(Element element)
        {
            // The name passed here must match the key recorded when the handler was added, or no
            // handler runs.
            _eventManager.HandleEvent(element, EventArgs.Empty, nameof(Loaded));
        }

        internal void RaiseUnloadedEvent(Element element)
        {
            _eventManager.HandleEvent(element, EventArgs.Empty, nameof(Unloaded));
        }
    }
}
