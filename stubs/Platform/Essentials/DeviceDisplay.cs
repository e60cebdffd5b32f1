// Stand-in for Xamarin.Essentials' DeviceDisplay, DisplayInfo, DisplayOrientation and
// DisplayInfoChangedEventArgs (the served package's netstandard build has no device behind it).
// The main display is the Android host stand-in's screen (Resources.System.DisplayMetrics).
using System;
using Android.Content.Res;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The device's main display: its size in pixels and density; wider than high is landscape.
    /// </summary>
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = Resources.System.DisplayMetrics;
                var orientation = metrics.WidthPixels > metrics.HeightPixels ? DisplayOrientation.Landscape : DisplayOrientation.Portrait;
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels, metrics.Density, orientation);
            }
        }

        public static event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;

        /// <summary>
        /// Test hook: the display changes (the device turns, or is another one; at 600 dp or more on
        /// its shorter side it is a tablet). Raises MainDisplayInfoChanged when the info differs.
        /// </summary>
        public static void SetMainDisplayInfo(int widthPixels, int heightPixels, float density)
        {
            var before = MainDisplayInfo;
            var metrics = Resources.System.DisplayMetrics;
            metrics.WidthPixels = widthPixels;
            metrics.HeightPixels = heightPixels;
            metrics.Density = density;

            if (!MainDisplayInfo.Equals(before))
            {
                MainDisplayInfoChanged?.Invoke(null, new DisplayInfoChangedEventArgs(MainDisplayInfo));
            }
        }
    }

    /// <summary>
    /// Size of a display in pixels, its density and orientation.
    /// </summary>
    public readonly struct DisplayInfo : IEquatable<DisplayInfo>
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation)
        {
            Width = width;
            Height = height;
            Density = density;
            Orientation = orientation;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }

        public DisplayOrientation Orientation { get; }

        public bool Equals(DisplayInfo other) =>
            Width.Equals(other.Width) && Height.Equals(other.Height) && Density.Equals(other.Density) && Orientation == other.Orientation;

        public override bool Equals(object obj) => obj is DisplayInfo other && Equals(other);

        public override int GetHashCode() => (Width, Height, Density, Orientation).GetHashCode();
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }

    public class DisplayInfoChangedEventArgs : EventArgs
    {
        public DisplayInfoChangedEventArgs(DisplayInfo displayInfo) => DisplayInfo = displayInfo;

        public DisplayInfo DisplayInfo { get; }
    }
}
