/*
 * Dialog config extended with the checklist entries the builder renders as icon-and-text rows.
 */
#region

using System.Collections.Generic;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;

#endregion

namespace MILENEX.Controls.Forms.UI.Dialogs.Confirm
{
    public class FlashPrepareDialogConfig : DialogConfig
    {
        public IList<FlashPrepareDialogItem> Items { get; set; }
    }
}
