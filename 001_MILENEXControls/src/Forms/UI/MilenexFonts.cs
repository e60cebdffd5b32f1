namespace MILENEX.Controls.Forms.UI
{
    /// <summary>
    /// Font families used across the library; set from the options by MilenexControls.Init.
    /// </summary>
    public static class MilenexFonts
    {
        public static string BoldFont { get; set; }

        public static string RegularFont { get; set; }

        public static string IconFont { get; set; }
    }
}
