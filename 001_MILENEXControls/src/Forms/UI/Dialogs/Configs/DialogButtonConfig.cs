/*
 * Appearance and text of one dialog button. The properties start unset, so any defaults come from
 * the creator, such as the initializers in DialogConfig.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class DialogButtonConfig
    {
        public string FontFamily { get; set; }

        public string Text { get; set; }

        public Color BackgroundColor { get; set; }

        public Color TextColor { get; set; }

        public double FontSize { get; set; }

        public Color BorderColor { get; set; }

        public double BorderWidth { get; set; }
    }
}
