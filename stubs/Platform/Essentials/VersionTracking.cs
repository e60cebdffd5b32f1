// Stand-in for Xamarin.Essentials' VersionTracking and FeatureNotSupportedException (the served
// package's netstandard build has no device behind it). The installed app is version 1.0, build 1.
using System;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion => "1.0";

        public static string CurrentBuild => "1";
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
