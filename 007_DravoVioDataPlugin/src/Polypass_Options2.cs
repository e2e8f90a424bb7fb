/*
 * Models one configurable option of a system type, together with the setting, mask, word-map and
 * dependency records that belong to it. The ConfigOption constructor maps a numeric system code to
 * SystemType and stores the option's identity and release range. It then filters the shared
 * ConfigData.Instance tables into its own lists. Settings, masks and word maps are matched by
 * option number, while dependencies are matched by system type and option ID. Only IsVisible,
 * SelectedSetting and OptionValueCode raise PropertyChanged, so bindings see changes to those
 * three and to no other property.
 */
namespace DravoVio.DataPlugin
{
    using DravoVio.Common;
    using DravoVio.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class ConfigOption : INotifyPropertyChanged
    {
        #region Members
        private int _optionValueCode = 0;
        /// <summary>
        /// Backing store for SelectedSetting; assigning this field directly skips the
        /// PropertyChanged notification that the property setter raises.
        /// </summary>
        public ConfigOptionSetting _selectedSetting = null;
        private bool _isVisible = false;
        #endregion

        #region Properties

        public SystemType SysType { get; set; }
        public Byte OptionID { get; set; }
        public int FirstRelease { get; set; }
        public int LastRelease { get; set; }
        public bool IsSelectable { get; set; }
        public Boolean IsVisible { get { return _isVisible; } set { _isVisible = value; OnPropertyChanged("IsVisible"); } }

        public string Desc { get; set; }

        public ConfigOptionSetting SelectedSetting
        {
            get { return _selectedSetting; }
            set
            {
                _selectedSetting = value;
                OnPropertyChanged("SelectedSetting");
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged even when the new value equals the old one.
        /// </summary>
        public int OptionValueCode { get { return _optionValueCode; } set { _optionValueCode = value; OnPropertyChanged("OptionValueCode"); } }
        public string DisplayText { get; set; }

        public int OptionRefNumber{ get; set; }
        public List<ConfigOptionSetting> Settings { get; set; }
        public List<ConfigOptionSettingMask> SettingsMask { get; set; }
        public List<ConfigWordMap> WordMap { get; set; }
        public List<ConfigOptionDependency> OptionDependencies { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The ConfigData.Instance tables must already be loaded before construction, because the
        /// record lists are copied out of them here and are not refreshed later.
        /// </summary>
        public ConfigOption(Int32 sysType, Int32 optionId, Int32 firstRev, Int32 lastRev, Boolean isSelectable, String desc, int optionNo)
        {
            // Codes other than 5, 6, 7, 10, 11, 12 and 13 leave SysType at the enum's default
            // value, and that value is then also used for the dependency lookup below.
            switch (sysType)
            {                
                case 5:
                    this.SysType = SystemType.PolypassENT;
                    break;
                case 6:
                    this.SysType = SystemType.PolypassPRO;
                    break;
                case 7:
                    this.SysType = SystemType.Polypass;
                    break;
                case 10:
                    this.SysType = SystemType.DLConnect;
                    break;
                case 11:
                    this.SysType = SystemType.DLConnectPS;
                    break;
                case 12:
                    this.SysType = SystemType.VeriLINE;
                    break;
                case 13:
                    this.SysType = SystemType.DLConnectPS2;
                    break;
                default:
                    break;
            }
            
            // The cast keeps only the low 8 bits in an unchecked context, so an optionId of 300 is
            // stored as 44.
            this.OptionID = (Byte)optionId;
            this.FirstRelease = firstRev;
            this.LastRelease = lastRev;
            this.IsSelectable = isSelectable;
            this.Desc = desc;
            this.OptionRefNumber = optionNo;

            // FindAll returns a new list, which is empty when no record carries this option
            // number, so these lists are not null after construction.
            this.Settings = ConfigData.Instance.ConfigOptionSettings.FindAll(item=>item.OptionNumber == optionNo);
            this.SettingsMask = ConfigData.Instance.ConfigOptionSettingsMask.FindAll(item=>item.OptionNumber == optionNo);
            this.WordMap = ConfigData.Instance.ConfigOptionWordMap.FindAll(item => item.OptionNumber == optionNo);
            // Unlike the three lookups above, this one matches on the mapped SysType and the
            // original int optionId, not on the truncated OptionID byte or on optionNo.
            this.OptionDependencies = ConfigData.Instance.OptionDependencies.FindAll(item => item.SysType == this.SysType && item.OptionID == optionId);

            // No handler can be attached yet, so this sets the flag without notifying anyone.
            this.IsVisible = true;
        }

        public void ToString()
        {
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    public class ConfigWordMap
    {
        public int OptionNumber { get; set; }
        public Byte WordNumber { get; set; }
        public UInt16 WordMask { get; set; }

        public ConfigWordMap(int optionNo, int wordNo, int wordMask)
        {
            OptionNumber = optionNo;
            WordNumber = (Byte)wordNo;
            // In an unchecked context the value is truncated to 16 bits, so 0x1FFFF becomes
            // 0xFFFF.
            WordMask = (UInt16)wordMask;
        }
    }

    public class ConfigOptionSettingMask
    {
        public int OptionNumber { get; set; }
        public Byte WordNumber { get; set; }
        public Int32 SettingCode { get; set; }
        public Int32 SettingMask { get; set; }
        public ConfigOptionSettingMask(int optionNo, int wordNo, int settingCode, int settingMask)
        {
            this.OptionNumber = optionNo;
            this.WordNumber = (Byte)wordNo;
            this.SettingCode = settingCode;
            this.SettingMask = settingMask;
        }
    }

    public class ConfigOptionSetting
    {
        public int OptionNumber { get; set; }
        public Int32 SettingCode { get; set; }
        public string SettingDesc { get; set; }
        public ConfigOptionSetting(int optionNo, int settingCode, string desc)
        {
            this.OptionNumber = optionNo;
            this.SettingCode = settingCode;
            this.SettingDesc = desc;
        }
    }

    public class ConfigOptionDependency
    {
        public SystemType SysType { get; set; }
        /// <summary>
        /// Compared against the full int optionId that the ConfigOption constructor receives.
        /// </summary>
        public Int32 OptionID { get; set; }
        public int DependentSettingCode { get; set; }
        public int DependentOptionID { get; set; }

        public ConfigOptionDependency(SystemType sysType, Int32 optionId, Int32 dependentOptionId, Int32 dependentSettingCode)
        {
            this.SysType = sysType;
            this.OptionID = optionId;
            this.DependentSettingCode = dependentSettingCode;
            this.DependentOptionID = dependentOptionId;
        }
    }
}
