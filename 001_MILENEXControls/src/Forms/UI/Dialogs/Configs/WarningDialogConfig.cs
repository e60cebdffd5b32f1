/*
 * Warning dialog settings: an image file name and a delay that defaults to 6 seconds.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class WarningDialogConfig : DialogConfig
    {
        public string WarningImage { get; set; } = "ic_warning.png";

        public int DelayInSeconds { get; set; } = 6;
    }
}
