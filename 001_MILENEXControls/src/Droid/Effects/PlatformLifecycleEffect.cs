using System.Linq;
using MILENEX.Controls.Forms.UI.Effects.Lifecycle;
using MILENEX.Controls.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(PlatformLifecycleEffect), nameof(LifecycleEffect))]

namespace MILENEX.Controls.Droid.Effects
{
    /// <summary>
    /// Android side of <see cref="LifecycleEffect"/>: raises Loaded when the element's renderer
    /// attaches the effect (the element is shown) and Unloaded when it detaches it (the element is
    /// removed).
    /// </summary>
    public class PlatformLifecycleEffect : PlatformEffect
    {
        private LifecycleEffect _lifecycleEffect;

        protected override void OnAttached()
        {
            _lifecycleEffect = Element.Effects.OfType<LifecycleEffect>().FirstOrDefault();
            _lifecycleEffect?.RaiseLoadedEvent(Element);
        }

        protected override void OnDetached()
        {
            _lifecycleEffect?.RaiseUnloadedEvent(Element);
            _lifecycleEffect = null;
        }
    }
}
