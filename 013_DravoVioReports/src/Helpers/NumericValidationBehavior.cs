/*
 * Keeps an Entry's text a short parsable float by dropping the last character whenever the trimmed
 * text fails the check. The handler is hooked to TextChanged on attach and unhooked on detach.
 * Empty or whitespace text is left alone.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DravoVio.Reports.Helpers
{
    public class NumericValidationBehavior : Behavior<Xamarin.Forms.Entry>
    {
        protected override void OnAttachedTo(Xamarin.Forms.Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Xamarin.Forms.Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            string currentText= args.NewTextValue?.Trim();
            if (!string.IsNullOrWhiteSpace(currentText))
            {
                bool isValid = false;

                // A lone sign or dot is left alone as partial input, so typing "-5" or ".5" can
                // begin.
                if(currentText.Length ==1)
                {
                    if(currentText[0] == '-' || currentText[0] == '+' || currentText[0] == '.')
                    {
                        return;
                    }
                }

                // At most 7 characters: "1234567" passes, while "12345678" loses its last
                // character.
                isValid = currentText.Length < 8;
                float outnumber;
                // TryParse uses the current culture's separators; for example, "12a" fails and
                // becomes "12". Writing Text back raises TextChanged again, so the shortened text
                // is checked once more. Passing text is written back trimmed.
                isValid = isValid && float.TryParse(currentText, out outnumber);

                ((Entry)sender).Text = isValid ? currentText : currentText.Remove(currentText.Length - 1);
            }
        }
    }
}
