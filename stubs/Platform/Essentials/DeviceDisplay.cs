// Stand-in for Xamarin.Essentials' DeviceDisplay, DisplayInfo, DisplayOrientation and
// DisplayInfoChangedEventArgs (the served package's netstandard build has no device behind it).
// The main display is a phone screen in portrait.
using System;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The device's main display.
    /// </summary>
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; private set; } = new DisplayInfo(1080, 2340, 2.75, DisplayOrientation.Portrait);

        public static event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;

        /// <summary>
        /// Test hook: the display changes (a rotation, another screen); raises MainDisplayInfoChanged
        /// when the new info differs.
        /// </summary>
        public static void SetMainDisplayInfo(DisplayInfo displayInfo)
        {
            if (displayInfo.Equals(MainDisplayInfo))
            {
                return;
            }

            MainDisplayInfo = displayInfo;
            MainDisplayInfoChanged?.Invoke(null, new DisplayInfoChangedEventArgs(displayInfo));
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
