/*
 * Attaching subscribes to the CollectionView's Scrolled event, each event copies its
 * VerticalOffset into ScrollY, and detaching unsubscribes. ScrollY is not read from the view on
 * attach, so it keeps its current value (0.0 by default) until the first scroll.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Behaviors
{
    /// <summary>
    /// Publishes the vertical offset of the CollectionView it is attached to as ScrollY, so
    /// animations can follow it.
    /// </summary>
    public class MilenexCollectionViewScrollBehavior : Behavior<CollectionView>
    {
        public static readonly BindableProperty ScrollYProperty = BindableProperty.Create(nameof(ScrollY), typeof(double), typeof(MilenexCollectionViewScrollBehavior), 0.0);

        public double ScrollY
        {
            get => (double) GetValue(ScrollYProperty);
            set => SetValue(ScrollYProperty, value);
        }

        protected override void OnAttachedTo(CollectionView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.Scrolled += OnScrolled;
        }

        protected override void OnDetachingFrom(CollectionView bindable)
        {
            // Unhooking here keeps a detached behavior from still updating ScrollY while the view
            // lives on.
            bindable.Scrolled -= OnScrolled;
            base.OnDetachingFrom(bindable);
        }

        private void OnScrolled(object sender, ItemsViewScrolledEventArgs e) => ScrollY = e.VerticalOffset;
    }
}
