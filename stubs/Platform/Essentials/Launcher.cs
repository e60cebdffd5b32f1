// Stand-in for Xamarin.Essentials' Launcher (the served package's netstandard build has no device
// behind it). There is no browser here: each opened URI is recorded for a test to read.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        private static readonly List<Uri> OpenedUrisList = new List<Uri>();

        /// <summary>
        /// Test hook: the URIs opened so far, oldest first.
        /// </summary>
        public static IReadOnlyList<Uri> OpenedUris => OpenedUrisList;

        public static Task OpenAsync(Uri uri)
        {
            OpenedUrisList.Add(uri ?? throw new ArgumentNullException(nameof(uri)));
            return Task.CompletedTask;
        }
    }
}
