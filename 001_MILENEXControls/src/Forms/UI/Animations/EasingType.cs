/*
 * Names the easing curves an animation can follow, each family offered as ease-in, ease-out or
 * both.
 */
namespace MILENEX.Controls.Forms.UI.Animations
{
    /// <summary>
    /// https://easings.net/en
    /// </summary>
    public enum EasingType
    {
        BounceIn,
        BounceOut,
        CubicIn,
        CubicInOut,
        CubicOut,
        Linear,
        SinIn,
        SinInOut,
        SinOut,
        SpringIn,
        SpringOut
    }
}
