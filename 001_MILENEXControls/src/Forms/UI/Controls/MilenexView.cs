/*
 * A base content view that attaches a LifecycleEffect in its constructor. It raises the effect's
 * Loaded and Unloaded events again from itself, so subscribers receive the view rather than the
 * effect as sender. It also exposes IsLoading, a bindable flag bound two-way by default.
 */
using System;
using MILENEX.Controls.Forms.UI.Effects.Lifecycle;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls
{
    public abstract class MilenexView : ContentView
    {
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            "IsLoading", typeof(bool), typeof(MilenexView), null,
            BindingMode.TwoWay);

        public event EventHandler Unloaded;
        public event EventHandler Loaded;
        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        protected MilenexView()
        {
            var lifecycleEffect = new LifecycleEffect();
            lifecycleEffect.Loaded += LifeCycleEffect_Loaded;
            lifecycleEffect.Unloaded += LifeCycleEffect_Unloaded;

            Effects.Add(lifecycleEffect);
        }

        private void LifeCycleEffect_Unloaded(object sender, EventArgs e)
        {
            // The event args from the effect are passed on unchanged; only the sender is replaced
            // with this view.
            Unloaded?.Invoke(this, e);
        }

        private void LifeCycleEffect_Loaded(object sender, EventArgs e)
        {
            Loaded?.Invoke(this, e);
        }
    }
}
