using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace DravoVio.OnlineServices.Configuration
{
    /// <summary>
    /// One controller configuration: a linked recorder configuration, system type, model number and
    /// name, seven configuration words and a config type. The recorder configurations themselves
    /// live in the static DCConfigs catalogue, which is built on first use and shared by all
    /// instances.
    /// </summary>
    [DataContract]
    public class ControllerConfigurationModel
    {
        /// <summary>
        /// This is serialized as a whole object, so a deserialized model holds its own
        /// DataCoderConfiguration instance rather than a reference to the matching entry in
        /// DCConfigs.
        /// </summary>
        [DataMember]
        public DataCoderConfiguration AssociatedDCCfg { get; set; }
        [DataMember]
        public SystemType SysType { get; set; }
        [DataMember]
        public int ModelNumber { get; set; }
        [DataMember]
        public string ModelName { get; set; }
        [DataMember]
        public UInt16[] Words { get; set; }
        [DataMember]
        public byte CfgType { get; set; }
        [DataMember]
        public int SupportedPlatform { get; set; }
        /// <summary>
        /// This list is static and shared by every instance. It is not marked as a data member, so
        /// it is not serialized with a model.
        /// </summary>
        public static List<DataCoderConfiguration> DCConfigs;
        /// <summary>
        /// These flags are not marked as data members, so they are not serialized and are false on
        /// a deserialized instance.
        /// </summary>
        public bool ReadCustomConfigsCompleted = false;
        public bool InitializeDataCoderConfigsCompleted = false;
              
        internal async void InitializeDataCoderConfigs()
        {
            /* This method is introduced incase when the class is imported then constructor will not get invoked*/
            if (DCConfigs != null)
            {
                // The flag belongs to this instance while DCConfigs is shared. It is set true here
                // whenever the list exists, whether or not a read of custom entries started by
                // another instance has finished.
                InitializeDataCoderConfigsCompleted = true;
                return;
            }
            InitializeDataCoderConfigsCompleted = false;


            MessageLogger.LogMessage("Start of InitializeDataCoderConfigs..");
            // DCConfigs is assigned before it is filled and before the await below. From here on,
            // any null check elsewhere sees a list and skips initialization, even while custom
            // entries are still being read.
            DCConfigs = new List<DataCoderConfiguration>();
            // The first argument is the number Find matches on, and the final argument groups the
            // entries (5, 6, 7, 10, 11 and 13 in this method). The "Option" label is not unique
            // across groups: Option 1 is number 15 here and 54 in the group added with 6. The
            // second argument repeats as well (6 for both Option 7 and Option 9), so it cannot key
            // a lookup.
            DCConfigs.Add(new DataCoderConfiguration(15, 1, @"ML2i Option 1", "ML2i Std DataCorder", 48, 0, 60, 0, 0, 1440, 0, 5)); //ML2i Std DataCorder
            DCConfigs.Add(new DataCoderConfiguration(16, 2, @"ML2i Option 2", "ML2i Std USDA", 48, 0, 60, 0, 0, 1440, 0, 5)); //ML2i Std USDA
            DCConfigs.Add(new DataCoderConfiguration(17, 3, @"ML2i Option 3", "ML2i Tordatra USDA", 48, 0, 60, 0, 0, 42406, 0, 5)); //ML2i Tordatra USDA
            DCConfigs.Add(new DataCoderConfiguration(18, 80, @"ML2i Option 4", "jalviro  dual temp", 48, 0, 60, 0, 0, 42406, 1, 5)); //jalviro  dual temp
            DCConfigs.Add(new DataCoderConfiguration(19, 50, @"ML2i Option 5", "brivomex  custom", 48, 0, 60, 0, 0, 1440, 1, 5)); //brivomex  custom
            DCConfigs.Add(new DataCoderConfiguration(20, 62, @"ML2i Option 6", "ml2i std lease  without hs", 48, 0, 60, 0, 0, 1440, 1, 5)); //ml2i std lease  without hs
            DCConfigs.Add(new DataCoderConfiguration(21, 6, @"ML2i Option 7", "ML2i USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 5)); //ML2i USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(22, 75, @"ML2i Option 8", "ml2i custom", 48, 0, 60, 0, 0, 1440, 0, 5)); //ml2i custom
            DCConfigs.Add(new DataCoderConfiguration(23, 6, @"ML2i Option 9", "ML2i - P&O USDA W/O RH", 48, 0, 60, 3, 0, 1440, 0, 5)); //ML2i - P&O USDA W/O RH
            //newly added	
            DCConfigs.Add(new DataCoderConfiguration(24, 79, @"ML2i Option 10", "dole custom xtendfresh wo/hs", 48, 0, 60, 0, 0, 1440, 1, 5)); //dole custom xtendfresh wo/hs
            DCConfigs.Add(new DataCoderConfiguration(25, 9, @"ML2i Option 11", "Tordatra Scroll Field Trial", 48, 0, 60, 0, 0, 42410, 1, 5)); //Tordatra Scroll Field Trial
            DCConfigs.Add(new DataCoderConfiguration(26, 10, @"ML2i Option 12", "BralaVik Custom", 48, 0, 60, 0, 0, 42406, 1, 5)); //BralaVik Custom
            DCConfigs.Add(new DataCoderConfiguration(27, 11, @"ML2i Option 13", "MiraTec CA Custom", 48, 40, 15, 0, 6, 42406, 1, 5)); //MiraTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(28, 78, @"ML2i Option 14", "dole custom w/hs datacorder", 48, 0, 60, 0, 0, 1440, 0, 5)); //dole custom w/hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(29, 13, @"ML2i Option 15", "Synorix Custom", 48, 0, 60, 0, 0, 42406, 1, 5)); //Synorix Custom
            DCConfigs.Add(new DataCoderConfiguration(30, 14, @"ML2i Option 16", "Syvora Custom", 48, 0, 60, 0, 0, 1440, 1, 5)); //Syvora Custom
            DCConfigs.Add(new DataCoderConfiguration(31, 15, @"ML2i Option 17", "ML2i CALVETO Special w/ USDA", 48, 0, 60, 0, 0, 1448, 1, 5)); //ML2i CALVETO Special w/ USDA
            DCConfigs.Add(new DataCoderConfiguration(71, 3, @"ML2i Option 18", "ML2i Scroll Default", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i Scroll Default
            DCConfigs.Add(new DataCoderConfiguration(72, 29, @"ML2i Option 19", "ML2i Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(76, 30, @"ML2i Option 20", "SysaRex CA Custom", 48, 40, 15, 0, 6, 1440, 1, 5)); //SysaRex CA Custom
            DCConfigs.Add(new DataCoderConfiguration(77, 11, @"ML2i Option 21", "CA Custom", 48, 40, 60, 0, 0, 1440, 1, 5)); //CA Custom
            DCConfigs.Add(new DataCoderConfiguration(80, 3, @"ML2i Option 22", "Tordatra  USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 0, 5)); //Tordatra  USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(82, 31, @"ML2i Option 23", "ML2i Quarevan RH", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i Quarevan RH
            DCConfigs.Add(new DataCoderConfiguration(84, 67, @"ML2i Option 24", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(86, 11, @"ML2i Option 25", "Tordatra CA Custom", 48, 40, 15, 0, 6, 42410, 1, 5)); //Tordatra CA Custom
            DCConfigs.Add(new DataCoderConfiguration(87, 35, @"ML2i Option 26", "ML2i CALVETO Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 5)); //ML2i CALVETO Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(89, 36, @"ML2i Option 27", "CA w/o Humidity", 48, 40, 60, 0, 0, 1440, 1, 5)); //CA w/o Humidity
            DCConfigs.Add(new DataCoderConfiguration(90, 37, @"ML2i Option 28", "eAutofresh", 48, 0, 60, 0, 0, 1440, 0, 5)); //eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(92, 38, @"ML2i Option 30", "ML2i Cronos Naturefresh", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i Cronos Naturefresh
            DCConfigs.Add(new DataCoderConfiguration(94, 39, @"ML2i Option 31", "USDA w/ eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 5)); //USDA w/ eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(96, 40, @"ML2i Option 32", "USDA w/ VPS", 48, 0, 60, 0, 0, 1440, 0, 5)); //USDA w/ VPS
            DCConfigs.Add(new DataCoderConfiguration(98, 41, @"ML2i Option 33", "Dual Temp Special", 48, 0, 60, 0, 0, 42410, 1, 5)); //Dual Temp Special
            DCConfigs.Add(new DataCoderConfiguration(100, 23, @"ML2i Option 34", "ML2i Std Two Byte DataCorder", 48, 0, 60, 0, 0, 1440, 0, 5)); //ML2i Std Two Byte DataCorder
            DCConfigs.Add(new DataCoderConfiguration(102, 7, @"ML2i Option 37", "ML2i Two Byte USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 5)); //ML2i Two Byte USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(104, 42, @"ML2i Option 39", "BralaVik Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 5)); //BralaVik Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(106, 43, @"ML2i Option 42", "ML2i Two Byte Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i Two Byte Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(108, 44, @"ML2i Option 45", "Two Byte USDA w/eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 5)); //Two Byte USDA w/eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(110, 45, @"ML2i Option 46", "Two Byte USDA w/VPS", 48, 0, 60, 0, 0, 1440, 0, 5)); //Two Byte USDA w/VPS
            DCConfigs.Add(new DataCoderConfiguration(112, 46, @"ML2i Option 47", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 5)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(114, 47, @"ML2i Option 48", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 5)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(116, 34, @"ML2i Option 49", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 5)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(118, 34, @"ML2i Option 50", "Tordatra/Outside Air  & USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 1, 5)); //Tordatra/Outside Air  & USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(120, 48, @"ML2i Option 51", "TalviLia Special", 48, 0, 60, 0, 0, 1440, 1, 5)); //TalviLia Special
            DCConfigs.Add(new DataCoderConfiguration(123, 50, @"ML2i Option 40", "Synorix Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 5)); //Synorix Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(137, 81, @"ML2i Option 29", "dole custom w/o hs datacorder", 48, 0, 60, 0, 0, 1440, 1, 5)); //dole custom w/o hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(138, 66, @"ML2i Option 35", "ml2i german army", 48, 0, 60, 0, 0, 1440, 1, 5)); //ml2i german army
            DCConfigs.Add(new DataCoderConfiguration(139, 75, @"ML2i Option 36", "belvetra  custom", 48, 0, 60, 0, 0, 42410, 1, 5)); //belvetra  custom
            DCConfigs.Add(new DataCoderConfiguration(140, 74, @"ML2i Option 38", "lorbevel  xtendfresh custom", 48, 0, 60, 0, 0, 1440, 0, 5)); //lorbevel  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(141, 72, @"ML2i Option 41", "telsalia zenletix xtendfresh + ambs", 48, 0, 60, 0, 0, 1440, 1, 5)); //telsalia zenletix xtendfresh + ambs
            DCConfigs.Add(new DataCoderConfiguration(142, 65, @"ML2i Option 43", "tordatra xtendfresh custom", 48, 0, 15, 0, 6, 42410, 1, 5)); //tordatra xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(143, 65, @"ML2i Option 44", "tordatra trial  xtendfresh custom", 48, 0, 15, 0, 0, 42410, 0, 5)); //tordatra trial  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(144, 49, @"ML2i Option 52", "Two Byte USDA w/eAutofresh & AMBS", 48, 0, 60, 0, 0, 1440, 1, 5)); //Two Byte USDA w/eAutofresh & AMBS
            DCConfigs.Add(new DataCoderConfiguration(145, 70, @"ML2i Option 53", "tordatra leasing  custom", 48, 0, 60, 0, 0, 42410, 1, 5)); //tordatra leasing  custom
            DCConfigs.Add(new DataCoderConfiguration(146, 62, @"ML2i Option 54", "PririTec Custom", 48, 0, 60, 0, 0, 42410, 1, 5)); //PririTec Custom
            DCConfigs.Add(new DataCoderConfiguration(147, 61, @"ML2i Option 55", "PririTec CA Custom", 48, 40, 60, 0, 0, 42410, 1, 5)); //PririTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(148, 63, @"ML2i Option 56", "ML3 Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 5)); //ML3 Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(149, 64, @"ML2i Option 57", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 5)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(150, 65, @"ML2i Option 58", " XtendFresh Std", 48, 0, 60, 0, 0, 1440, 1, 5)); // XtendFresh Std



            //Firmware 6.0x
            DCConfigs.Add(new DataCoderConfiguration(54, 1, @"ML2i Option 1", "ML2i Std DataCorder", 48, 0, 60, 0, 0, 1440, 0, 6)); //ML2i Std DataCorder
            // The group added with 6, which starts on the line above, uses its own numbers (54 to
            // 154), and none are shared with the group added with 5. Its Option 1 is therefore
            // reached by asking for 54, not 15.
            DCConfigs.Add(new DataCoderConfiguration(55, 2, @"ML2i Option 2", "ML2i Std USDA", 48, 0, 60, 0, 0, 1440, 0, 6)); //ML2i Std USDA
            DCConfigs.Add(new DataCoderConfiguration(56, 3, @"ML2i Option 3", "ML2i Tordatra USDA", 48, 0, 60, 0, 0, 42406, 0, 6)); //ML2i Tordatra USDA
            DCConfigs.Add(new DataCoderConfiguration(57, 80, @"ML2i Option 4", "jalviro  dual temp", 48, 0, 60, 0, 0, 42406, 0, 6)); //jalviro  dual temp
            DCConfigs.Add(new DataCoderConfiguration(58, 50, @"ML2i Option 5", "brivomex  custom", 48, 0, 60, 0, 0, 1440, 1, 6)); //brivomex  custom
            DCConfigs.Add(new DataCoderConfiguration(59, 62, @"ML2i Option 6", "ml2i std lease  without hs", 48, 0, 60, 0, 0, 1440, 1, 6)); //ml2i std lease  without hs
            DCConfigs.Add(new DataCoderConfiguration(60, 6, @"ML2i Option 7", "ML2i USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 6)); //ML2i USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(61, 75, @"ML2i Option 8", "ml2i custom", 48, 0, 60, 0, 0, 1440, 0, 6)); //ml2i custom
            DCConfigs.Add(new DataCoderConfiguration(62, 6, @"ML2i Option 9", "ML2i - P&O USDA W/O RH", 48, 0, 60, 3, 0, 1440, 0, 6)); //ML2i - P&O USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(63, 79, @"ML2i Option 10", "dole custom xtendfresh wo/hs", 48, 0, 60, 0, 0, 1440, 1, 6)); //dole custom xtendfresh wo/hs
            DCConfigs.Add(new DataCoderConfiguration(64, 9, @"ML2i Option 11", "Tordatra Scroll Field Trial", 48, 0, 60, 0, 0, 42406, 1, 6)); //Tordatra Scroll Field Trial
            DCConfigs.Add(new DataCoderConfiguration(65, 10, @"ML2i Option 12", "BralaVik Custom", 48, 0, 60, 0, 0, 42406, 1, 6)); //BralaVik Custom
            DCConfigs.Add(new DataCoderConfiguration(66, 11, @"ML2i Option 13", "MiraTec CA Custom", 48, 40, 15, 0, 6, 42406, 1, 6)); //MiraTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(67, 78, @"ML2i Option 14", "dole custom w/hs datacorder", 48, 0, 60, 0, 0, 1440, 0, 6)); //dole custom w/hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(68, 13, @"ML2i Option 15", "Synorix Custom", 48, 0, 60, 0, 0, 42406, 1, 6)); //Synorix Custom
            DCConfigs.Add(new DataCoderConfiguration(69, 14, @"ML2i Option 16", "Syvora Custom", 48, 0, 60, 0, 0, 1440, 1, 6)); //Syvora Custom
            DCConfigs.Add(new DataCoderConfiguration(70, 15, @"ML2i Option 17", "ML2i CALVETO Special w/ USDA", 48, 0, 60, 0, 0, 1448, 1, 6)); //ML2i CALVETO Special w/ USDA
            DCConfigs.Add(new DataCoderConfiguration(74, 3, @"ML2i Option 18", "ML2i Scroll Default", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i Scroll Default
            DCConfigs.Add(new DataCoderConfiguration(75, 29, @"ML2i Option 19", "ML2i Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(78, 30, @"ML2i Option 20", "SysaRex CA Custom", 48, 40, 15, 0, 6, 1440, 1, 6)); //SysaRex CA Custom
            DCConfigs.Add(new DataCoderConfiguration(79, 11, @"ML2i Option 21", "CA Custom", 48, 40, 60, 0, 0, 1440, 1, 6)); //CA Custom
            DCConfigs.Add(new DataCoderConfiguration(81, 3, @"ML2i Option 22", "Tordatra  USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 0, 6)); //Tordatra  USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(83, 31, @"ML2i Option 23", "ML2i Quarevan RH", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i Quarevan RH
            DCConfigs.Add(new DataCoderConfiguration(85, 32, @"ML2i Option 24", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(88, 35, @"ML2i Option 26", "ML2i CALVETO Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 6)); //ML2i CALVETO Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(91, 37, @"ML2i Option 28", "eAutofresh", 48, 0, 60, 0, 0, 1440, 0, 6)); //eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(93, 38, @"ML2i Option 30", "ML2i Cronos Naturefresh", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i Cronos Naturefresh
            DCConfigs.Add(new DataCoderConfiguration(95, 39, @"ML2i Option 31", "USDA w/ eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 6)); //USDA w/ eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(97, 40, @"ML2i Option 32", "USDA w/ VPS", 48, 0, 60, 0, 0, 1440, 0, 6)); //USDA w/ VPS
            DCConfigs.Add(new DataCoderConfiguration(99, 41, @"ML2i Option 33", "Dual Temp Special", 48, 0, 60, 0, 0, 42410, 1, 6)); //Dual Temp Special
            DCConfigs.Add(new DataCoderConfiguration(101, 23, @"ML2i Option 34", "ML2i Std Two Byte DataCorder", 48, 0, 60, 0, 0, 1440, 0, 6)); //ML2i Std Two Byte DataCorder
            DCConfigs.Add(new DataCoderConfiguration(103, 7, @"ML2i Option 37", "ML2i Two Byte USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 6)); //ML2i Two Byte USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(105, 42, @"ML2i Option 39", "BralaVik Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 6)); //BralaVik Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(107, 43, @"ML2i Option 42", "ML2i Two Byte Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i Two Byte Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(109, 44, @"ML2i Option 45", "Two Byte USDA w/eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 6)); //Two Byte USDA w/eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(111, 45, @"ML2i Option 46", "Two Byte USDA w/VPS", 48, 0, 60, 0, 0, 1440, 0, 6)); //Two Byte USDA w/VPS
            DCConfigs.Add(new DataCoderConfiguration(113, 46, @"ML2i Option 47", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 6)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(115, 47, @"ML2i Option 48", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 6)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(117, 34, @"ML2i Option 49", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 6)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(119, 34, @"ML2i Option 50", "Tordatra/Outside Air  & USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 1, 6)); //Tordatra/Outside Air  & USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(121, 48, @"ML2i Option 51", "TalviLia Special", 48, 0, 60, 0, 0, 1440, 1, 6)); //TalviLia Special
            DCConfigs.Add(new DataCoderConfiguration(122, 49, @"ML2i Option 52", "Two Byte USDA w/eAutofresh AMB", 48, 0, 60, 0, 0, 1440, 1, 6)); //Two Byte USDA w/eAutofresh AMBS
            DCConfigs.Add(new DataCoderConfiguration(151, 62, @"ML2i Option 54", "PririTec Custom", 48, 0, 60, 0, 0, 42410, 1, 6)); //PririTec Custom
            DCConfigs.Add(new DataCoderConfiguration(152, 50, @"ML2i Option 40", "Synorix Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 6)); //Synorix Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(153, 64, @"ML2i Option 57", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 6)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(154, 65, @"ML2i Option 58", " XtendFresh Std", 48, 0, 60, 0, 0, 1440, 1, 6)); // XtendFresh Std

            //ML2 Controller
            DCConfigs.Add(new DataCoderConfiguration(124, 1, @"ML2 Option 1", "ML2 Std DataCorder", 36, 0, 60, 0, 0, 1440, 0, 7)); //ML2 Std DataCorder ML2
            // The group added with 7, which starts on the line above, uses 124 to 136, and no
            // other group in this method uses those numbers.
            DCConfigs.Add(new DataCoderConfiguration(125, 18, @"ML2 Option 2", "ML2 Std USDA No Cargo", 36, 0, 60, 0, 0, 1440, 0, 7)); //ML2 Std USDA No Cargo
            DCConfigs.Add(new DataCoderConfiguration(126, 21, @"ML2 Option 3", "ML2 Std CA", 36, 40, 60, 0, 0, 1440, 0, 7)); //ML2 Std CA
            DCConfigs.Add(new DataCoderConfiguration(127, 22, @"ML2 Option 4", "ML2 Std CA With USDA", 36, 40, 60, 0, 0, 1440, 0, 7)); //ML2 Std CA With USDA
            DCConfigs.Add(new DataCoderConfiguration(128, 3, @"ML2 Option 5", "USDA w/ Cargo & HMS", 36, 0, 60, 0, 0, 42406, 0, 7)); //USDA w/ Cargo & HMS
            DCConfigs.Add(new DataCoderConfiguration(129, 51, @"ML2 Option 6", "ML2 Generic  CA Config 1", 36, 40, 60, 0, 3, 1440, 1, 7)); //ML2 Generic  CA Config 1
            DCConfigs.Add(new DataCoderConfiguration(130, 52, @"ML2 Option 7", "USDA/HMS CA Config 2", 36, 40, 60, 0, 255, 1440, 1, 7)); //USDA/HMS CA Config 2
            DCConfigs.Add(new DataCoderConfiguration(131, 53, @"ML2 Option 8", "7 Sensors CA Config 3", 36, 40, 60, 0, 3, 1440, 1, 7)); //7 Sensors CA Config 3
            DCConfigs.Add(new DataCoderConfiguration(132, 3, @"ML2 Option 9", "Std USDA Cargo Probe", 36, 0, 60, 0, 0, 20757, 0, 7)); //Std USDA Cargo Probe
            DCConfigs.Add(new DataCoderConfiguration(133, 54, @"ML2 Option 10", "ML2 Generic CA Config 4", 36, 40, 60, 0, 255, 42406, 1, 7)); //ML2 Generic CA Config 4
            DCConfigs.Add(new DataCoderConfiguration(134, 11, @"ML2 Option 11", "CA  Config - 1997", 36, 40, 60, 0, 0, 42406, 1, 7)); //CA  Config - 1997
            DCConfigs.Add(new DataCoderConfiguration(135, 11, @"ML2 Option 12", "Custom CA", 36, 40, 15, 0, 6, 42406, 1, 7)); //Custom CA
            DCConfigs.Add(new DataCoderConfiguration(136, 4, @"ML2 Option 13", "Custom STS", 36, 0, 60, 0, 0, 1440, 1, 7)); //Custom STS


            // This group repeats the numbers added with 5 (15 to 150) one for one, with 10 as the
            // final argument. Find takes the first match and the entries added with 5 come first,
            // so a lookup by any of these numbers returns the earlier entry, not one from this
            // group.
            DCConfigs.Add(new DataCoderConfiguration(15, 1, @"ML2i Option 1", "ML2i Std DataCorder", 48, 0, 60, 0, 0, 1440, 0, 10)); //ML2i Std DataCorder
            DCConfigs.Add(new DataCoderConfiguration(16, 2, @"ML2i Option 2", "ML2i Std USDA", 48, 0, 60, 0, 0, 1440, 0, 10)); //ML2i Std USDA
            DCConfigs.Add(new DataCoderConfiguration(17, 3, @"ML2i Option 3", "ML2i Tordatra USDA", 48, 0, 60, 0, 0, 42406, 0, 10)); //ML2i Tordatra USDA
            DCConfigs.Add(new DataCoderConfiguration(18, 80, @"ML2i Option 4", "jalviro  dual temp", 48, 0, 60, 0, 0, 42406, 1, 10)); //jalviro  dual temp
            DCConfigs.Add(new DataCoderConfiguration(19, 50, @"ML2i Option 5", "brivomex  custom", 48, 0, 60, 0, 0, 1440, 1, 10)); //brivomex  custom
            DCConfigs.Add(new DataCoderConfiguration(20, 62, @"ML2i Option 6", "ml2i std lease  without hs", 48, 0, 60, 0, 0, 1440, 1, 10)); //ml2i std lease  without hs
            DCConfigs.Add(new DataCoderConfiguration(21, 6, @"ML2i Option 7", "ML2i USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 10)); //ML2i USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(22, 75, @"ML2i Option 8", "ml2i custom", 48, 0, 60, 0, 0, 1440, 0, 10)); //ml2i custom
            DCConfigs.Add(new DataCoderConfiguration(23, 6, @"ML2i Option 9", "ML2i - P&O USDA W/O RH", 48, 0, 60, 3, 0, 1440, 0, 10)); //ML2i - P&O USDA W/O RH
            //newly added	
            DCConfigs.Add(new DataCoderConfiguration(24, 79, @"ML2i Option 10", "dole custom xtendfresh wo/hs", 48, 0, 60, 0, 0, 1440, 1, 10)); //dole custom xtendfresh wo/hs
            DCConfigs.Add(new DataCoderConfiguration(25, 9, @"ML2i Option 11", "Tordatra Scroll Field Trial", 48, 0, 60, 0, 0, 42410, 1, 10)); //Tordatra Scroll Field Trial
            DCConfigs.Add(new DataCoderConfiguration(26, 10, @"ML2i Option 12", "BralaVik Custom", 48, 0, 60, 0, 0, 42406, 1, 10)); //BralaVik Custom
            DCConfigs.Add(new DataCoderConfiguration(27, 11, @"ML2i Option 13", "MiraTec CA Custom", 48, 40, 15, 0, 6, 42406, 1, 10)); //MiraTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(28, 78, @"ML2i Option 14", "dole custom w/hs datacorder", 48, 0, 60, 0, 0, 1440, 0, 10)); //dole custom w/hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(29, 13, @"ML2i Option 15", "Synorix Custom", 48, 0, 60, 0, 0, 42406, 1, 10)); //Synorix Custom
            DCConfigs.Add(new DataCoderConfiguration(30, 14, @"ML2i Option 16", "Syvora Custom", 48, 0, 60, 0, 0, 1440, 1, 10)); //Syvora Custom
            DCConfigs.Add(new DataCoderConfiguration(31, 15, @"ML2i Option 17", "ML2i CALVETO Special w/ USDA", 48, 0, 60, 0, 0, 1448, 1, 10)); //ML2i CALVETO Special w/ USDA
            DCConfigs.Add(new DataCoderConfiguration(71, 3, @"ML2i Option 18", "ML2i Scroll Default", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i Scroll Default
            DCConfigs.Add(new DataCoderConfiguration(72, 29, @"ML2i Option 19", "ML2i Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(76, 30, @"ML2i Option 20", "SysaRex CA Custom", 48, 40, 15, 0, 6, 1440, 1, 10)); //SysaRex CA Custom
            DCConfigs.Add(new DataCoderConfiguration(77, 11, @"ML2i Option 21", "CA Custom", 48, 40, 60, 0, 0, 1440, 1, 10)); //CA Custom
            DCConfigs.Add(new DataCoderConfiguration(80, 3, @"ML2i Option 22", "Tordatra  USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 0, 10)); //Tordatra  USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(82, 31, @"ML2i Option 23", "ML2i Quarevan RH", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i Quarevan RH
            DCConfigs.Add(new DataCoderConfiguration(84, 67, @"ML2i Option 24", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(86, 11, @"ML2i Option 25", "Tordatra CA Custom", 48, 40, 15, 0, 6, 42410, 1, 10)); //Tordatra CA Custom
            DCConfigs.Add(new DataCoderConfiguration(87, 35, @"ML2i Option 26", "ML2i CALVETO Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 10)); //ML2i CALVETO Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(89, 36, @"ML2i Option 27", "CA w/o Humidity", 48, 40, 60, 0, 0, 1440, 1, 10)); //CA w/o Humidity
            DCConfigs.Add(new DataCoderConfiguration(90, 37, @"ML2i Option 28", "eAutofresh", 48, 0, 60, 0, 0, 1440, 0, 10)); //eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(92, 38, @"ML2i Option 30", "ML2i Cronos Naturefresh", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i Cronos Naturefresh
            DCConfigs.Add(new DataCoderConfiguration(94, 39, @"ML2i Option 31", "USDA w/ eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 10)); //USDA w/ eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(96, 40, @"ML2i Option 32", "USDA w/ VPS", 48, 0, 60, 0, 0, 1440, 0, 10)); //USDA w/ VPS
            DCConfigs.Add(new DataCoderConfiguration(98, 41, @"ML2i Option 33", "Dual Temp Special", 48, 0, 60, 0, 0, 42410, 1, 10)); //Dual Temp Special
            DCConfigs.Add(new DataCoderConfiguration(100, 23, @"ML2i Option 34", "ML2i Std Two Byte DataCorder", 48, 0, 60, 0, 0, 1440, 0, 10)); //ML2i Std Two Byte DataCorder
            DCConfigs.Add(new DataCoderConfiguration(102, 7, @"ML2i Option 37", "ML2i Two Byte USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 10)); //ML2i Two Byte USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(104, 42, @"ML2i Option 39", "BralaVik Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 10)); //BralaVik Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(106, 43, @"ML2i Option 42", "ML2i Two Byte Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i Two Byte Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(108, 44, @"ML2i Option 45", "Two Byte USDA w/eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 10)); //Two Byte USDA w/eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(110, 45, @"ML2i Option 46", "Two Byte USDA w/VPS", 48, 0, 60, 0, 0, 1440, 0, 10)); //Two Byte USDA w/VPS
            DCConfigs.Add(new DataCoderConfiguration(112, 46, @"ML2i Option 47", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 10)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(114, 47, @"ML2i Option 48", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 10)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(116, 34, @"ML2i Option 49", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 10)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(118, 34, @"ML2i Option 50", "Tordatra/Outside Air  & USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 1, 10)); //Tordatra/Outside Air  & USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(120, 48, @"ML2i Option 51", "TalviLia Special", 48, 0, 60, 0, 0, 1440, 1, 10)); //TalviLia Special
            DCConfigs.Add(new DataCoderConfiguration(123, 50, @"ML2i Option 40", "Synorix Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 10)); //Synorix Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(137, 81, @"ML2i Option 29", "dole custom w/o hs datacorder", 48, 0, 60, 0, 0, 1440, 1, 10)); //dole custom w/o hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(138, 66, @"ML2i Option 35", "ml2i german army", 48, 0, 60, 0, 0, 1440, 1, 10)); //ml2i german army
            DCConfigs.Add(new DataCoderConfiguration(139, 75, @"ML2i Option 36", "belvetra  custom", 48, 0, 60, 0, 0, 42410, 1, 10)); //belvetra  custom
            DCConfigs.Add(new DataCoderConfiguration(140, 74, @"ML2i Option 38", "lorbevel  xtendfresh custom", 48, 0, 60, 0, 0, 1440, 0, 10)); //lorbevel  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(141, 72, @"ML2i Option 41", "telsalia zenletix xtendfresh + ambs", 48, 0, 60, 0, 0, 1440, 1, 10)); //telsalia zenletix xtendfresh + ambs
            DCConfigs.Add(new DataCoderConfiguration(142, 65, @"ML2i Option 43", "tordatra xtendfresh custom", 48, 0, 15, 0, 6, 42410, 1, 10)); //tordatra xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(143, 65, @"ML2i Option 44", "tordatra trial  xtendfresh custom", 48, 0, 15, 0, 0, 42410, 0, 10)); //tordatra trial  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(144, 49, @"ML2i Option 52", "Two Byte USDA w/eAutofresh & AMBS", 48, 0, 60, 0, 0, 1440, 1, 10)); //Two Byte USDA w/eAutofresh & AMBS
            DCConfigs.Add(new DataCoderConfiguration(145, 70, @"ML2i Option 53", "tordatra leasing  custom", 48, 0, 60, 0, 0, 42410, 1, 10)); //tordatra leasing  custom
            DCConfigs.Add(new DataCoderConfiguration(146, 62, @"ML2i Option 54", "PririTec Custom", 48, 0, 60, 0, 0, 42410, 1, 10)); //PririTec Custom
            DCConfigs.Add(new DataCoderConfiguration(147, 61, @"ML2i Option 55", "PririTec CA Custom", 48, 40, 60, 0, 0, 42410, 1, 10)); //PririTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(148, 63, @"ML2i Option 56", "ML3 Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 10)); //ML3 Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(149, 64, @"ML2i Option 57", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 10)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(150, 65, @"ML2i Option 58", " XtendFresh Std", 48, 0, 60, 0, 0, 1440, 1, 10)); // XtendFresh Std

            // 155 and 156 are added only here. 157 to 171 are added again with 11 below, but this
            // group comes first, so lookups for those numbers land here.
            DCConfigs.Add(new DataCoderConfiguration(155, 68, @"ML2i Option 59", "PririTec XtendFresh Custom", 48, 0, 60, 0, 0, 42410, 1, 10)); //PririTec XtendFresh Custom
            DCConfigs.Add(new DataCoderConfiguration(156, 69, @"ML2i Option 60", "PririTec  Custom", 48, 0, 60, 0, 0, 42410, 1, 10)); //PririTec  Custom
            DCConfigs.Add(new DataCoderConfiguration(157, 82, @"ML2i Option 61", "one custom", 48, 0, 60, 0, 0, 1440, 1, 10)); //one custom
            DCConfigs.Add(new DataCoderConfiguration(158, 86, @"Ml2i Option 62", "fenlevel field trial special", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(159, 87, @"Ml2i Option 63", "fenlevel field trial special", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(160, 88, @"Ml2i Option 64", "fenlevel field trial special", 48, 0, 60, 0, 0, 1440, 1, 10)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(161, 89, @"Ml2i Option 65", "fenlevel field trial special", 48, 0, 60, 0, 0, 1440, 1, 10)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(162, 71, @"Ml2i Option 66", "std lease with power  measurements", 48, 0, 60, 0, 0, 1440, 1, 10)); //std lease with power  measurements
            DCConfigs.Add(new DataCoderConfiguration(163, 68, @"Ml2i Option 67", "std lease with power  measurements w xf", 48, 0, 60, 0, 0, 1440, 1, 10)); //std lease with power  measurements w xf
            DCConfigs.Add(new DataCoderConfiguration(164, 90, @"Ml2i Option 68", "fenlevel field trial special nl", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel field trial special nl
            DCConfigs.Add(new DataCoderConfiguration(165, 91, @"ML2i Option 69", "fenlevel field trial special w xf", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel field trial special w xf
            DCConfigs.Add(new DataCoderConfiguration(166, 92, @"ML2i Option 70", "fenlevel  special", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel  special
            DCConfigs.Add(new DataCoderConfiguration(167, 93, @"ML2i Option 71", "fenlevel special", 48, 0, 60, 0, 0, 1440, 1, 10)); //fenlevel special
            DCConfigs.Add(new DataCoderConfiguration(168, 94, @"ML2i Option 72", "fenlevel  special", 48, 0, 60, 0, 0, 1440, 1, 10)); //fenlevel  special
            DCConfigs.Add(new DataCoderConfiguration(169, 95, @"ML2i Option 73", "fenlevel  special", 48, 0, 60, 0, 0, 1448, 1, 10)); //fenlevel  special
            DCConfigs.Add(new DataCoderConfiguration(170, 96, @"ML2i Option 74", "evrovan field trial special w ef", 48, 0, 60, 0, 0, 1440, 1, 10)); //evrovan field trial special w ef
            DCConfigs.Add(new DataCoderConfiguration(171, 80, @"ML2i Option 75", "Jalviro  Dual Temp", 48, 0, 60, 0, 0, 42406, 1, 10)); //Jalviro  Dual Temp

            // Every number in this group was already added earlier: 54 to 154 with 6, 137 to 143
            // with 5, and 157 to 171 with 10. While the list keeps this order, a lookup by number
            // never returns an entry added here.
            DCConfigs.Add(new DataCoderConfiguration(54, 1, @"ML2i Option 1", "ML2i Std DataCorder", 48, 0, 60, 0, 0, 1440, 0, 11)); //ML2i Std DataCorder
            DCConfigs.Add(new DataCoderConfiguration(55, 2, @"ML2i Option 2", "ML2i Std USDA", 48, 0, 60, 0, 0, 1440, 0, 11)); //ML2i Std USDA
            DCConfigs.Add(new DataCoderConfiguration(56, 3, @"ML2i Option 3", "ML2i Tordatra USDA", 48, 0, 60, 0, 0, 42406, 0, 11)); //ML2i Tordatra USDA
            DCConfigs.Add(new DataCoderConfiguration(57, 80, @"ML2i Option 4", "jalviro  dual temp", 48, 0, 60, 0, 0, 42406, 0, 11)); //jalviro  dual temp
            DCConfigs.Add(new DataCoderConfiguration(58, 50, @"ML2i Option 5", "brivomex  custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //brivomex  custom
            DCConfigs.Add(new DataCoderConfiguration(59, 62, @"ML2i Option 6", "ml2i std lease  without hs", 48, 0, 60, 0, 0, 1440, 1, 11)); //ml2i std lease  without hs
            DCConfigs.Add(new DataCoderConfiguration(60, 6, @"ML2i Option 7", "ML2i USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 11)); //ML2i USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(61, 75, @"ML2i Option 8", "ml2i custom", 48, 0, 60, 0, 0, 1440, 0, 11)); //ml2i custom
            DCConfigs.Add(new DataCoderConfiguration(62, 6, @"ML2i Option 9", "ML2i - P&O USDA W/O RH", 48, 0, 60, 3, 0, 1440, 0, 11)); //ML2i - P&O USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(63, 79, @"ML2i Option 10", "dole custom xtendfresh wo/hs", 48, 0, 60, 0, 0, 1440, 1, 11)); //dole custom xtendfresh wo/hs
            DCConfigs.Add(new DataCoderConfiguration(64, 9, @"ML2i Option 11", "Tordatra Scroll Field Trial", 48, 0, 60, 0, 0, 42406, 1, 11)); //Tordatra Scroll Field Trial
            DCConfigs.Add(new DataCoderConfiguration(65, 10, @"ML2i Option 12", "BralaVik Custom", 48, 0, 60, 0, 0, 42406, 1, 11)); //BralaVik Custom
            DCConfigs.Add(new DataCoderConfiguration(66, 11, @"ML2i Option 13", "MiraTec CA Custom", 48, 40, 15, 0, 6, 42406, 1, 11)); //MiraTec CA Custom
            DCConfigs.Add(new DataCoderConfiguration(67, 78, @"ML2i Option 14", "dole custom w/hs datacorder", 48, 0, 60, 0, 0, 1440, 0, 11)); //dole custom w/hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(68, 13, @"ML2i Option 15", "Synorix Custom", 48, 0, 60, 0, 0, 42406, 1, 11)); //Synorix Custom
            DCConfigs.Add(new DataCoderConfiguration(69, 14, @"ML2i Option 16", "Syvora Custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //Syvora Custom
            DCConfigs.Add(new DataCoderConfiguration(70, 15, @"ML2i Option 17", "ML2i CALVETO Special w/ USDA", 48, 0, 60, 0, 0, 1448, 1, 11)); //ML2i CALVETO Special w/ USDA
            DCConfigs.Add(new DataCoderConfiguration(74, 3, @"ML2i Option 18", "ML2i Scroll Default", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Scroll Default
            DCConfigs.Add(new DataCoderConfiguration(75, 29, @"ML2i Option 19", "ML2i Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(78, 30, @"ML2i Option 20", "SysaRex CA Custom", 48, 40, 15, 0, 6, 1440, 1, 11)); //SysaRex CA Custom
            DCConfigs.Add(new DataCoderConfiguration(79, 11, @"ML2i Option 21", "CA Custom", 48, 40, 60, 0, 0, 1440, 1, 11)); //CA Custom
            DCConfigs.Add(new DataCoderConfiguration(81, 3, @"ML2i Option 22", "Tordatra  USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 0, 11)); //Tordatra  USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(83, 31, @"ML2i Option 23", "ML2i Quarevan RH", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Quarevan RH
            DCConfigs.Add(new DataCoderConfiguration(85, 32, @"ML2i Option 24", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(88, 35, @"ML2i Option 26", "ML2i CALVETO Special w/o Cargo", 48, 0, 60, 0, 0, 1448, 1, 11)); //ML2i CALVETO Special w/o Cargo
            DCConfigs.Add(new DataCoderConfiguration(91, 37, @"ML2i Option 28", "eAutofresh", 48, 0, 60, 0, 0, 1440, 0, 11)); //eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(137, 81, @"ML2i Option 29", "dole custom w/o hs datacorder", 48, 0, 60, 0, 0, 1440, 1, 11)); //dole custom w/o hs datacorder
            DCConfigs.Add(new DataCoderConfiguration(93, 38, @"ML2i Option 30", "ML2i Cronos Naturefresh", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Cronos Naturefresh
            DCConfigs.Add(new DataCoderConfiguration(95, 39, @"ML2i Option 31", "USDA w/ eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 11)); //USDA w/ eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(97, 40, @"ML2i Option 32", "USDA w/ VPS", 48, 0, 60, 0, 0, 1440, 0, 11)); //USDA w/ VPS
            DCConfigs.Add(new DataCoderConfiguration(99, 41, @"ML2i Option 33", "Dual Temp Special", 48, 0, 60, 0, 0, 42410, 1, 11)); //Dual Temp Special
            DCConfigs.Add(new DataCoderConfiguration(101, 23, @"ML2i Option 34", "ML2i Std Two Byte DataCorder", 48, 0, 60, 0, 0, 1440, 0, 11)); //ML2i Std Two Byte DataCorder
            DCConfigs.Add(new DataCoderConfiguration(138, 66, @"ML2i Option 35", "ml2i german army", 48, 0, 60, 0, 0, 1440, 1, 11)); //ml2i german army
            DCConfigs.Add(new DataCoderConfiguration(103, 7, @"ML2i Option 37", "ML2i Two Byte USDA W/O RH", 48, 0, 60, 0, 0, 1440, 0, 11)); //ML2i Two Byte USDA W/O RH
            DCConfigs.Add(new DataCoderConfiguration(140, 74, @"ML2i Option 38", "lorbevel  xtendfresh custom", 48, 0, 60, 0, 0, 1440, 0, 11)); //lorbevel  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(105, 42, @"ML2i Option 39", "BralaVik Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 11)); //BralaVik Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(141, 72, @"ML2i Option 41", "telsalia zenletix xtendfresh + ambs", 48, 0, 60, 0, 0, 1440, 1, 11)); //telsalia zenletix xtendfresh + ambs
            DCConfigs.Add(new DataCoderConfiguration(107, 43, @"ML2i Option 42", "ML2i Two Byte Quarevan USDA", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Two Byte Quarevan USDA
            DCConfigs.Add(new DataCoderConfiguration(143, 65, @"ML2i Option 44", "tordatra trial  xtendfresh custom", 48, 0, 15, 0, 0, 42410, 0, 11)); //tordatra trial  xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(109, 44, @"ML2i Option 45", "Two Byte USDA w/eAutofresh", 48, 0, 60, 0, 0, 1440, 1, 11)); //Two Byte USDA w/eAutofresh
            DCConfigs.Add(new DataCoderConfiguration(111, 45, @"ML2i Option 46", "Two Byte USDA w/VPS", 48, 0, 60, 0, 0, 1440, 0, 11)); //Two Byte USDA w/VPS
            DCConfigs.Add(new DataCoderConfiguration(113, 46, @"ML2i Option 47", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 11)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(115, 47, @"ML2i Option 48", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 11)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(117, 34, @"ML2i Option 49", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 11)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(119, 34, @"ML2i Option 50", "Tordatra/Outside Air  & USDA Alarms OFF", 48, 0, 60, 0, 0, 42410, 1, 11)); //Tordatra/Outside Air  & USDA Alarms OFF
            DCConfigs.Add(new DataCoderConfiguration(121, 48, @"ML2i Option 51", "TalviLia Special", 48, 0, 60, 0, 0, 1440, 1, 11)); //TalviLia Special
            DCConfigs.Add(new DataCoderConfiguration(122, 49, @"ML2i Option 52", "Two Byte USDA w/eAutofresh AMB", 48, 0, 60, 0, 0, 1440, 1, 11)); //Two Byte USDA w/eAutofresh AMBS
            DCConfigs.Add(new DataCoderConfiguration(151, 62, @"ML2i Option 54", "PririTec Custom", 48, 0, 60, 0, 0, 42410, 1, 11)); //PririTec Custom
            DCConfigs.Add(new DataCoderConfiguration(152, 50, @"ML2i Option 40", "Synorix Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 11)); //Synorix Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(153, 64, @"ML2i Option 57", "ML2i LorbeVel Custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i LorbeVel Custom
            DCConfigs.Add(new DataCoderConfiguration(154, 65, @"ML2i Option 58", " XtendFresh Std", 48, 0, 60, 0, 0, 1440, 1, 11)); // XtendFresh Std

            DCConfigs.Add(new DataCoderConfiguration(157, 82, @"ML2i Option 61", "one custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //one custom
            DCConfigs.Add(new DataCoderConfiguration(158, 86, @"Ml2i Option 62", "fenlevel field trial special", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(159, 87, @"Ml2i Option 63", "fenlevel field trial special", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(160, 88, @"Ml2i Option 64", "fenlevel field trial special", 48, 0, 60, 0, 0, 1440, 1, 11)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(161, 89, @"Ml2i Option 65", "fenlevel field trial special", 48, 0, 60, 0, 0, 1440, 1, 11)); //fenlevel field trial special
            DCConfigs.Add(new DataCoderConfiguration(162, 71, @"Ml2i Option 66", "std lease with power  measurements", 48, 0, 60, 0, 0, 1440, 1, 11)); //std lease with power  measurements
            DCConfigs.Add(new DataCoderConfiguration(163, 68, @"Ml2i Option 67", "std lease with power  measurements w xf", 48, 0, 60, 0, 0, 1440, 1, 11)); //std lease with power  measurements w xf
            DCConfigs.Add(new DataCoderConfiguration(164, 90, @"Ml2i Option 68", "fenlevel field trial special nl", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel field trial special nl
            DCConfigs.Add(new DataCoderConfiguration(165, 91, @"ML2i Option 69", "fenlevel field trial special w xf", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel field trial special w xf
            DCConfigs.Add(new DataCoderConfiguration(166, 92, @"ML2i Option 70", "fenlevel  special", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel  special
            DCConfigs.Add(new DataCoderConfiguration(167, 93, @"ML2i Option 71", "fenlevel special", 48, 0, 60, 0, 0, 1440, 1, 11)); //fenlevel special
            DCConfigs.Add(new DataCoderConfiguration(168, 94, @"ML2i Option 72", "ML2i Custom", 48, 0, 60, 0, 0, 1440, 1, 11)); //ML2i Custom
            DCConfigs.Add(new DataCoderConfiguration(169, 95, @"ML2i Option 73", "fenlevel  special", 48, 0, 60, 0, 0, 1448, 1, 11)); //fenlevel  special
            DCConfigs.Add(new DataCoderConfiguration(170, 96, @"ML2i Option 74", "evrovan field trial special w ef", 48, 0, 60, 0, 0, 1440, 1, 11)); //evrovan field trial special w ef
            DCConfigs.Add(new DataCoderConfiguration(171, 80, @"ML2i Option 75", "Jalviro  Dual Temp", 48, 0, 60, 0, 0, 42406, 1, 11)); //Jalviro  Dual Temp
            DCConfigs.Add(new DataCoderConfiguration(142, 65, @"ML2i Option 43", "tordatra xtendfresh custom", 48, 0, 15, 0, 6, 42410, 1, 11)); //tordatra xtendfresh custom
            DCConfigs.Add(new DataCoderConfiguration(139, 75, @"ML2i Option 36", "belvetra  custom", 48, 0, 60, 0, 0, 42410, 1, 11)); //belvetra  custom

            // Only 172 and 173 are new in this group. 141, 165, 166, 170 and 162 were already
            // added with 5 or 10, so lookups by those numbers return the earlier entries.
            DCConfigs.Add(new DataCoderConfiguration(172, 50, @"ML2i Option 40", "Synorix Two Byte Custom", 48, 0, 60, 0, 0, 42406, 1, 13)); //Synorix Two Byte Custom
            DCConfigs.Add(new DataCoderConfiguration(173, 34, @"ML2i Option 49", "PririTec Special", 48, 0, 60, 0, 0, 1440, 1, 13)); //PririTec Special
            DCConfigs.Add(new DataCoderConfiguration(141, 72, @"ML2i Option 41", "telsalia zenletix xtendfresh + ambs", 48, 0, 60, 0, 0, 1440, 1, 13)); //telsalia zenletix xtendfresh + ambs
            DCConfigs.Add(new DataCoderConfiguration(165, 91, @"ML2i Option 69", "fenlevel field trial special w xf", 48, 0, 60, 0, 0, 1448, 1, 13)); //ML2i Option 69
            DCConfigs.Add(new DataCoderConfiguration(166, 92, @"ML2i Option 70", "fenlevel  special", 48, 0, 60, 0, 0, 1448, 1, 13)); //ML2i Option 70
            DCConfigs.Add(new DataCoderConfiguration(170, 96, @"ML2i Option 74", "evrovan field trial special w ef", 48, 0, 60, 0, 0, 1440, 1, 13)); //ML2i Option 74
            DCConfigs.Add(new DataCoderConfiguration(162, 71, @"Ml2i Option 66", "std lease with power  measurements", 48, 0, 60, 0, 0, 1440, 1, 13)); //ML2i Option 66
            /*********New Added*********/

            List<DataCoderConfiguration> customCfgs = null;
            // Control returns to the caller of InitializeDataCoderConfigs here, and the rest of
            // the method runs when the read finishes. A null result means the read failed or
            // produced nothing, and only the built-in entries remain.
            customCfgs = await ReadCustomDCConfigsFromFile(ConfigSource.NETComm);

            if (customCfgs != null)
            {
                foreach (DataCoderConfiguration item in customCfgs)
                {
                    // The active sensors are computed from the entry's two logging-type settings
                    // and stored on the entry below. They replace whatever ActiveSensors the entry
                    // was read with.
                    List<DataCoderSensor> sensors = item.DCSensorConfig.GetActiveDataCoderSensors(item.NetworkSensorLoggingTypes, item.LocalSensorLoggingTypes);
                    foreach (DataCoderSensor cfgSensor in sensors)
                    {
                        if (cfgSensor.SensorType == SensorTypes.DOOR)
                        {
                            DataCoderSensor sens = cfgSensor;
                            // sens is a local copy because a foreach iteration variable cannot be
                            // passed by ref. Whatever GetAlarmLogging assigns to sens itself is
                            // not written back into sensors. Only door sensors go through this
                            // step.
                            item.GetAlarmLogging(item.LocalSensorAlarmFlag, ref sens);
                        }
                    }
                    item.DCSensorConfig.ActiveSensors = sensors;
                    // Custom entries are appended after all built-ins, so a custom entry that
                    // reuses a built-in number is never returned by Find.
                    DCConfigs.Add(item);
                }
            }

            // This line is written only after the custom entries are appended. A Start line with
            // no matching End line means the read has not finished or something in the loop threw.
            MessageLogger.LogMessage("End of InitializeDataCoderConfigs..");
            // This flag is set only after the custom entries are in the list. Code that needs
            // those entries should wait for it, since DCConfigs becomes non-null well before.
            InitializeDataCoderConfigsCompleted = true;
        }

        /// <summary>
        /// Unlike ReadCustomDCConfigsFromFile, this method logs and then rethrows, so a failed read
        /// reaches the caller. Each entry is tagged Custom before it is appended. DCConfigs must
        /// already exist, because Add is called on it directly. Through the ref parameter the
        /// caller holds the read list even if the loop stops partway.
        /// </summary>
        static void GetCustomDCConfigs(ConfigSource cfgSource, ref List<DataCoderConfiguration> customCfgs)
        {
            try
            {
                CustomConfiguration custConfig = new CustomConfiguration();
                object cust = custConfig.ReadCustomConfigs("", ConfigSource.NETComm);
                customCfgs = (List<DataCoderConfiguration>)cust;
                foreach (DataCoderConfiguration item in customCfgs)
                {
                    item.ConfigType = (int)DataCoderConfigType.Custom;
                    DCConfigs.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public ControllerConfigurationModel()  // for dataContractserializer  to enable serialization and de-serialization of baseclass
        {

        }

        public ControllerConfigurationModel(int associatedDCCfg, int sysType, int modelNumber, string modelName,
                                            int word1, int word2, int word3, int word4,
                                            int word5, int word6, int word7, int cfgType, int supportedPlatform = 8)
        {
            // Constructor
            if (DCConfigs == null)
            {
                // InitializeDataCoderConfigs is async void, so this call returns at its first
                // await. By then all built-in entries are already in DCConfigs, so the Find below
                // sees them. Entries read from storage are appended later and may not be present
                // yet.
                InitializeDataCoderConfigs();
            }
            DataCoderConfiguration tempDCConf = null;
            // -1 means no linked recorder configuration. AssociatedDCCfg stays null, and such a
            // model cannot be passed to Clone.
            if (associatedDCCfg == -1)
            {
                tempDCConf = null;
            }
            else
            {
                // Find returns the first entry with this number in list order, or null when none
                // matches. Many numbers are added more than once with different final arguments,
                // so the earliest Add wins. For example, 15 resolves to the entry added with 5 and
                // never to the one added with 10. Likewise, 168 resolves to the entry added with
                // 10 rather than the later one added with 11, whose description differs.
                // Reordering the Add calls changes which object a model links to.
                tempDCConf = DCConfigs.Find(item => item.DCCfgNumbger == associatedDCCfg);
            }
            AssociatedDCCfg = tempDCConf;
            // This defaults to 8 when the caller omits it.
            SupportedPlatform = supportedPlatform;
            // Only 5, 6, 7, 10, 11, 12 and 13 are mapped. Any other value leaves SysType at the
            // default of SystemType without an error.
            switch (sysType)
            {
                case 5:
                    SysType = SystemType.MLConet;
                    break;
                case 6:
                    SysType = SystemType.GenSets;
                    break;
                case 7:
                    SysType = SystemType.MicroLink;
                    break;
                case 10:
                    SysType = SystemType.MicroLinki;
                    break;
                case 11:
                    SysType = SystemType.MicroLink2;
                    break;
                case 12:
                    SysType = SystemType.MicroLink3;
                    break;
                case 13:
                    SysType = SystemType.MicroLink3_SAI;
                    break;
            }
            ModelNumber = modelNumber;
            ModelName = modelName;
            // There are always exactly seven words, and Clone reads indexes 0 to 6, relying on
            // this length.
            Words = new ushort[7];
            // In the default unchecked context, values outside 0 to 65535 wrap instead of failing:
            // 70000 is stored as 4464 and -1 as 65535.
            Words[0] = (ushort)word1;
            Words[1] = (ushort)word2;
            Words[2] = (ushort)word3;
            Words[3] = (ushort)word4;
            Words[4] = (ushort)word5;
            Words[5] = (ushort)word6;
            Words[6] = (ushort)word7;
            // The byte cast wraps the same way: 300 becomes 44 and -1 becomes 255.
            CfgType = (byte)cfgType;
        }

        //To support cross platform DataContractserializer  to enable serialization and de-serialization of base class
        public void GetObjectData(object info, StreamingContext context)
        {
        }

        /// <summary>
        /// Every member is left at its default, so Words and AssociatedDCCfg are null on an
        /// instance built this way.
        /// </summary>
        public ControllerConfigurationModel(object info, StreamingContext ctxt)
        {
        }

        /// <summary>
        /// This method is used for making a copy of current object
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public ControllerConfigurationModel Clone(ControllerConfigurationModel source)
        {
            // The copy is built from source only; the instance Clone is called on is not read.
            // source must have a non-null AssociatedDCCfg and at least seven Words, or this
            // throws. A model built with -1, or with a number Find did not match, has a null
            // AssociatedDCCfg. The copy always gets the Custom config type, whatever
            // source.CfgType was. Its recorder configuration is looked up again by number, so it
            // links to the first catalogue entry with that number, which may not be the object
            // source held. (int)source.SysType goes back through the constructor's switch, so the
            // copy keeps the same SysType only when that number is one of the listed cases and
            // maps to the same member; otherwise SysType stays at its default.
            return new ControllerConfigurationModel((int)(source.AssociatedDCCfg.DCCfgNumbger),
                                                                             (int)source.SysType,
                                                                             source.ModelNumber,
                                                                             source.ModelName,
                                                                             source.Words[0],
                                                                             source.Words[1],
                                                                             source.Words[2],
                                                                             source.Words[3],
                                                                             source.Words[4],
                                                                             source.Words[5],
                                                                             source.Words[6],
                                                                             (int)DataCoderConfigType.Custom,
                                                                             source.SupportedPlatform);
        }

        /// <summary>
        /// Gets the Alarm value computed for Configurations requiring alarm flag to be set.   
        /// </summary>  
        public void GetAlarmFlags()
        {
            // 16 is the first entry added with 5 ("ML2i Option 2"). Because Find takes the first
            // match, the later entry with the same number added with 10 is never used here.
            int cfgNum = 16;
            if (DCConfigs == null)
            {
                InitializeDataCoderConfigs();
            }
            DataCoderConfiguration matchdc = DCConfigs.Find(item => item.DCCfgNumbger == cfgNum);
            // If no entry numbered 16 exists, Find returns null and this line throws
            // NullReferenceException.
            matchdc.GetLocalSensorAlarmFlagValue(matchdc.DCSensorConfig.GetActiveDataCoderSensors(matchdc.NetworkSensorLoggingTypes, matchdc.LocalSensorLoggingTypes));
        }


        /// <summary>
        /// Nothing from the read or the cast escapes this method. Any exception is logged and null
        /// is returned, which the caller treats as having no custom entries. A read that yields
        /// null also returns null.
        /// </summary>
        private async Task<List<DataCoderConfiguration>> ReadCustomDCConfigsFromFile(ConfigSource cfgSource)
        {
            List<DataCoderConfiguration> dcConfigs = null;
            try
            {
                CustomConfiguration custConfig = new CustomConfiguration();
                object cust = await custConfig.ReadCustomConfigs("", ConfigSource.NETComm);
                // A result of any type other than List<DataCoderConfiguration> makes this cast
                // throw InvalidCastException, which the catch below turns into a null return.
                dcConfigs = (List<DataCoderConfiguration>)cust;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
            }
            return dcConfigs;
        }
    }
}
