using System;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Animations
{
    /// <summary>
    /// Behavior that drives a double property of the element it is attached to from a progress
    /// value of another object: as the progress moves from Minimum to Maximum, the target moves
    /// linearly from From to To, and stays at the nearer end outside that range.
    /// </summary>
    public class AnimateProgressDouble : Behavior<VisualElement>
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(AnimateProgressDouble), 0.0,
            propertyChanged: (bindable, _, _) => ((AnimateProgressDouble) bindable).Apply());

        private VisualElement _element;

        public BindableProperty TargetProperty { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double From { get; set; }
        public double To { get; set; }

        public double Progress
        {
            get => (double) GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        /// <summary>
        /// Creates a behavior that sets <paramref name="target"/> from the property named
        /// <paramref name="progressPropertyName"/> of <paramref name="source"/>.
        /// </summary>
        public static Behavior CreateAnimationProgress(BindableProperty target, string progressPropertyName, BindableObject source,
            double minimum, double maximum, double from, double to)
        {
            var behavior = new AnimateProgressDouble { TargetProperty = target, Minimum = minimum, Maximum = maximum, From = from, To = to };
            behavior.SetBinding(ProgressProperty, new Binding(progressPropertyName, source: source));

            return behavior;
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _element = bindable;
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            _element = null;
            RemoveBinding(ProgressProperty);
            base.OnDetachingFrom(bindable);
        }

        private void Apply()
        {
            if (_element == null)
                return;

            var progress = (Math.Min(Math.Max(Progress, Minimum), Maximum) - Minimum) / (Maximum - Minimum);
            _element.SetValue(TargetProperty, From + (To - From) * progress);
        }
    }
}
