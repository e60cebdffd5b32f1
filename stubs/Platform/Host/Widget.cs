// Stand-in for Android.Widget and Android.Animation (Mono.Android): FrameLayout, TextView, EditText,
// Button and StateListAnimator. The text shadow is kept so a caller can read it; nothing is drawn.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public float ShadowRadius { get; private set; }

        public float ShadowDx { get; private set; }

        public float ShadowDy { get; private set; }

        public Color ShadowColor { get; private set; }

        public void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
            ShadowRadius = radius;
            ShadowDx = dx;
            ShadowDy = dy;
            ShadowColor = color;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        /// <summary>
        /// Raises the button while it is pressed; a button has one until it is cleared.
        /// </summary>
        public Animation.StateListAnimator StateListAnimator { get; set; } = new Animation.StateListAnimator();
    }
}

namespace Android.Animation
{
    public class StateListAnimator : Java.Lang.Object
    {
    }
}
