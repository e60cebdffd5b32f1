/*
 * BottomSheetDialog that passes every touch to a gesture detector before normal dispatch. A fling
 * starting near the sheet's top edge raises OnSheetDidAttemptToDismiss, and a press above the
 * sheet raises OnSheetBackgroundClicked. Positions are worked out in dp from the screen height
 * minus the status bar, and SheetHeight is in dp as well. Dismiss raises OnSheetDestroyed after
 * the base dismissal. The callbacks are plain delegate properties, so assigning replaces them and
 * += combines them.
 */
using Android.Content;
using Android.Views;
using AndroidX.Core.View;
using Google.Android.Material.BottomSheet;
using MILENEX.Controls.Forms.UI;
using System;
using Xamarin.Essentials;
using Activity = Android.App.Activity;

namespace MILENEX.Controls.Droid.Internals
{
    public class CustomBottomSheetDialog: BottomSheetDialog, GestureDetector.IOnGestureListener   
    {
        /// <summary>
        /// Built with this dialog as listener, so the IOnGestureListener methods below receive its
        /// callbacks.
        /// </summary>
        readonly GestureDetectorCompat _gestureDetector;
        
        public CustomBottomSheetDialog(Context context, double sheetHeight) : base(context)
        {
            _gestureDetector = new (context, this);
            SheetHeight = sheetHeight;
        }

        public double SheetHeight { get; set; }

        public EventHandler<EventArgs> OnSheetDidAttemptToDismiss { get; set; }
        
        public EventHandler<EventArgs> OnSheetBackgroundClicked { get; set; }
        
        public EventHandler<EventArgs> OnSheetDestroyed { get; set; }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            _gestureDetector.OnTouchEvent(ev);
            // The detector only observes; the event still goes to the base dispatch unchanged.
            return base.DispatchTouchEvent(ev);
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            try
            {
                // A fling counts only if it starts in the top 20% of the bottom-anchored sheet,
                // measured in dp up from the bottom of the screen as in OnDown. With SheetHeight
                // 300, it must start 240 to 300 dp above the bottom. Direction and velocity are
                // ignored.
                var shadowViewHeight = SheetHeight * 0.2;
                var minDismissYPosition = SheetHeight - shadowViewHeight;
                // Usable height in dp; for example, a 2400 px screen with a 66 px status bar at
                // density 2.75 gives 872.7 − 24 = 848.7.
                var realHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - GetStatusBarHeight() / DeviceDisplay.MainDisplayInfo.Density;
                var yPosition = realHeight - e1.RawY / DeviceDisplay.MainDisplayInfo.Density;

                if (yPosition >= minDismissYPosition && yPosition <= SheetHeight)
                {
                    OnSheetDidAttemptToDismiss?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }
            return true;
        }

        public bool OnDown(MotionEvent e)
        {
            try
            {
                var realHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - GetStatusBarHeight() / DeviceDisplay.MainDisplayInfo.Density;
                
                // The sheet's top in dp from the top of the screen. For example, usable height
                // 848.7 and SheetHeight 300 give 548.7, so a press at RawY 1320 px (480 dp) counts
                // as background.
                var minTouch = realHeight - SheetHeight;
                var yPosition = e.RawY / DeviceDisplay.MainDisplayInfo.Density;
                if (yPosition < minTouch)
                {
                    OnSheetBackgroundClicked?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }

            // GestureDetector reports later events such as fling only when OnDown returns true.
            return true;
        }
        
        /// <summary>
        /// Reads the system status_bar_height dimension in pixels. It returns 0 when resources are
        /// missing, the identifier is not found, or the lookup throws.
        /// </summary>
        private static int GetStatusBarHeight()
        {
            try
            {
                var result = 0;
                
                if (MilenexControls.Context.Resources == null)
                {
                    return result;
                }
            
                var resourceId = MilenexControls.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            
                if (resourceId > 0)
                {
                    result = MilenexControls.Context.Resources.GetDimensionPixelSize(resourceId);
                }
            
                return result;
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }

            return 0;
        }
        
        /// <summary>
        /// The remaining listener methods do nothing beyond what the interface requires.
        /// </summary>
        public void OnLongPress(MotionEvent e)
        {
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return true;
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return true;
        }

        public override void Dismiss()
        {
            base.Dismiss();
            
            // Raised after the base dismissal on every path that goes through this override.
            OnSheetDestroyed?.Invoke(this, EventArgs.Empty);
        }
    }
}
