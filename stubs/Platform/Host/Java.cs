// Stand-in for the Java interop surface of Xamarin.Android (Mono.Android): Java.Lang.Object and
// IllegalArgumentException, Android.Runtime.IJavaObject and ResourceIdManager. Plain: no JVM behind it.
using System;
using System.Threading;

namespace Java.Lang
{
    /// <summary>
    /// Managed peer of a Java object. Its Handle is non-zero until the peer is disposed.
    /// </summary>
    public class Object : Android.Runtime.IJavaObject, IDisposable
    {
        private static long _lastHandle;

        public Object()
        {
            Handle = new IntPtr(Interlocked.Increment(ref _lastHandle));
        }

        /// <summary>
        /// The JNI handle; IntPtr.Zero once disposed.
        /// </summary>
        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// java.lang.IllegalArgumentException.
    /// </summary>
    public class IllegalArgumentException : Exception
    {
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// A managed object bound to a Java instance.
    /// </summary>
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// Resource id fix-up called from generated Resource classes; the ids here are already final.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
