/*
 * Progress dialog button texts, built on StateDialogConfig rather than on DialogConfig.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public class ProgressDialogConfig : StateDialogConfig
    {
        public string HelpButtonText { get; set; }
        
        public string FlashSummaryButtonText { get; set; }
    }
}
