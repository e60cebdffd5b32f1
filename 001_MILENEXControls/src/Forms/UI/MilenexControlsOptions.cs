namespace MILENEX.Controls.Forms.UI
{
    /// <summary>
    /// What the app hands to MilenexControls.Init: its fonts, the progress dialogs' animation
    /// files, the error icon and the logger.
    /// </summary>
    public class MilenexControlsOptions
    {
        public string IconFont { get; set; }

        public string RegularFont { get; set; }

        public string BoldFont { get; set; }

        public string ErrorIcon { get; set; }

        public string ProgressDialogErrorAnimationPath { get; set; }

        public string ProgressDialogSuccessAnimationPath { get; set; }

        public string ProgressDialogLoadingAnimationPath { get; set; }

        public IMilenexLogger Logger { get; set; }
    }
}
