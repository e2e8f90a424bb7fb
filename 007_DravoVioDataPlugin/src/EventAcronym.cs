/*
 * Holds one event-code description with a bindable Selected flag, and builds copies through the
 * same integer-based constructor.
 */
using DravoVio.Common;
using System.ComponentModel;


namespace DravoVio.DataPlugin
{
    public class EventAcronym : NotifyPropertyChangedBase
    {
        public int EventCode { get; set; }
        public SystemType SysType { get; set; }
        public MLComponents EventSource { get; set; }
        public string Description { get; set; }
        public string Acronym { get; set; }
        private bool _selected;
        public bool Selected
        {
            get { return _selected; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set { _selected = value; OnPropertyChanged("Selected"); }
        }
        public bool Decoded;
        public bool Hidden;
        public EventAcronym(int eventCode, int sysType, int eventSource, string description, string acronym, int decoded, int hidden)
        {
            EventCode = eventCode;
            SysType = CommonData.GetSystemType(sysType);
            // The cast accepts any integer, including one with no named MLComponents member.
            EventSource = (MLComponents)eventSource;
            Description = description;
            Acronym = acronym;
            // Any nonzero integer counts as true, so 2 or -1 sets Decoded. Decoded and Hidden are
            // plain fields and raise no change notification.
            Decoded = decoded==0 ? false : true;
            Hidden = hidden==0 ? false : true;
        }
        public EventAcronym DeepCopy()
        {
            // Passes Decoded and Hidden back as 1 or 0 and SysType as its integer value. Selected
            // is not carried over, so the copy starts unselected.
            return new EventAcronym(EventCode, (int)SysType, (int)EventSource, Description, Acronym, (Decoded==true ? 1 : 0), (Hidden == true ? 1 : 0));
        }
    }
}
