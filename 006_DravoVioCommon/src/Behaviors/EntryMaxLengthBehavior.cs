/*
 * Trims the text of the Entry it is attached to after each edit, and upper-cases it when IsUpper
 * is set, by writing the result back into Entry.Text.
 */
using Xamarin.Forms;

namespace DravoVio.Common.Behaviors
{
    /// <summary>
    /// Keeps an Entry's text to MaxLength characters, in upper case when IsUpper is set.
    /// </summary>
    public class EntryMaxLengthBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        public bool IsUpper { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            string text = e.NewTextValue ?? string.Empty;
            // A MaxLength of zero or less means no limit; with MaxLength 3, "abcd" becomes "abc".
            if (MaxLength > 0 && text.Length > MaxLength)
            {
                text = text.Substring(0, MaxLength);
            }
            if (IsUpper)
            {
                text = text.ToUpperInvariant();
            }
            // Writes back only when something changed, because setting Text raises TextChanged
            // again; that second pass finds nothing to change and stops.
            if (text != e.NewTextValue)
            {
                entry.Text = text;
            }
        }
    }
}
