/*
 * Tab buttons that, when clicked, set themselves as SelectedTabButton on a BetterTabs found three
 * levels up their parent chain. BetterTabButtons and BetterTab are StackLayout subclasses with no
 * added behaviour.
 */
using System;
using Xamarin.Forms; // prefix to all Xamarin-specific objects.

namespace DravoVio
{
    public class BetterTabButtons : StackLayout
    {
        public BetterTabButtons()
        {
        }


    }




    public class BetterTabButton : Button
    {
        public BetterTabButton()
        {
            Clicked += this.ThisTabButtonClicked;
        }

        public void ThisTabButtonClicked(object s, EventArgs e)
        {
            var parentBetterTabs = validParentBetterTabs(); //If your BetterTabs instance is null ... blank screen
            if (parentBetterTabs == null)
            {
                return; //bail
            }
            parentBetterTabs.SelectedTabButton = this;
        }


        BetterTabs validParentBetterTabs()
        {
            // Requires the exact type BetterTabs, so a subclass does not match. When the check
            // fails, this throws rather than returning null.
            if (Parent != null && Parent.Parent.Parent != null && Parent.Parent.Parent.GetType() == typeof(BetterTabs))
            {
                return (BetterTabs)Parent.Parent.Parent;
            }
            throw new Exception("Grandparent of a BetterTabButton must be a BetterTabs");
        }

    }



    public class BetterTab : StackLayout
    {
        public BetterTab()
        {
        }
    }
}
