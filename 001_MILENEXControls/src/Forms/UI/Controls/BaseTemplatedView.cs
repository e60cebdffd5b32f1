/*
 * Hosts a control of type TControl through a control template that creates it. The first added
 * child of that type is kept as Control and handed once to the subclass's OnControlInitialized.
 * Later binding context changes are copied onto it.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls
{
    public abstract class BaseTemplatedView<TControl> : TemplatedView
        where TControl: View, new()
    {
        public BaseTemplatedView()
        {
            ControlTemplate = new ControlTemplate(typeof(TControl));
        }

        protected TControl Control { get; private set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            
            // Before the template child is added, Control is null and this method forwards
            // nothing.
            if(Control != null)
            {
                Control.BindingContext = BindingContext;
            }
        }

        protected override void OnChildAdded(Element child)
        {
            if (Control == null)
            {
                if (child is TControl control)
                {
                    Control = control;
                    OnControlInitialized(Control);
                }
            }
            base.OnChildAdded(child);
        }

        protected abstract void OnControlInitialized(TControl control);
    }
}
