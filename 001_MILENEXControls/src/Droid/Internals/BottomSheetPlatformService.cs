/*
 * Android implementation of IBottomSheetPlatformService, registered by MilenexControls.Init. Show
 * stores the BottomSheet, subscribes to its property changes and close request, then wraps the
 * sheet's rendered native view in a CustomBottomSheetDialog. Dialog events (dismiss attempt,
 * background click, destroy) and the cancel listener are forwarded to the BottomSheet's own
 * callback methods and to this service's events. A cancel or Close raises OnSheetDismissed and
 * unsubscribes. The fields hold one sheet at a time, so a second Show replaces the references kept
 * from the first.
 */
using MILENEX.Controls.Droid.Extensions;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Controls.Sheets;
using MILENEX.Controls.Forms.UI.Controls.Sheets.EventArgs;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using EventArgs = System.EventArgs;

namespace MILENEX.Controls.Droid.Internals
{
    internal sealed class BottomSheetPlatformService: IBottomSheetPlatformService
    {
        private BottomSheet _bottomSheet;
        private BottomSheetCancelListener _bottomSheetCancelListener;
        private CustomBottomSheetDialog _bottomSheetDialog;
        
        public event EventHandler<BottomSheetEventArgs> OnSheetOpened;
        
        public event EventHandler<BottomSheetEventArgs> OnSheetDismissed;

        public event EventHandler<BottomSheetEventArgs> OnSheetDidAttemptToDismiss;

        public event EventHandler<BottomSheetEventArgs> OnSheetDestroyed;

        public void Show(BottomSheet bottomSheet)
        {
            _bottomSheet = bottomSheet;
            // These handlers stay attached until the dialog is dismissed, by a cancel or by Close.
            _bottomSheet.PropertyChanged += BottomSheetOnPropertyChanged;
            _bottomSheet.CloseSheet += Close;
            
            CreateBottomSheet();
        }

        private void CreateBottomSheet()
        {
            try
            {
                if (MilenexControls.Context == null)
                {
                    throw new InvalidOperationException($"{nameof(MilenexControls.Context)} is null, please call MilenexControls.Init()");
                }

                if (MilenexControls.ApplicationActivity == null)
                {
                    throw new InvalidOperationException($"{nameof(MilenexControls.ApplicationActivity)} is null, please call MilenexControls.Init()");
                }

                // Rendering first gives the laid-out height, which becomes the dialog's
                // SheetHeight for its gesture zones.
                var nativeView = _bottomSheet.ToAndroidView();

                if (nativeView == null)
                {
                    // The handlers attached in Show stay attached when conversion fails, since no
                    // dialog exists to dismiss them.
                    MilenexConstants.Logger?.Error("Could not convert BottomSheet to Android Native View");
                    return;
                }
                
                _bottomSheetCancelListener = new BottomSheetCancelListener();
                _bottomSheetCancelListener.OnDismissed += BottomSheetCancelListenerOnOnDismissed;

                // The activity, not the stored context, hosts the dialog window.
                _bottomSheetDialog = new (MilenexControls.ApplicationActivity, nativeView.Height);

                _bottomSheetDialog.OnSheetDidAttemptToDismiss += OnBottomSheetDidAttemptToDismiss;
                _bottomSheetDialog.OnSheetBackgroundClicked += OnSheetBackgroundClicked;
                _bottomSheetDialog.OnSheetDestroyed += OnBottomSheetDestroyed;
                
                _bottomSheetDialog.SetOnCancelListener(_bottomSheetCancelListener);             
                
                // SheetHeight in dp times density gives the peek height in pixels; for example,
                // 300 at density 3 gives 900 px. true animates the change.
                _bottomSheetDialog.Behavior.SetPeekHeight((int)(_bottomSheet.SheetHeight * DeviceDisplay.MainDisplayInfo.Density), true);
                
                _bottomSheetDialog.DismissWithAnimation = true;
            
                _bottomSheetDialog.SetContentView(nativeView);
                
                // Hideable follows CanClose, so a sheet that cannot close cannot be dragged down
                // out of view.
                _bottomSheetDialog.Behavior.Hideable = _bottomSheet.CanClose; 
                _bottomSheetDialog.Behavior.FitToContents = true;
                _bottomSheetDialog.Show();
                // Raised only when every step above succeeded; otherwise the error is logged and
                // no event fires.
                OnSheetOpened?.Invoke(this, new BottomSheetEventArgs(_bottomSheet));
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }
        }

        /// <summary>
        /// Fires from the dialog's Dismiss override, so it follows both a cancel and Close.
        /// </summary>
        private void OnBottomSheetDestroyed(object sender, EventArgs e)
        {
            OnSheetDestroyed?.Invoke(this, new BottomSheetEventArgs(_bottomSheet));
            _bottomSheet?.OnSheetDestroyed();
        }

        private void OnSheetBackgroundClicked(object sender, EventArgs e)
        {
            _bottomSheet?.OnSheetBackgroundClicked();
        }

        private void BottomSheetCancelListenerOnOnDismissed(object sender, EventArgs e)
        {
            _bottomSheet?.OnSheetDismissed();
            OnSheetDismissed?.Invoke(this, new BottomSheetEventArgs(_bottomSheet));
            UnsubscribeEvents();
        }

        /// <summary>
        /// A CanClose change updates hideability and cancelability together, and draggability is
        /// set on either way.
        /// </summary>
        private void BottomSheetOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(_bottomSheet.CanClose) && _bottomSheet != null && _bottomSheetDialog != null)
            { 
                _bottomSheetDialog.Behavior.Hideable = _bottomSheet.CanClose;
                _bottomSheetDialog.SetCancelable(_bottomSheet.CanClose);
                _bottomSheetDialog.Behavior.Draggable = true;
            }
            
            // A height change re-renders the whole sheet and replaces the dialog content, updating
            // both the gesture height and the peek height.
            if (e.PropertyName == nameof(_bottomSheet.SheetHeight) && _bottomSheetDialog != null && _bottomSheet != null)
            {
                var nativeView = _bottomSheet.ToAndroidView();
                
                if (nativeView == null)
                {
                    MilenexConstants.Logger?.Error("Could not convert BottomSheet to Android Native View");
                    return;
                }
                
                _bottomSheetDialog.SheetHeight = nativeView.Height;
                _bottomSheetDialog.SetContentView(nativeView);
                _bottomSheetDialog.Behavior.PeekHeight = (int)(_bottomSheet.SheetHeight * DeviceDisplay.MainDisplayInfo.Density);
            }
        }

        /// <summary>
        /// The null checks cover a dialog or listener that was never created, for example after
        /// conversion failed.
        /// </summary>
        private void UnsubscribeEvents()
        {
            if (_bottomSheet != null)
            {
                _bottomSheet.PropertyChanged -= BottomSheetOnPropertyChanged;
                _bottomSheet.CloseSheet -= Close;
            }

            if (_bottomSheetDialog != null)
            {
                _bottomSheetDialog.OnSheetDidAttemptToDismiss -= OnBottomSheetDidAttemptToDismiss;
                _bottomSheetDialog.OnSheetBackgroundClicked -= OnSheetBackgroundClicked;
            }

            if (_bottomSheetCancelListener != null)
            {
                _bottomSheetCancelListener.OnDismissed -= BottomSheetCancelListenerOnOnDismissed;
            }
        }

        private void OnBottomSheetDidAttemptToDismiss(object sender, EventArgs e)
        {
            _bottomSheet?.OnSheetDidAttemptToDismiss();
            OnSheetDidAttemptToDismiss?.Invoke(this, new BottomSheetEventArgs(_bottomSheet));
        }

        /// <summary>
        /// Also the handler for the sheet's CloseSheet event, subscribed in Show.
        /// </summary>
        public void Close()
        {
            try
            {
                _bottomSheetDialog?.Dismiss();
                // The cancel listener does not hear Close, so the dismissal is reported here.
                OnSheetDismissed?.Invoke(this, new BottomSheetEventArgs(_bottomSheet));
                UnsubscribeEvents();
            }
            catch (Java.Lang.IllegalArgumentException exception)
            {
                // https://github.com/xamarin/Xamarin.Forms/issues/11972
                MilenexConstants.Logger?.Error(exception, $"{_bottomSheet?.GetType()}");
            }
        }
    }
}
