// Stand-in for Xamarin.Essentials' DeviceInfo, DevicePlatform and DeviceIdiom (the served package's
// netstandard build has no device behind it). It answers as an Android phone, or a tablet when the
// main display is one.
namespace Xamarin.Essentials
{
    /// <summary>
    /// The device the app runs on: an Android phone, or a tablet when the display's shorter side is
    /// 600 dp or more (as Android tells them apart).
    /// </summary>
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static DeviceIdiom Idiom
        {
            get
            {
                var display = DeviceDisplay.MainDisplayInfo;
                return System.Math.Min(display.Width, display.Height) / display.Density >= 600 ? DeviceIdiom.Tablet : DeviceIdiom.Phone;
            }
        }

        public static string Manufacturer => "Google";

        public static string Model => "Pixel 5";

        public static string Name => "Pixel 5";

        public static string VersionString => "11";
    }

    /// <summary>
    /// A device platform, compared by name.
    /// </summary>
    public readonly struct DevicePlatform : System.IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));

        public static DevicePlatform iOS { get; } = new DevicePlatform(nameof(iOS));

        public static DevicePlatform UWP { get; } = new DevicePlatform(nameof(UWP));

        public static DevicePlatform Unknown { get; } = new DevicePlatform(nameof(Unknown));

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;
    }

    /// <summary>
    /// A device idiom, compared by name.
    /// </summary>
    public readonly struct DeviceIdiom : System.IEquatable<DeviceIdiom>
    {
        private readonly string _name;

        private DeviceIdiom(string name) => _name = name;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom(nameof(Phone));

        public static DeviceIdiom Tablet { get; } = new DeviceIdiom(nameof(Tablet));

        public static DeviceIdiom Desktop { get; } = new DeviceIdiom(nameof(Desktop));

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);

        public bool Equals(DeviceIdiom other) => string.Equals(_name, other._name);

        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;
    }
}
