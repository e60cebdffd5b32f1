/*
 * Carries out the dialog service by passing each request to the static ShowDialogAsync of a popup
 * dialog type and returning its awaited result. The bottom-sheet variants branch on the platform.
 * On Android they show the built-in Xamarin.Forms page alert or prompt, marshalled onto the main
 * thread. On other platforms they fall back to the popup dialogs. The class holds no state, so its
 * methods can be called in any order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Dialogs.Alert;
using MILENEX.Controls.Forms.UI.Dialogs.Choice;
using MILENEX.Controls.Forms.UI.Dialogs.Confirm;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using MILENEX.Controls.Forms.UI.Dialogs.Input;
using MILENEX.Controls.Forms.UI.Dialogs.Warning;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs
{
    public sealed class MilenexDialogService : IMilenexDialogService
    {
        public async Task<bool> ShowAlertDialogAsync(string title, string message, string buttonText = "Ok", AlertDialogConfig config = null)
        {
            return await MilenexAlertDialog.ShowDialogAsync(title, message, buttonText, config);
        }
        
        public async Task ShowAlertDialogBottomSheetAsync(string title, string message, string buttonText = "Ok", AlertDialogConfig config = null)
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // DisplayAlert has to run on the UI thread; the awaited task finishes when the
                // user closes the alert.
                await MainThread.InvokeOnMainThreadAsync(() => Application.Current.MainPage.DisplayAlert(title, message, buttonText));
            }
            else
            {
                // On non-Android platforms the request is shown as the popup alert dialog instead.
                await ShowAlertDialogAsync(title, message, "Ok");
            }
        }

        public async Task<bool> ShowConfirmDialogAsync(string title, string message, string confirmButtonText, string declineButtonText, ConfirmDialogConfig config = null)
        {
            return await MilenexConfirmDialog.ShowDialogAsync(title, message, confirmButtonText, declineButtonText, config);
        }
        
        public async Task<bool> ShowConfirmDialogBottomSheetAsync(string title, string message, string confirmButtonText, string declineButtonText, ConfirmDialogConfig config = null)
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // With both accept and cancel texts, DisplayAlert returns true for the accept
                // button and false for cancel.
                return await MainThread.InvokeOnMainThreadAsync(() => Application.Current.MainPage.DisplayAlert(title, message, confirmButtonText, declineButtonText));
            }
            else
            {
                return await ShowConfirmDialogAsync(title, message, confirmButtonText, declineButtonText);
            }
        }
        
        public async Task<string> ShowInputDialogBottomSheetAsync(string title, string message, string confirmButtonText = "Ok", string declineButtonText = "Cancel", int maxLength = 10, string placeholder = "", string value = "", InputDialogConfig config = null)
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // The arguments follow DisplayPromptAsync's order: placeholder, maxLength,
                // keyboard (null gives the default) and initial value; the result is the entered
                // text, or null when the user cancels.
                return await MainThread.InvokeOnMainThreadAsync(() => Application.Current.MainPage.DisplayPromptAsync(title, message, confirmButtonText, declineButtonText, placeholder, maxLength, null, value));
            }
            else
            {
                return await ShowInputDialogAsync(title, message, confirmButtonText, declineButtonText, maxLength, placeholder, value);
            }
        }

        public async Task<string> ShowInputDialogAsync(string title, string message, string confirmButtonText = "Ok", string declineButtonText = "Cancel", int maxLength = 10, string placeholder = "", string value = "", InputDialogConfig config = null)
        {
            return await MilenexInputDialog.ShowDialogAsync(title, message, confirmButtonText, declineButtonText, maxLength, placeholder, value, config);
        }

        public async Task<int> ShowChoiceDialogAsync(ChoiceDialogConfig config)
        {
            // This overload takes the title and items from the config and shows no description.
            return await MilenexChoiceDialog.ShowDialogAsync(config.Title, config.Items, string.Empty, config);
        }

        public async Task<int> ShowChoiceDialogAsync(string title, IList<string> items, string description = "", ChoiceDialogConfig config = null)
        {
            return await MilenexChoiceDialog.ShowDialogAsync(title, items, description, config);
        }

        public async Task<bool> ShowWarningDialogAsync(string title, string message, string confirmButtonText, WarningDialogConfig config = null)
        {
            return await MilenexWarningDialog.ShowDialogAsync(title, message, confirmButtonText, config);
        }
        
        public async Task<bool> ShowPrepareFlashDialogAsync(string title, string confirmButtonText, string cancelButtonText, List<FlashPrepareDialogItem> items)
        {
            // The flash-prepare dialog is always opened with a null config.
            return await FlashPrepareDialog.ShowDialogAsync(title, confirmButtonText, cancelButtonText, items, null);
        }
    }
}
