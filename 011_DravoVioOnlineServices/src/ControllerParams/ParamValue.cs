/*
 * Represents one selectable value of a controller attribute: the code sent to the controller, its
 * display text and the dependency rules that enable it. The full constructor attaches dependencies
 * from the shared ControllerParams lists. The parameterless one serves object initializers, such
 * as those in ControllerParameter, and leaves the lists null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DravoVio.OnlineServices.ControllerParams
{
    public class ParamValue : INotifyPropertyChanged
    {
        public int AttributeId { get; set; }

        public int SendValue { get; set; }

        public string DisplayText { get; set; }

        public List<ParamDependency> Dependency { get; set; }

        public List<ParamValueDependency> ValueDependency { get; set; }

        private bool isOptionVisible;

        public bool IsOptionVisible
        {
            get { return isOptionVisible; }
            set
            {
                // Notifies only on a real change; the constructor's assignment raises nothing
                // because no handler can be attached yet.
                if (isOptionVisible != value)
                {
                    isOptionVisible = value;
                    OnPropertyChanged("IsOptionVisible");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ParamValue()
        {

        }

        public ParamValue(int attributeId, int sendValue, string displayText)
        {
            AttributeId = attributeId;
            SendValue = sendValue;
            DisplayText = displayText;

            if (ControllerParams.ParamDependencies.Count < 1)
            {
                ControllerParams.InitializeDependencies();
            }

            // Both lists are matched on AttributeId alone, so ValueDependency holds entries for
            // every SendValue of this attribute.
            Dependency = ControllerParams.ParamDependencies.FindAll(delegate (ParamDependency item) { return item.AttributeId == attributeId; });            
            ValueDependency = ControllerParams.ValueDependencies.FindAll(delegate (ParamValueDependency item) { return item.AttributeId == attributeId; });

            IsOptionVisible = true;
        }        
    }
        
}
