// Stand-in for AndroidX (Xamarin.AndroidX.AppCompat, Xamarin.AndroidX.Core): AppCompatDelegate and
// GestureDetectorCompat. The detector turns a down into OnDown and a down, move, up sequence into
// OnScroll and OnFling, as Android's does; a down and up without a move is a tap.
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public static class AppCompatDelegate
    {
        public static bool CompatVectorFromResourcesEnabled { get; set; }
    }
}

namespace AndroidX.Core.View
{
    public class GestureDetectorCompat : Java.Lang.Object
    {
        private readonly GestureDetector.IOnGestureListener _listener;
        private MotionEvent _down;
        private MotionEvent _last;

        public GestureDetectorCompat(Context context, GestureDetector.IOnGestureListener listener)
        {
            _listener = listener;
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    _down = _last = e;
                    return _listener.OnDown(e);
                case MotionEventActions.Move when _down != null:
                    var handled = _listener.OnScroll(_down, e, _last.RawX - e.RawX, _last.RawY - e.RawY);
                    _last = e;
                    return handled;
                case MotionEventActions.Up when _down != null:
                    var down = _down;
                    var moved = _last != down;
                    _down = _last = null;
                    if (!moved)
                    {
                        return _listener.OnSingleTapUp(e);
                    }

                    // Pixels per second over the whole gesture.
                    var seconds = System.Math.Max(1, e.EventTime - down.EventTime) / 1000f;
                    return _listener.OnFling(down, e, (e.RawX - down.RawX) / seconds, (e.RawY - down.RawY) / seconds);
                default:
                    _down = _last = null;
                    return false;
            }
        }
    }
}
