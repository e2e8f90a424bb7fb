/*
 * Android renderers for custom Xamarin.Forms elements, registered through the assembly attributes.
 * Both UnderLineLabel types draw underlined text. CustomViewCell views switch to the cell's
 * SelectedItemBackgroundColor when selected and restore their original background when deselected.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Util;
using DravoVio.Common;
using DravoVio.Droid;
using DravoVio.Droid.InterfaceImplementations;
using Telvovel.DataLinePhone.Models;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DravoVio.UserControls.UnderLineLabel), typeof(UnderLineLabelRenderer))]
[assembly: ExportRenderer(typeof(Telvovel.DataLinePhone.Views.UnderLineLabel), typeof(UnderLineLabelRenderer))]
[assembly: ExportRenderer(typeof(Telvovel.DataLinePhone.Models.CustomViewCell), typeof(CustomViewCellRenderer))]
namespace DravoVio.Droid
{
    public class UnderLineLabelRenderer : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        public UnderLineLabelRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // OR-ing keeps the paint flags already set and only adds underlining.
                Control.PaintFlags = Control.PaintFlags | Android.Graphics.PaintFlags.UnderlineText;
            }
        }
    }

    public class CustomViewCellRenderer : Xamarin.Forms.Platform.Android.ViewCellRenderer
    {
        // START SELECTED CELL
        Android.Views.View _cellCore;
        /// <summary>
        /// The background the cell view had on creation, restored when the cell is deselected.
        /// </summary>
        Drawable _unselectedBackground;
        bool _selected;

        protected override Android.Views.View GetCellCore(Xamarin.Forms.Cell item, Android.Views.View convertView, Android.Views.ViewGroup parent, Context context)
        {
            _cellCore = base.GetCellCore(item, convertView, parent, context);

            // Each newly built cell view starts unselected, so the toggle below begins from a
            // known state.
            _selected = false;
            _unselectedBackground = _cellCore.Background;
            return _cellCore;
        }

        protected override void OnCellPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnCellPropertyChanged(sender, args);

            if (args.PropertyName == "IsSelected")
            {
                // Selection is tracked by flipping a flag on every IsSelected change rather than
                // by reading the new value. This relies on the changes alternating between
                // selected and deselected.
                _selected = !_selected;
                if (_selected)
                {
                    CustomViewCell customViewCell = sender as CustomViewCell;
                    // The sender is cast to CustomViewCell so its own SelectedItemBackgroundColor
                    // can be converted to an Android colour.
                    _cellCore.SetBackgroundColor(customViewCell.SelectedItemBackgroundColor.ToAndroid());
                }
                else
                    _cellCore.SetBackground(_unselectedBackground);
            }
        }
        // END SELECTED CELL
    }
}
