/*
 * Android side of the ShadowEffect, exported under the ShadowEffect name in the library's
 * resolution group. OnAttached saves the view's outline provider and a button's state list
 * animator, then Update turns the attached radius, opacity, color and offsets, plus corner radius
 * for border elements, into a shadow. A plain TextView gets a text shadow; other views get an
 * elevation with a custom rounded outline. A change to any property named in the switch re-runs
 * Update. OnDetached clears elevation and text shadow and restores the saved provider and
 * animator.
 */
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MILENEX.Controls.Forms.UI.Effects;
using AndroidUtils = Xamarin.Forms.Platform.Android.ContextExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MILENEX.Controls.Droid.Effects;
using MILENEX.Controls.Internals;

[assembly: ResolutionGroupName(EffectIds.ResolutionGroupName)]
[assembly: ExportEffect(typeof(PlatformShadowEffect), nameof(ShadowEffect))]

namespace MILENEX.Controls.Droid.Effects
{
    public class PlatformShadowEffect : PlatformEffect
    {
        private const float DefaultRadius = 10;
        private const float DefaultOpacity = 1;

        /// <summary>
        /// Control is used when present; Container covers effects placed on layouts that have no
        /// native control.
        /// </summary>
        Android.Views.View View => Control ?? Container;

        private ViewOutlineProvider _outlineProvider;
        private Android.Animation.StateListAnimator _stateListAnimator;

        protected override void OnAttached()
        {
            // Captured before Update replaces them, so OnDetached can put them back; this relies
            // on OnAttached running before any Update.
            _outlineProvider = View?.OutlineProvider;
            _stateListAnimator = (View as Android.Widget.Button)?.StateListAnimator;
            Update();
        }

        protected override void OnDetached()
        {
            // Elevation and a TextView's text shadow are cleared on detach; the outline provider
            // and a button's state list animator get back what they had before.
            if (View == null)
                return;

            View.Elevation = 0f;
            (View as TextView)?.SetShadowLayer(0, 0, 0, Android.Graphics.Color.Transparent);
            View.OutlineProvider = _outlineProvider;
            if (View is Android.Widget.Button button)
                button.StateListAnimator = _stateListAnimator;
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (View == null)
                return;

            // Matching is by string, so a property renamed on the shared side would no longer
            // trigger a redraw.
            switch (args.PropertyName)
            {
                case "Color":
                case "Width":
                case "Opacity":
                case "OffsetX":
                case "OffsetY":
                case "Radius":
                case "Height":
                case "BackgroundColor":
                case "CornerRadius":
                    View.Invalidate();
                    Update();
                    break;
            }
        }

        void Update()
        {
            // Elevation and outline providers need API 21, so below that the effect does nothing,
            // not even the text shadow.
            if (View == null || (int)Build.VERSION.SdkInt < 21)
                return;

            // Read parameters for the effect
            var radius = (float)ShadowEffect.GetRadius(Element);
            // Only a negative radius falls back to 10; zero is kept and gives no blur or
            // elevation.
            if (radius < 0)
                radius = DefaultRadius;

            var opacity = ShadowEffect.GetOpacity(Element);
            if (opacity < 0)
                opacity = DefaultOpacity;

            var color = ShadowEffect.GetColor(Element);
            // Opacity scales the color's alpha; for example, opaque black with opacity 0.5 ends
            // with alpha 0.5. A default color is passed on unscaled.
            if (!color.IsDefault)
            {
                color = color.MultiplyAlpha(opacity);
            }
            var androidColor = color.ToAndroid();

            var offsetX = (float)ShadowEffect.GetOffsetX(Element);
            var offsetY = (float)ShadowEffect.GetOffsetY(Element);

            // Only elements implementing IBorderElement get rounded corners; all others get a
            // square outline.
            var cornerRadius = Element is IBorderElement borderElement ? borderElement.CornerRadius : 0;

            if (View is Android.Widget.Button button)
            {
                // A button's state list animator drives its elevation on press, so it is removed
                // to keep the elevation set below.
                button.StateListAnimator = null;
            }
            else if (View is EditText)
            {
                // EditText keeps the outline based shadow
            }
            else if (View is TextView textView)
            {
                // Text view gets a text shadow instead of an elevation
                textView.SetShadowLayer(radius, offsetX, offsetY, androidColor);
                // A text view stops here, so it gets no elevation, outline or clipping change.
                return;
            }

            // Radius in dp becomes elevation in pixels; for example, radius 10 at density 3 gives
            // 30 px.
            float elevation = AndroidUtils.ToPixels(View.Context, radius);
            var x = AndroidUtils.ToPixels(View.Context, offsetX);
            var y = AndroidUtils.ToPixels(View.Context, offsetY);
            var cr = AndroidUtils.ToPixels(View.Context, cornerRadius);

            // The outline starts at the offsets while its right and bottom stay at the view's
            // edges. For example, offsets 2 and 4 dp at density 3 give an outline from (6,12) to
            // (width,height).
            View.OutlineProvider = new ShadowOutlineProvider(x, y, cr);
            View.Elevation = elevation;

            // Make sure the parent does not clip its children so we can see our shadows outside the bounds of this view.
            (View.Parent as ViewGroup)?.SetClipToPadding(false);
            (View.Parent as ViewGroup)?.SetClipChildren(false);

            // We only set shadow color on Android P and later, Android O does not support this attribute.
            if ((int)Build.VERSION.SdkInt < 28)
                return;

            View.SetOutlineAmbientShadowColor(androidColor);
            View.SetOutlineSpotShadowColor(androidColor);
        }
        
        /// <summary>
        /// Holds pixel values fixed at construction; Update creates a new provider each time it
        /// runs.
        /// </summary>
        class ShadowOutlineProvider : ViewOutlineProvider
        {
            private readonly float _offsetX;
            private readonly float _offsetY;
            private readonly float _cornerRadius;

            public ShadowOutlineProvider(float offsetX, float offsetY, float cornerRadius)
            {
                _offsetX = offsetX;
                _offsetY = offsetY;
                _cornerRadius = cornerRadius;
            }

            public override void GetOutline(Android.Views.View view, Outline outline)
            {
                // Offsets are truncated to whole pixels; with a null view the right and bottom
                // edges are 0.
                outline?.SetRoundRect((int)_offsetX, (int)_offsetY, view?.Width ?? 0, view?.Height ?? 0, _cornerRadius);
            }
        }
    }
}
