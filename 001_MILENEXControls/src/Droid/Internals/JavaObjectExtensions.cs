/*
 * A zero Handle marks a Java peer whose native reference is gone, and IsAlive adds a null check.
 * Called directly on null, IsDisposed throws because it reads Handle. The overloads cover
 * Java.Lang.Object and IJavaObject.
 */
using Android.Runtime;
using System;

namespace MILENEX.Controls.Droid.Internals
{
    internal static class JavaObjectExtensions
    {
        public static bool IsDisposed(this Java.Lang.Object obj)
        {
            return obj.Handle == IntPtr.Zero;
        }
        public static bool IsAlive(this Java.Lang.Object obj)
        {
            return obj != null && !obj.IsDisposed();
        }
        public static bool IsDisposed(this IJavaObject obj)
        {
            return obj.Handle == IntPtr.Zero;
        }
        public static bool IsAlive(this IJavaObject obj)
        {
            return obj != null && !obj.IsDisposed();
        }   
    }
}
