// Stand-in for FFImageLoading's CachedImage, SvgCachedImage (FFImageLoading.Forms,
// FFImageLoading.Svg.Forms) and CachedImageRenderer (FFImageLoading.Forms.Platform); the package is
// not served here. There is no renderer to load and draw the image: the views hold their source and
// aspect.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(CachedImage), Aspect.AspectFit);

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }
    }
}

namespace FFImageLoading.Svg.Forms
{
    /// <summary>
    /// A CachedImage whose source is an SVG file.
    /// </summary>
    public class SvgCachedImage : FFImageLoading.Forms.CachedImage
    {
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        /// <summary>
        /// Keeps the renderer from being linked away on a device; nothing to set up here.
        /// </summary>
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
