namespace MILENEX.Controls.Forms.UI.Controls.Expander
{
    /// <summary>
    /// Down comes first, so a default value of this enum expands downward.
    /// </summary>
    public enum MilenexExpandDirection
    {
        // Default. The child expands down and occupies space below.
        Down,

      // The child expands up and occupies space above.
      Up,

      // The child expands left and occupies space on the left.
      Left,

      // The child expands right and occupies space on the right.
      Right,
    }
}
