// Stand-in for Android.Views (Mono.Android): View, ViewGroup, Window, MotionEvent, GestureDetector,
// ViewOutlineProvider and FeedbackConstants. Views keep their bounds and hierarchy and route touches;
// they draw nothing.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public interface IViewParent : Runtime.IJavaObject
    {
    }

    /// <summary>
    /// A native view: bounds in pixels relative to its parent, an id, elevation and outline.
    /// </summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width => Right - Left;

        public int Height => Bottom - Top;

        public float Elevation { get; set; }

        public ViewOutlineProvider OutlineProvider { get; set; }

        public Color OutlineAmbientShadowColor { get; private set; } = Color.Black;

        public Color OutlineSpotShadowColor { get; private set; } = Color.Black;

        /// <summary>
        /// Stand-in record of every PerformHapticFeedback on this view, oldest first.
        /// </summary>
        public IList<FeedbackConstants> PerformedHapticFeedback { get; } = new List<FeedbackConstants>();

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        public void Invalidate()
        {
        }

        public void SetBackgroundColor(Color color)
        {
        }

        public void SetOutlineAmbientShadowColor(Color color) => OutlineAmbientShadowColor = color;

        public void SetOutlineSpotShadowColor(Color color) => OutlineSpotShadowColor = color;

        public bool PerformHapticFeedback(FeedbackConstants feedbackConstant)
        {
            PerformedHapticFeedback.Add(feedbackConstant);
            return true;
        }

        /// <summary>
        /// This view or the first descendant with the id, or null.
        /// </summary>
        public virtual View FindViewById(int id) => Id == id ? this : null;

        /// <summary>
        /// Fills rect with the view's bounds in screen pixels; false when it has no area.
        /// </summary>
        public bool GetGlobalVisibleRect(Rect rect)
        {
            int x = Left, y = Top;
            for (var parent = Parent as View; parent != null; parent = parent.Parent as View)
            {
                x += parent.Left;
                y += parent.Top;
            }

            rect.Set(x, y, x + Width, y + Height);
            return !rect.IsEmpty;
        }

        /// <summary>
        /// Hands a touch to this view; a ViewGroup offers it to the child under it first.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);

        public virtual bool OnTouchEvent(MotionEvent e) => false;
    }

    /// <summary>
    /// A view holding child views.
    /// </summary>
    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public bool ClipToPadding { get; private set; } = true;

        public bool ClipChildren { get; private set; } = true;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child)
        {
            _children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
            {
                child.Parent = null;
            }
        }

        public void RemoveAllViews()
        {
            while (_children.Count > 0)
            {
                RemoveView(_children[_children.Count - 1]);
            }
        }

        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;

        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;

        public override View FindViewById(int id)
        {
            var found = base.FindViewById(id);
            for (var i = 0; found == null && i < _children.Count; i++)
            {
                found = _children[i].FindViewById(id);
            }

            return found;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            var rect = new Rect();
            for (var i = _children.Count - 1; i >= 0; i--)
            {
                if (_children[i].GetGlobalVisibleRect(rect) && rect.Contains((int)e.RawX, (int)e.RawY) && _children[i].DispatchTouchEvent(e))
                {
                    return true;
                }
            }

            return OnTouchEvent(e);
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    /// <summary>
    /// A window: an activity's or a dialog's, holding the view tree under DecorView.
    /// </summary>
    public class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            DecorView = new Widget.FrameLayout(context);
            LayoutDecorView();
        }

        public View DecorView { get; }

        /// <summary>
        /// Gives the decor view the whole screen.
        /// </summary>
        internal void LayoutDecorView()
        {
            var metrics = DecorView.Context.Resources.DisplayMetrics;
            DecorView.Layout(0, 0, metrics.WidthPixels, metrics.HeightPixels);
        }
    }

    public abstract class ViewOutlineProvider : Java.Lang.Object
    {
        public abstract void GetOutline(View view, Outline outline);
    }

    public enum FeedbackConstants
    {
        LongPress = 0,
        ContextClick = 6
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2
    }

    public enum MetaState
    {
        None = 0
    }

    /// <summary>
    /// A touch: its action and where it is on the screen, in pixels.
    /// </summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        private MotionEvent()
        {
        }

        public MotionEventActions Action { get; private set; }

        public long EventTime { get; private set; }

        public float RawX { get; private set; }

        public float RawY { get; private set; }

        /// <summary>
        /// A touch at screen position (x, y); times in milliseconds.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaState metaState)
        {
            return new MotionEvent { EventTime = eventTime, Action = action, RawX = x, RawY = y };
        }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : Runtime.IJavaObject
        {
            bool OnDown(MotionEvent e);

            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);

            void OnLongPress(MotionEvent e);

            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);

            void OnShowPress(MotionEvent e);

            bool OnSingleTapUp(MotionEvent e);
        }
    }
}
