using System;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI
{
    /// <summary>
    /// Values shared across the library: colours, sizes, the animation files and logger set by
    /// MilenexControls.Init, and the window size on Windows.
    /// </summary>
    public static class MilenexConstants
    {
        private static Size _windowsWindowSize;

        /// <summary>
        /// Raised with the new size when WindowsWindowSize changes.
        /// </summary>
        public static event EventHandler<Size> WindowSizeChanged;

        public static Color MilenexMainColor => MilenexColors.MilenexMainColor;

        public static Brush BackgroundGradient { get; } = new LinearGradientBrush(
            new GradientStopCollection
            {
                new GradientStop(MilenexColors.MilenexMainColor, 0),
                new GradientStop(MilenexColors.MilenexSecondaryColor, 1)
            },
            new Point(0, 0),
            new Point(0, 1));

        public static string ErrorIcon { get; set; }

        public static string ErrorAnimation { get; set; }

        public static string SuccessAnimation { get; set; }

        public static string LoadingAnimation { get; set; }

        public static IMilenexLogger Logger { get; set; }

        public static double AnimationHeight { get; } = 120;

        public static double AnimationWidth { get; } = 120;

        public static double UWPWidth { get; } = 400;

        /// <summary>
        /// The app window's size on Windows, set by the app when the window is resized.
        /// </summary>
        public static Size WindowsWindowSize
        {
            get => _windowsWindowSize;
            set
            {
                if (_windowsWindowSize == value)
                {
                    return;
                }

                _windowsWindowSize = value;
                WindowSizeChanged?.Invoke(null, value);
            }
        }

        /// <summary>
        /// The window size the last layout was built for.
        /// </summary>
        public static Size LastWindowsWindowSize { get; set; }
    }
}
