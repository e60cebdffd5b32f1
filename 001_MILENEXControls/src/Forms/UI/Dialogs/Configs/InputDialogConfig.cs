/*
 * Input dialog settings in which only FontFamily has a preset. MaxLength therefore starts at 0,
 * and the colours, texts and InputType hold their type defaults unless they are set.
 */
using MILENEX.Controls.Forms.UI.Dialogs.Input;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class InputDialogConfig : DialogConfig
    {
        public string Placeholder { get; set; }
        
        public Color PlaceholderTextColor { get; set; }
        public int MaxLength { get; set; }
        
        public InputType InputType { get; set; }
        
        public Color TextColor { get; set; }
        
        public string FontFamily { get; set; } = MilenexFonts.RegularFont;
        
        public string Text { get; set; }
    }
}
