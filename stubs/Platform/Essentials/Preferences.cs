// Stand-in for Xamarin.Essentials' Preferences (the served package's netstandard build has no
// device behind it): the app's key-value store. Nothing in the program stores a value, so the store
// is empty and each key gives its default.
namespace Xamarin.Essentials
{
    public static class Preferences
    {
        public static string Get(string key, string defaultValue) => defaultValue;
    }
}
