/*
 * Holds the two brand colours, parsed from hex once when the class is first used.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI
{
    /// <summary>
    /// The library's brand colours.
    /// </summary>
    public static class MilenexColors
    {
        public static Color MilenexMainColor { get; } = Color.FromHex("#09304f");

        public static Color MilenexSecondaryColor { get; } = Color.FromHex("#2b7bb9");
    }
}
