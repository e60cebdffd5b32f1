// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): renderers, the layout
// tracker, platform effects and the context and colour helpers. A renderer is a FrameLayout holding
// the element's native control (a TextView for a Label, a Button, an EditText for text input) and the
// renderers of its children; it attaches the element's effects and takes its bounds from the Forms
// layout. It draws nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Page), typeof(PageRenderer))]

namespace Xamarin.Forms
{
    /// <summary>
    /// Registers a renderer for an element type; Forms.Init collects them from every loaded assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// An effect on an Android renderer: Container is the renderer's view, Control its native control.
    /// </summary>
    public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
    {
    }

    public static class ContextExtensions
    {
        public static float ToPixels(this Context self, double dp) => (float)(dp * self.Resources.DisplayMetrics.Density);

        /// <summary>
        /// The activity the context is, or null.
        /// </summary>
        public static Activity GetActivity(this Context self) => self as Activity;
    }

    public static class ColorExtensions
    {
        /// <summary>
        /// The Android colour; Color.Default gives Android's default, black.
        /// </summary>
        public static AColor ToAndroid(this Color self)
        {
            return self.IsDefault
                ? AColor.Black
                : new AColor((int)(255 * self.R), (int)(255 * self.G), (int)(255 * self.B), (int)(255 * self.A));
        }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        VisualElementTracker Tracker { get; }

        ViewGroup ViewGroup { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null,
            propertyChanged: (bindable, oldValue, newValue) => ((VisualElement)bindable).IsPlatformEnabled = newValue != null);

        /// <summary>
        /// Creates the renderer registered for the element's type (a VisualElementRenderer when none
        /// is) and gives it the element.
        /// </summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new VisualElementRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);
    }

    /// <summary>
    /// Lays a renderer's view out at its element's bounds, converted to pixels.
    /// </summary>
    public class VisualElementTracker
    {
        private readonly IVisualElementRenderer _renderer;

        public VisualElementTracker(IVisualElementRenderer renderer)
        {
            _renderer = renderer ?? throw new ArgumentNullException(nameof(renderer));
        }

        public void UpdateLayout()
        {
            var element = _renderer.Element;
            var view = _renderer.View;
            if (element == null || view == null)
            {
                return;
            }

            var x = (int)view.Context.ToPixels(element.X);
            var y = (int)view.Context.ToPixels(element.Y);
            var width = Math.Max(0, (int)view.Context.ToPixels(element.Width));
            var height = Math.Max(0, (int)view.Context.ToPixels(element.Height));
            view.Layout(x, y, x + width, y + height);
        }
    }

    /// <summary>
    /// The renderer of any element: a FrameLayout with the element's native control and its children's
    /// renderers. It attaches the element's effects and follows its layout.
    /// </summary>
    public class VisualElementRenderer : FrameLayout, IVisualElementRenderer, IEffectControlProvider
    {
        private readonly Dictionary<VisualElement, IVisualElementRenderer> _childRenderers = new Dictionary<VisualElement, IVisualElementRenderer>();

        public VisualElementRenderer(Context context) : base(context)
        {
            Tracker = new VisualElementTracker(this);
        }

        public VisualElement Element { get; private set; }

        public VisualElementTracker Tracker { get; }

        public ViewGroup ViewGroup => this;

        public AView View => this;

        /// <summary>
        /// The element's native control, or null for an element drawn by its container alone.
        /// </summary>
        public AView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            Detach();
            Element = element;
            if (element == null)
            {
                return;
            }

            Control = CreateNativeControl();
            if (Control != null)
            {
                AddView(Control);
            }

            if (Platform.GetRenderer(element) == null)
            {
                Platform.SetRenderer(element, this);
            }

            element.EffectControlProvider = this;
            element.PropertyChanged += OnElementPropertyChanged;
            element.ChildAdded += OnChildAdded;
            element.ChildRemoved += OnChildRemoved;
            foreach (var child in ((IElementController)element).LogicalChildren.OfType<VisualElement>())
            {
                AddChild(child);
            }

            Tracker.UpdateLayout();
        }

        /// <summary>
        /// The native control for the element: a TextView, Button or EditText for text elements.
        /// </summary>
        protected virtual AView CreateNativeControl()
        {
            switch (Element)
            {
                case Label _:
                    return new TextView(Context);
                case Xamarin.Forms.Button _:
                    return new AButton(Context);
                case InputView _:
                    return new EditText(Context);
                default:
                    return null;
            }
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                platformEffect.SetContainer(this);
                platformEffect.SetControl(Control);
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            Control?.Layout(0, 0, right - left, bottom - top);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Detach();
            }

            base.Dispose(disposing);
        }

        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.XProperty.PropertyName || e.PropertyName == VisualElement.YProperty.PropertyName
                || e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                Tracker.UpdateLayout();
            }
        }

        private void OnChildAdded(object sender, ElementEventArgs e)
        {
            if (e.Element is VisualElement child)
            {
                AddChild(child);
            }
        }

        private void OnChildRemoved(object sender, ElementEventArgs e)
        {
            if (e.Element is VisualElement child && _childRenderers.TryGetValue(child, out var renderer))
            {
                _childRenderers.Remove(child);
                RemoveView(renderer.View);
                renderer.Dispose();
            }
        }

        private void AddChild(VisualElement child)
        {
            var renderer = Platform.CreateRendererWithContext(child, Context);
            Platform.SetRenderer(child, renderer);
            _childRenderers[child] = renderer;
            AddView(renderer.View);
        }

        /// <summary>
        /// Lets go of the element: its effects are detached and the children's renderers disposed.
        /// </summary>
        private void Detach()
        {
            foreach (var renderer in _childRenderers.Values)
            {
                renderer.Dispose();
            }

            _childRenderers.Clear();
            RemoveAllViews();
            Control = null;
            if (Element == null)
            {
                return;
            }

            Element.PropertyChanged -= OnElementPropertyChanged;
            Element.ChildAdded -= OnChildAdded;
            Element.ChildRemoved -= OnChildRemoved;
            if (Element.EffectControlProvider == this)
            {
                Element.EffectControlProvider = null;
            }

            if (Platform.GetRenderer(Element) == this)
            {
                Platform.SetRenderer(Element, null);
            }

            Element = null;
        }
    }

    public class PageRenderer : VisualElementRenderer
    {
        public PageRenderer(Context context) : base(context)
        {
        }
    }
}
