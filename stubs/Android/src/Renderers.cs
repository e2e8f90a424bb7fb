// Stand-in for the Xamarin.Forms.Platform.Android renderer base classes that 003 derives from, and
// ElementChangedEventArgs and ColorExtensions. Pages are not drawn on this host, so nothing creates
// renderers; a renderer given an element (SetElement) makes its native control and runs
// OnElementChanged, and a cell renderer follows its cell's property changes.
using System;
using System.ComponentModel;
using AColor = Android.Graphics.Color;
using AContext = Android.Content.Context;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }

    public abstract class ViewRenderer<TView, TNativeView> : AViewGroup where TView : View where TNativeView : AView, new()
    {
        protected ViewRenderer(AContext context)
        {
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public void SetElement(TView element)
        {
            var old = Element;
            Element = element;
            // The real ViewRenderer leaves Control null until a subclass calls SetNativeControl.
            // Here a new native view is made before OnElementChanged runs, so Control is never
            // null there.
            if (Control == null)
                Control = new TNativeView();
            OnElementChanged(new ElementChangedEventArgs<TView>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(AContext context) : base(context)
        {
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
        public PickerRenderer(AContext context) : base(context)
        {
        }
    }

    public class SwitchRenderer : ViewRenderer<Switch, global::Android.Widget.Switch>
    {
        public SwitchRenderer(AContext context) : base(context)
        {
        }
    }

    public class ImageRenderer : ViewRenderer<Image, global::Android.Widget.ImageView>
    {
        public ImageRenderer(AContext context) : base(context)
        {
        }
    }

    public class LabelRenderer : ViewRenderer<Label, global::Android.Widget.TextView>
    {
        public LabelRenderer(AContext context) : base(context)
        {
        }
    }

    public class CellRenderer
    {
        public AView GetCell(Cell item, AView convertView, AViewGroup parent, AContext context)
        {
            item.PropertyChanged += OnCellPropertyChanged;
            return GetCellCore(item, convertView, parent, context);
        }

        protected virtual AView GetCellCore(Cell item, AView convertView, AViewGroup parent, AContext context) => new AViewGroup();

        protected virtual void OnCellPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
        }
    }

    public class ViewCellRenderer : CellRenderer
    {
    }
}
