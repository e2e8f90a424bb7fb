using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DravoVio
{
    /// <summary>
    /// A tab control laid out as a stack: a BetterTabButtons row followed by one BetterTab per
    /// button, in the same order. The selected button takes SelectedColor and shows its tab; the
    /// other buttons take UnselectedColor and their tabs are hidden.
    /// </summary>
    public class BetterTabs : StackLayout
    {
        BetterTabButton _selectedTabButton;

        public Color SelectedColor { get; set; } = Color.Default;

        public Color UnselectedColor { get; set; } = Color.Default;

        /// <summary>
        /// The button selected first, until one is tapped.
        /// </summary>
        public int SelectedTabIndex { get; set; }

        public BetterTabButton SelectedTabButton
        {
            get { return _selectedTabButton; }
            set
            {
                _selectedTabButton = value;
                UpdateTabs();
            }
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            UpdateTabs();
        }

        List<BetterTabButton> TabButtons()
        {
            var buttons = new List<BetterTabButton>();
            foreach (var row in Children.OfType<BetterTabButtons>())
            {
                foreach (var view in row.Children)
                {
                    if (view is BetterTabButton button)
                        buttons.Add(button);
                    else if (view is Layout<Xamarin.Forms.View> layout)
                        buttons.AddRange(layout.Children.OfType<BetterTabButton>());
                }
            }
            return buttons;
        }

        void UpdateTabs()
        {
            var buttons = TabButtons();
            var tabs = Children.OfType<BetterTab>().ToList();
            if (_selectedTabButton == null && SelectedTabIndex >= 0 && SelectedTabIndex < buttons.Count)
                _selectedTabButton = buttons[SelectedTabIndex];
            for (int i = 0; i < buttons.Count; i++)
            {
                bool isSelected = buttons[i] == _selectedTabButton;
                buttons[i].BackgroundColor = isSelected ? SelectedColor : UnselectedColor;
                if (i < tabs.Count)
                    tabs[i].IsVisible = isSelected;
            }
        }
    }
}
