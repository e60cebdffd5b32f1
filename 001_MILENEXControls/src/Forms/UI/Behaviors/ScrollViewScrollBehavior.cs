using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Behaviors
{
    /// <summary>
    /// Publishes the vertical scroll position of the ScrollView it is attached to as ScrollY, so
    /// animations can follow it.
    /// </summary>
    public class ScrollViewScrollBehavior : Behavior<ScrollView>
    {
        public static readonly BindableProperty ScrollYProperty = BindableProperty.Create(nameof(ScrollY), typeof(double), typeof(ScrollViewScrollBehavior), 0.0);

        public double ScrollY
        {
            get => (double) GetValue(ScrollYProperty);
            set => SetValue(ScrollYProperty, value);
        }

        protected override void OnAttachedTo(ScrollView bindable)
        {
            base.OnAttachedTo(bindable);
            ScrollY = bindable.ScrollY;
            bindable.Scrolled += OnScrolled;
        }

        protected override void OnDetachingFrom(ScrollView bindable)
        {
            bindable.Scrolled -= OnScrolled;
            base.OnDetachingFrom(bindable);
        }

        private void OnScrolled(object sender, ScrolledEventArgs e) => ScrollY = e.ScrollY;
    }
}
