// Stand-in for Syncfusion's SfPopupLayout (Syncfusion.SfPopupLayout.XForms): shows its Content inline and, while
// IsOpen, a PopupView holding the header title, the body made from ContentTemplate and an accept button that runs
// AcceptCommand. Closing the popup, by accepting or dismissing, raises Closed.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AppearanceMode { OneButton }

    public class SfPopupLayout : ContentView
    {
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPopupLayout), false,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).OnIsOpenChanged((bool)n));

        public SfPopupLayout()
        {
            PopupView = new PopupView(this) { Parent = this };
        }

        public PopupView PopupView { get; }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public bool StaysOpen { get; set; }

        public event EventHandler Closed;

        public void Show() => IsOpen = true;

        /// <summary>
        /// The position is ignored, and the popup opens as Show() does, while the real layout
        /// places it at x and y.
        /// </summary>
        public void Show(double x, double y) => IsOpen = true;

        /// <summary>
        /// Opens as Show() does, while the real layout places the popup where the screen was last
        /// touched.
        /// </summary>
        public void ShowAtTouchPoint() => IsOpen = true;

        public void Dismiss() => IsOpen = false;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            SetInheritedBindingContext(PopupView, BindingContext);
        }

        private void OnIsOpenChanged(bool open)
        {
            if (open)
                PopupView.Open();
            else
            {
                PopupView.Content = null;
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class PopupView : ContentView
    {
        private readonly SfPopupLayout owner;

        internal PopupView(SfPopupLayout owner)
        {
            this.owner = owner;
        }

        public string HeaderTitle { get; set; }
        public DataTemplate ContentTemplate { get; set; }
        public ICommand AcceptCommand { get; set; }
        public AppearanceMode AppearanceMode { get; set; }
        public bool ShowCloseButton { get; set; }

        internal void Open()
        {
            var layout = new StackLayout();
            if (HeaderTitle != null)
                layout.Children.Add(new Label { Text = HeaderTitle });
            if (ShowCloseButton)
                layout.Children.Add(new Button { Text = "CLOSE", Command = new Command(owner.Dismiss) });
            object body = ContentTemplate?.CreateContent();
            if (body is ViewCell cell)
                body = cell.View;
            if (body is View view)
                layout.Children.Add(view);
            layout.Children.Add(new Button { Text = "ACCEPT", Command = new Command(Accept) });
            Content = layout;
        }

        private void Accept()
        {
            if (AcceptCommand?.CanExecute(null) != false)
                AcceptCommand?.Execute(null);
            owner.Dismiss();
        }
    }
}
