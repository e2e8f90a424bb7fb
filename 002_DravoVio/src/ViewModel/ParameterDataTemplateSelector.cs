using DravoVio.OnlineServices.ControllerParams;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// Class to select the datatemplate based of widget type.
    /// </summary>
    public class ParameterDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DropDownDataTemplate { get; set; }
        public DataTemplate TextBlockDataTemplate { get; set; }

        /// <summary>
        /// A parameter with at least one value to choose from gets a drop-down; a null or empty
        /// list gets a text block.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is ControllerParameter parameter)
            {
                if (parameter.Values != null && parameter.Values.Count > 0)
                {
                    return DropDownDataTemplate;
                }
                else
                {
                    return TextBlockDataTemplate;
                }
            }
            // Items that are not parameters get a text block.
            return TextBlockDataTemplate;
        }
    }
}
