/*
 * Defines awaitable dialogs: alert, confirm, input, choice, warning and flash-preparation. Several
 * come in both a popup form and a bottom-sheet form. Each method returns a task that finishes with
 * the user's answer: a bool, a string, or an int for choices. The bottom-sheet alert is the
 * exception and carries no value. Callers can pass an optional config of the dialog's own type;
 * passing null leaves its settings to the implementation.
 */
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using MILENEX.Controls.Forms.UI.Dialogs.Confirm;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MILENEX.Controls.Forms.UI.Dialogs
{
    public interface IMilenexDialogService
    {
        Task<bool> ShowAlertDialogAsync(
            string title,
            string message,
            string buttonText = "Ok",
            AlertDialogConfig config = null);

        /// <summary>
        /// Unlike ShowAlertDialogAsync, this returns a plain Task, so callers can wait for it to
        /// close but get no result back.
        /// </summary>
        Task ShowAlertDialogBottomSheetAsync(
            string title,
            string message,
            string buttonText = "Ok",
            AlertDialogConfig config = null);

        Task<bool> ShowConfirmDialogAsync(
            string title,
            string message,
            string confirmButtonText,
            string declineButtonText,
            ConfirmDialogConfig config = null);

        Task<bool> ShowConfirmDialogBottomSheetAsync(
          string title,
          string message,
          string confirmButtonText,
          string declineButtonText,
          ConfirmDialogConfig config = null);

        /// <summary>
        /// maxLength defaults to 10, so longer input needs an explicit limit. placeholder and value
        /// default to empty strings.
        /// </summary>
        Task<string> ShowInputDialogBottomSheetAsync(
            string title,
            string message,
            string confirmButtonText = "Ok",
            string declineButtonText = "Cancel",
            int maxLength = 10,
            string placeholder = "",
            string value = "",
            InputDialogConfig config = null);

        Task<string> ShowInputDialogAsync(
            string title,
            string message,
            string confirmButtonText = "Ok",
            string declineButtonText = "Cancel",
            int maxLength = 10,
            string placeholder = "",
            string value = "",
            InputDialogConfig config = null);

        /// <summary>
        /// This overload takes everything from the config. The next one builds the dialog from a
        /// title, items and an optional description.
        /// </summary>
        Task<int> ShowChoiceDialogAsync(
            ChoiceDialogConfig config);

        Task<int> ShowChoiceDialogAsync(
            string title,
            IList<string> items,
            string description = "",
            ChoiceDialogConfig config = null);

        Task<bool> ShowWarningDialogAsync(
           string title,
           string message,
           string confirmButtonText,
           WarningDialogConfig config = null);

        /// <summary>
        /// Unlike the other methods, this takes no config and requires a list of
        /// FlashPrepareDialogItem entries.
        /// </summary>
        Task<bool> ShowPrepareFlashDialogAsync(
          string title,
          string confirmButtonText,
          string cancelButtonText,
          List<FlashPrepareDialogItem> items);
    }
}
