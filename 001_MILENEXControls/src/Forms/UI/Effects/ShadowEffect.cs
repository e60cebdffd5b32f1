/*
 * Declares a routing effect, resolved by its id, together with five attached properties that hold
 * the shadow's colour, opacity, radius and offsets. The values are stored on the element the
 * effect decorates, not on the effect itself. The static Get/Set pairs let XAML set them and let
 * the platform side read them back from the element.
 */
using MILENEX.Controls.Internals;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Effects
{
    /// <summary>
    /// Routing effect for a drop shadow; the values are attached properties of the element, read
    /// by the platform effect. A negative radius or opacity selects the platform default.
    /// </summary>
    public class ShadowEffect : RoutingEffect
    {
        /// <summary>
        /// Defaults to Color.Default, which stays distinct from any colour set explicitly.
        /// </summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.CreateAttached("Color", typeof(Color), typeof(ShadowEffect), Color.Default);
        /// <summary>
        /// The default of -1.0 means untouched elements fall back to the platform value, while 0.0
        /// is taken as a real opacity.
        /// </summary>
        public static readonly BindableProperty OpacityProperty = BindableProperty.CreateAttached("Opacity", typeof(double), typeof(ShadowEffect), -1.0);
        public static readonly BindableProperty RadiusProperty = BindableProperty.CreateAttached("Radius", typeof(double), typeof(ShadowEffect), -1.0);
        /// <summary>
        /// Both offsets default to 0, so without them the shadow is not displaced.
        /// </summary>
        public static readonly BindableProperty OffsetXProperty = BindableProperty.CreateAttached("OffsetX", typeof(double), typeof(ShadowEffect), 0.0);
        public static readonly BindableProperty OffsetYProperty = BindableProperty.CreateAttached("OffsetY", typeof(double), typeof(ShadowEffect), 0.0);

        /// <summary>
        /// The id must match the group and name the platform effect exports, or the effect resolves
        /// to nothing.
        /// </summary>
        public ShadowEffect() : base(EffectIds.ShadowEffect)
        {
        }

        /// <summary>
        /// The casts rely on SetValue having stored a value of the declared type.
        /// </summary>
        public static Color GetColor(BindableObject view) => (Color) view.GetValue(ColorProperty);
        public static void SetColor(BindableObject view, Color value) => view.SetValue(ColorProperty, value);

        public static double GetOpacity(BindableObject view) => (double) view.GetValue(OpacityProperty);
        public static void SetOpacity(BindableObject view, double value) => view.SetValue(OpacityProperty, value);

        public static double GetRadius(BindableObject view) => (double) view.GetValue(RadiusProperty);
        public static void SetRadius(BindableObject view, double value) => view.SetValue(RadiusProperty, value);

        public static double GetOffsetX(BindableObject view) => (double) view.GetValue(OffsetXProperty);
        public static void SetOffsetX(BindableObject view, double value) => view.SetValue(OffsetXProperty, value);

        public static double GetOffsetY(BindableObject view) => (double) view.GetValue(OffsetYProperty);
        public static void SetOffsetY(BindableObject view, double value) => view.SetValue(OffsetYProperty, value);
    }
}
