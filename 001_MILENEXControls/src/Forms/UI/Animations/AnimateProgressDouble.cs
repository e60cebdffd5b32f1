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
        private static readonly BindableProperty ProgressProperty = BindableProperty.Create("Progress", typeof(double), typeof(AnimateProgressDouble), 0.0,
            propertyChanged: (bindable, _, _) => ((AnimateProgressDouble) bindable).Apply());

        private BindableProperty _targetProperty;
        private double _minimum;
        private double _maximum;
        private double _from;
        private double _to;
        private VisualElement _element;

        /// <summary>
        /// Creates a behavior that sets <paramref name="target"/> from the property named
        /// <paramref name="progressPropertyName"/> of <paramref name="source"/>.
        /// </summary>
        public static Behavior CreateAnimationProgress(BindableProperty target, string progressPropertyName, BindableObject source,
            double minimum, double maximum, double from, double to)
        {
            var behavior = new AnimateProgressDouble { _targetProperty = target, _minimum = minimum, _maximum = maximum, _from = from, _to = to };
            behavior.SetBinding(ProgressProperty, new Binding(progressPropertyName, source: source));

            return behavior;
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _element = bindable;
            // The binding set the progress before there was an element to apply it to.
            Apply();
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

            var progress = (Math.Min(Math.Max((double) GetValue(ProgressProperty), _minimum), _maximum) - _minimum) / (_maximum - _minimum);
            _element.SetValue(_targetProperty, _from + (_to - _from) * progress);
        }
    }
}
