// Stand-in for Android.Graphics (Mono.Android): Color, Rect and Outline, plain values.
namespace Android.Graphics
{
    /// <summary>
    /// An ARGB colour.
    /// </summary>
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public static Color Black => new Color(0, 0, 0, 255);

        public static Color Transparent => new Color(0, 0, 0, 0);

        public byte A { get; }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public override string ToString() => $"#{ToArgb():X8}";
    }

    /// <summary>
    /// An integer rectangle; Right and Bottom are exclusive.
    /// </summary>
    public class Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(int x, int y) => !IsEmpty && x >= Left && x < Right && y >= Top && y < Bottom;

        public override string ToString() => $"Rect({Left}, {Top} - {Right}, {Bottom})";
    }

    /// <summary>
    /// The shape a view casts its shadow with, filled by a ViewOutlineProvider.
    /// </summary>
    public class Outline
    {
        private readonly Rect _rect = new Rect();

        public bool IsEmpty => _rect.IsEmpty;

        public void SetRoundRect(int left, int top, int right, int bottom, float radius)
        {
            _rect.Set(left, top, right, bottom);
        }

        /// <summary>
        /// Copies the outline's rectangle into rect; false when the outline is empty.
        /// </summary>
        public bool GetRect(Rect rect)
        {
            rect.Set(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
            return !IsEmpty;
        }
    }
}
