/*
 * Supplies shared layout values for dialogs: a thin light-gray separator style for BoxView, a
 * centered, shadowless, rounded Frame style for the dialog container, and a container margin
 * chosen by device idiom. Each style is built on first access and cached in a static field, so
 * every later read gets the same Style instance.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs
{
    internal static class MilenexDialogStyles
    {
        /// <summary>
        /// Both caches stay null until their property is first read.
        /// </summary>
        private static Style _seperatorStyle;
        private static Style _dialogContainerStyle;

        internal static Style SeperatorStyle
        {
            get
            {
                if (_seperatorStyle != null)
                    return _seperatorStyle;

                // The target type is BoxView, so the style applies only to BoxView elements.
                _seperatorStyle = new Style(typeof(BoxView));

                // A 0.3 height request draws a hairline rather than a block.
                _seperatorStyle.Setters.Add(new Setter
                {
                    Property = VisualElement.HeightRequestProperty,
                    Value = 0.3
                });
        
                _seperatorStyle.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = Color.LightGray
                });

                return _seperatorStyle;
            }
        }

        internal static Style DialogContainerStyle
        {
            get
            {
                if (_dialogContainerStyle != null)
                    return _dialogContainerStyle;

                // The target type is Frame; both HasShadow and CornerRadius are Frame properties.
                _dialogContainerStyle = new Style(typeof(Frame));

                _dialogContainerStyle.Setters.Add(new Setter
                {
                    Property = Frame.HasShadowProperty,
                    Value = false
                });

                _dialogContainerStyle.Setters.Add(new Setter
                {
                    Property = View.HorizontalOptionsProperty,
                    Value = LayoutOptions.Center
                });

                _dialogContainerStyle.Setters.Add(new Setter
                {
                    Property = View.VerticalOptionsProperty,
                    Value = LayoutOptions.Center
                });

                // CornerRadius is a float property, so the value is boxed as 10f, not as an int.
                _dialogContainerStyle.Setters.Add(new Setter
                {
                    Property = Frame.CornerRadiusProperty,
                    Value = 10f
                });

                // A single double gives a uniform 10-unit Thickness on all sides.
                _dialogContainerStyle.Setters.Add(new Setter
                {
                    Property = Layout.PaddingProperty,
                    Value = 10d
                });

                return _dialogContainerStyle;
            }
        }

        /// <summary>
        /// Thickness takes left, top, right, bottom: desktop gets 70 on the sides only, phone 30 on
        /// the sides and 50 vertically, tablet 200 on the sides and 50 vertically. Any other idiom
        /// gets the phone values.
        /// </summary>
        internal static Thickness DialogContainerMargin
        {
            get
            {
                if (DeviceInfo.Idiom == DeviceIdiom.Desktop)
                    return new Thickness(70, 0, 70, 0);

                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                    return new Thickness(30, 50, 30, 50);

                if(DeviceInfo.Idiom == DeviceIdiom.Tablet)
                    return new Thickness(200, 50, 200, 50);

                return new Thickness(30, 50, 30, 50);
            }
        }
    }
}
