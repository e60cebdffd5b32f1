// Stand-in for Xamarin.Essentials' Preferences (the served package's netstandard build has no
// device behind it): the app's key-value store, held in memory.
using System.Collections.Concurrent;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly ConcurrentDictionary<string, string> Values = new ConcurrentDictionary<string, string>();

        public static string Get(string key, string defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void Set(string key, string value) => Values[key] = value;
    }
}
