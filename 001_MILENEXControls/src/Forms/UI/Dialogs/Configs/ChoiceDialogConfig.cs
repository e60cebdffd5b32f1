/*
 * Choice dialog settings: the item texts, in the order their indices are returned.
 */
using System.Collections.Generic;

namespace MILENEX.Controls.Forms.UI.Dialogs.Configs
{
    public sealed class ChoiceDialogConfig : DialogConfig
    {
        public IList<string> Items { get; set; }
    }
}
