// Stand-in for Android's Context, resources, display metrics, Bundle and Build (Mono.Android).
// The display is the one shared by every Context: a 1080 x 2340 px phone at density 2.75 unless a
// test changes it (Xamarin.Essentials' DeviceDisplay.SetMainDisplayInfo sets these metrics).
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Content
{
    /// <summary>
    /// An Android context. Its Resources carry the device's display metrics.
    /// </summary>
    public class Context : Java.Lang.Object
    {
        public Resources Resources => Resources.System;
    }

    public interface IDialogInterface : Runtime.IJavaObject
    {
        void Cancel();

        void Dismiss();
    }

    public interface IDialogInterfaceOnCancelListener : Runtime.IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Application resources: the display metrics and the system dimensions looked up by name.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        private const string AndroidPackage = "android";

        // Dimensions of the "android" package, in dp, by name.
        private static readonly List<KeyValuePair<string, float>> Dimensions = new List<KeyValuePair<string, float>>
        {
            new KeyValuePair<string, float>("status_bar_height", 24)
        };

        // android.R.dimen ids start here; an id is this base plus the dimension's index.
        private const int DimensionIdBase = 0x01050000;

        /// <summary>
        /// The resources every Context shares.
        /// </summary>
        public static Resources System { get; } = new Resources();

        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();

        /// <summary>
        /// The id of a named resource, or 0 when there is none.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (defType != "dimen" || defPackage != AndroidPackage)
            {
                return 0;
            }

            var index = Dimensions.FindIndex(d => d.Key == name);
            return index < 0 ? 0 : DimensionIdBase + index;
        }

        /// <summary>
        /// A dimension in whole pixels at the display's density.
        /// </summary>
        public int GetDimensionPixelSize(int id)
        {
            var index = id - DimensionIdBase;
            if (index < 0 || index >= Dimensions.Count)
            {
                throw new NotFoundException($"Resource ID #0x{id:x}");
            }

            return (int)global::System.Math.Round(Dimensions[index].Value * DisplayMetrics.Density);
        }

        public class NotFoundException : global::System.Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Util
{
    /// <summary>
    /// The display's size in pixels and its density (pixels per dp). Settable, so a test can turn
    /// or change the device.
    /// </summary>
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 2340;

        public float Density { get; set; } = 2.75f;
    }
}

namespace Android.OS
{
    /// <summary>
    /// Saved instance state; the stand-in keeps none.
    /// </summary>
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        R = 30
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The device's API level: Android 11 (R).
            /// </summary>
            public static BuildVersionCodes SdkInt { get; } = BuildVersionCodes.R;
        }
    }
}
