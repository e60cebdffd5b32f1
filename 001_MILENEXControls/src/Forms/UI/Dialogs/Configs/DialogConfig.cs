/*
 * Shared dialog settings with defaults: centred layout, white background, corner radius 10, a bold
 * black 19-point title, a grey 15-point regular description, and closing on background click
 * enabled. The platform checks run when each config is constructed.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public abstract class DialogConfig
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        public Color TitleTextColor { get; set; } = Color.Black;

        /// <summary>
        /// UWP gets an empty font family instead of the bold font, while TitleFontAttributes still
        /// defaults to Bold.
        /// </summary>
        public string TitleFontFamily { get; set; } = DeviceInfo.Platform != DevicePlatform.UWP ? MilenexFonts.BoldFont : string.Empty;

        public FontAttributes TitleFontAttributes { get; set; } = FontAttributes.Bold;

        public Color BackgroundColor { get; set; } = Color.White;

        public float CornerRadius { get; set; } = 10f;

        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Center;

        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Center;

        public TextAlignment TitleHorizontalTextAlignment { get; set; } = TextAlignment.Center;

        public TextAlignment TitleVerticalTextAlignment { get; set; } = TextAlignment.Center;

        public double TitleFontSize { get; set; } = 19;

        public TextAlignment DescriptionHorizontalTextAlignment { get; set; } = TextAlignment.Center;

        public TextAlignment DescriptionVerticalTextAlignment { get; set; } = TextAlignment.Center;

        public double DescriptionFontSize { get; set; } = 15;

        public string DescriptionFontFamily { get; set; } = MilenexFonts.RegularFont;

        public Color DescriptionTextColor { get; set; } = Color.Gray;

        /// <summary>
        /// Both button configs default to a white background, main-colour text and no border.
        /// MilenexConfirmDialog.ShowDialogAsync replaces a config set to null with a new one, and
        /// the replacement has none of these defaults.
        /// </summary>
        public DialogButtonConfig ConfirmButtonConfig { get; set; } = new DialogButtonConfig
        {
            BackgroundColor = Color.White,
            TextColor = MilenexConstants.MilenexMainColor,
            FontFamily = DeviceInfo.Platform != DevicePlatform.UWP ? MilenexFonts.BoldFont : string.Empty,
            BorderWidth = 0,
            BorderColor = Color.White
        };

        public DialogButtonConfig DeclineButtonConfig { get; set; } = new DialogButtonConfig
        {
            BackgroundColor = Color.White,
            TextColor = MilenexConstants.MilenexMainColor,
            FontFamily = DeviceInfo.Platform != DevicePlatform.UWP ? MilenexFonts.BoldFont : string.Empty,
            BorderWidth = 0,
            BorderColor = Color.White
        };
    }
}
