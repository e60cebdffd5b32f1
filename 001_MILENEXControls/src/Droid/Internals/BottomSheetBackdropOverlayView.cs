/*
 * A transparent FrameLayout that reacts to touches outside a BottomSheetDialog's sheet. Touches
 * inside the sheet's on-screen rectangle go to the base handler. All other touches raise
 * OnSheetBackgroundClicked and, when CanClose is true, dismiss the dialog.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomSheet;
using System;
using MILENEX.Controls.Forms.UI;
using Xamarin.Forms.Platform.Android;
using Resource = MILENEX.Controls.Resource;

namespace MILENEX.Controls.Droid.Internals
{
    public class BottomSheetBackdropOverlayView : FrameLayout
    {
        private readonly BottomSheetDialog _bottomSheetDialog;
        
        public BottomSheetBackdropOverlayView(Context context, BottomSheetDialog bottomSheetDialog) : base(context)
        {
            _bottomSheetDialog = bottomSheetDialog;
            
            this.SetBackgroundColor(Xamarin.Forms.Color.Transparent.ToAndroid());
        }

        public bool CanClose { get; set; }

        public event EventHandler<EventArgs> OnSheetBackgroundClicked;

        public override bool OnTouchEvent(MotionEvent e)
        {
            try
            {
                if(_bottomSheetDialog.Window == null)
                {
                    return base.OnTouchEvent(e);
                }
  
                // design_bottom_sheet is the Material dialog's sheet container. If it is not
                // found, rect stays empty, Contains is false, and every touch counts as
                // background.
                var bottomSheetView = _bottomSheetDialog.Window.DecorView.FindViewById(Resource.Id.design_bottom_sheet);
                var rect = new Rect();
                bottomSheetView?.GetGlobalVisibleRect(rect);
                
                // Raw coordinates are relative to the screen, matching the global visible rect.
                if (rect.Contains((int)e.RawX, (int)e.RawY))
                {
                    return base.OnTouchEvent(e);
                }
                
                OnSheetBackgroundClicked?.Invoke(this, EventArgs.Empty);

                if(CanClose)
                {
                    _bottomSheetDialog.Dismiss();
                    return true;
                }
                
                // When closing is not allowed, the touch is reported as not consumed.
                return false;
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }

            // After an exception the touch is reported as consumed.
            return true;
        }
    }
}
