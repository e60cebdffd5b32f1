/*
 * Pairs an icon string with a text string; the constructor sets both, and either can be reassigned
 * later.
 */
namespace MILENEX.Controls.Forms.UI.Dialogs.Progress
{
    public class ProgressHint
    {
        public ProgressHint(string icon, string text)
        {
            Icon = icon;
            Text = text;
        }

        public string Icon { get; set; }
        public string Text { get; set; }
    }
}
