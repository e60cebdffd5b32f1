/*
 * A view whose whole content is built once, in its constructor, by its builder.
 */
namespace MILENEX.Controls.Forms.UI.Controls.Loading
{
    public class MilenexEndlessRingAnimation : MilenexView
    {
        public MilenexEndlessRingAnimation()
        {
            base.Content = new MilenexEndlessRingAnimationBuilder(this).Build();
        }
    }
}
