/*
 * Builds and refreshes the sensor table behind a monitor view: four public lists of analog inputs,
 * analog outputs, discrete inputs and discrete outputs. InitializeMonitorSensorList picks a
 * hard-coded catalogue by system type and passes each entry to AddSensor. AddSensor keeps an entry
 * only if the active strategy has a matching monitorable attribute for the current Datacorder or
 * CA controller software revision. ReadMonitorInfo is then called once per sensor type. It checks
 * the connection, blanks the chosen list when offline, and otherwise awaits each stored sensor's
 * own Read in list order, so the lists must be filled first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.Utilities;
using DravoVio.DomainObjects;
using DravoVio.Common.Resources;
using DravoVio.Common;
using Xamarin.Forms;


namespace DravoVio.OnlineServices
{

    /// <summary>
    /// Keeps no connection or option state of its own. Connection states and software revisions
    /// come from CommonData, unit choices from ApplicationOptions and attribute definitions from
    /// ServiceFactory.ActiveStrategy, so all of these must be set before either public method runs.
    /// </summary>
    public class MonitorSensorInfo
    {
        /// <summary>
        /// Working slot for the sensor AddSensor is building. Each call replaces it with a new
        /// instance, and between calls it still points at the last one built, whether or not that
        /// one was stored in a list.
        /// </summary>
        MonitorSensor monSensor;
        /// <summary>
        /// Each list holds only sensors whose attribute resolved, grouped by SensorType, in the
        /// order of the AddSensor calls. ReadMonitorInfo walks them in that same order.
        /// </summary>
        public List<MonitorSensor> AnalogInputs;
        public List<MonitorSensor> AnalogOutputs;
        /// <summary>
        /// The two discrete lists hold sensors whose Text_0 and Text_1 carry the two state labels
        /// and whose Units is always the empty string.
        /// </summary>
        public List<MonitorSensor> DescreteInputs;
        public List<MonitorSensor> DescreteOutputs;
        /// <summary>
        /// Creates all four lists empty so AddSensor can add to them and ReadMonitorInfo can loop
        /// over them without null checks. No sensors exist until InitializeMonitorSensorList runs.
        /// </summary>
        public MonitorSensorInfo()
        {
            AnalogInputs = new List<MonitorSensor>();
            AnalogOutputs = new List<MonitorSensor>();
            DescreteInputs = new List<MonitorSensor>();
            DescreteOutputs = new List<MonitorSensor>();
        }
        /// <summary>
        /// InitializeMonitorSensorList
        /// </summary>
        public void InitializeMonitorSensorList(SystemType sysType)
        {
            // The lists are not cleared first, so a second call appends another copy of every
            // sensor that resolves. A sysType that matches none of the three branches below adds
            // nothing, and the method only logs its start and end.
            MessageLogger.LogMessage("Start of InitializeMonitorSensorList..");


            // Supply and Marine share one catalogue. Each AddSensor call passes, in order: the
            // SysType value, the attribute ID that is looked up, attrAutoNo, the sensor type,
            // paramType (0 any, 1 temperature, 2 pressure, 3 percent, 4 flow), the off and on
            // labels, overrideAttr, the acronym shown, decimal places, a units string and
            // attrSource, then optional min, max and value list.
            if (sysType == SystemType.Supply || sysType == SystemType.Marine)
            {
              //Sensor reading from the Supply attributes
                AddSensor(5,200, 703, SensorType.AI, 0, string.Empty, string.Empty, 759, "Sup Line Freq", 0, "HZ", 1, 40, 70, null);
                // Humidity uses paramType 3, which maps to Percent, so the "%" passed here becomes
                // Units unchanged. Its limits 2 and 100 differ from the -9999 and 9999 defaults,
                // so both are stored.
                AddSensor(5,201, 704, SensorType.AI, 3, string.Empty, string.Empty, 760, "Humidity", 2, "%", 1, 2, 100, null);
                // Ambient Temp passes an empty units string because paramType 1 makes AddSensor
                // replace it with °C or °F. The choice follows ApplicationOptions.TemperatureUnit
                // at the moment of the call.
                AddSensor(5,202, 705, SensorType.AI, 1, string.Empty, string.Empty, 761, "Ambient Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,203, 706, SensorType.AI, 1, string.Empty, string.Empty, 762, "Comp Suct Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(5,204, 707, SensorType.AI, 1, string.Empty, string.Empty, 763, "Comp Dsch Temp", 2, string.Empty, 1, 0, 200, null);
                AddSensor(5,206, 708, SensorType.AI, 1, string.Empty, string.Empty, 764, "RTS", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,207, 709, SensorType.AI, 1, string.Empty, string.Empty, 765, "STS", 2, string.Empty, 1, -50, 70, null);
                // Phase currents use paramType 0 (Any), so the "A" given is kept as Units, with 2
                // decimal places and limits 0 to 60.
                AddSensor(5,209, 710, SensorType.AI, 0, string.Empty, string.Empty, 766, "Phase A", 2, "A", 1, 0, 60, null);
                AddSensor(5,210, 711, SensorType.AI, 0, string.Empty, string.Empty, 767, "Phase B", 2, "A", 1, 0, 60, null);
                AddSensor(5,211, 712, SensorType.AI, 0, string.Empty, string.Empty, 768, "Phase C", 2, "A", 1, 0, 60, null);
                AddSensor(5,212, 713, SensorType.AI, 0, string.Empty, string.Empty, 769, "Sup Line Volts", 2, "V", 1, 0, 600, null);
                AddSensor(5,213, 714, SensorType.AI, 1, string.Empty, string.Empty, 770, "DTS Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(5,214, 715, SensorType.AI, 0, string.Empty, string.Empty, 771, "Battery Volt", 2, "V", 1, 0, 10, null);
                AddSensor(5,215, 716, SensorType.AI, 0, string.Empty, string.Empty, 772, "Power Sup DC", 2, "V", 1, 0, 38, null);
                // With paramType 2 the "PSI" given here is ignored, and Units becomes "PSI" or
                // "Bar" from ApplicationOptions.PressureUnit. The 0.1 and 470.26 limits are stored
                // exactly as given; AddSensor does not convert them when Bar is chosen.
                AddSensor(5,218, 717, SensorType.AI, 2, string.Empty, string.Empty, 773, "Disch Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                AddSensor(5,219, 718, SensorType.AI, 2, string.Empty, string.Empty, 774, "Suct Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                AddSensor(5,223, 719, SensorType.AI, 2, string.Empty, string.Empty, 775, "CPC Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                // SRS and RRS are temperature sensors with a narrower -30 to 30 window than the
                // -50 to 70 used for RTS and STS above.
                AddSensor(5,224, 720, SensorType.AI, 1, string.Empty, string.Empty, 776, "SRS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5,225, 721, SensorType.AI, 1, string.Empty, string.Empty, 777, "RRS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5,226, 722, SensorType.AI, 1, string.Empty, string.Empty, 778, "USDA1 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,227, 723, SensorType.AI, 1, string.Empty, string.Empty, 779, "USDA2 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,228, 724, SensorType.AI, 1, string.Empty, string.Empty, 780, "USDA3 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,229, 725, SensorType.AI, 1, string.Empty, string.Empty, 781, "Cargo Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,230, 726, SensorType.AI, 1, string.Empty, string.Empty, 782, "Int Therm Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,231, 727, SensorType.AI, 0, string.Empty, string.Empty, 783, "RTC Battery", 2, "V", 1, 0, 5, null);
                AddSensor(5,232, 728, SensorType.AI, 1, string.Empty, string.Empty, 784, "Humid H2O/Sec Evap Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(5,233, 729, SensorType.AI, 1, string.Empty, string.Empty, 785, "Composite Sup", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5,234, 730, SensorType.AI, 1, string.Empty, string.Empty, 786, "Composite Ret", 2, string.Empty, 1, -30, 30, null);

                //Sensor readings from the CA attributes
                AddSensor(5,241, 1008, SensorType.AI, 0, string.Empty, string.Empty, 1036, "CA Sup Ln Freq", 2, "HZ", 2, 40, 70, null);
                // The CA readings are resolved like the rest. The lookup first tries the
                // Datacorder revision and falls back to the CA controller revision only when no
                // attribute matches.
                AddSensor(5,242, 1009, SensorType.AI, 1, string.Empty, string.Empty, 1037, "CA Memb Temp", 2, string.Empty, 2, -40, 40, null);
                AddSensor(5,244, 1011, SensorType.AI, 0, string.Empty, string.Empty, 1039, "O2 Sensor", 2, "V", 2, 0, 25, null);
                AddSensor(5,245, 1012, SensorType.AI, 0, string.Empty, string.Empty, 1040, "CO2 Sensor", 2, "V", 2, 0, 25, null);
                AddSensor(5,246, 1013, SensorType.AI, 0, string.Empty, string.Empty, 1041, "CA Batt Volt", 2, "V", 2, 0, 10, null);
                AddSensor(5,247, 1014, SensorType.AI, 0, string.Empty, string.Empty, 1042, "CA Bus Volt", 2, "V", 2, 0, 38, null);
                AddSensor(5,248, 1015, SensorType.AI, 2, string.Empty, string.Empty, 1043, "CA Memb Press", 2, "PSI", 2, 0.1f, 470.26f, null);
                AddSensor(5,251, 1018, SensorType.AI, 1, string.Empty, string.Empty, 1046, "CA RTS", 2, string.Empty, 2, -3, 30, null);
                AddSensor(5,252, 1019, SensorType.AI, 3, string.Empty, string.Empty, 1047, "O2 Conc", 2, "%", 2, 0, 100, null);
                AddSensor(5,253, 1020, SensorType.AI, 3, string.Empty, string.Empty, 1048, "CO2 Conc", 2, "%", 2, 0, 30, null);
                AddSensor(5,254, 1021, SensorType.AI, 3, string.Empty, string.Empty, 1049, "N2 Conc", 2, "%", 2, 0, 30, null);
                AddSensor(5, 255, 1243, SensorType.AI, 0, string.Empty, string.Empty, 1245, "AF CO2 Sensor", 2, "V", 1, 0, 25, null);
                AddSensor(5, 256, 1246, SensorType.AI, 0, string.Empty, string.Empty, 1248, "AF O2 Calc", 2, "V", 1, 0, 25, null);                
                // VPS uses paramType 4, which maps to Flow. Flow is neither temperature nor
                // pressure, so the "CMH" string is stored as Units as given.
                AddSensor(5, 257, 1273, SensorType.AI, 4, string.Empty, string.Empty, 1275, "VPS", 2, "CMH", 1, 0, 5, null);

                //Discrete Inputs
                AddSensor(5,320, 328, SensorType.DI, 0, "OFF", "ON", 350, "Trans/Evap2 IP", 0, string.Empty, 1);
                // Discrete inputs pass "OFF" and "ON" as Text_0 and Text_1 and leave min, max and
                // the value list at their defaults. MinValue and MaxValue are therefore not set,
                // and Values is set to null.
                AddSensor(5,321, 329, SensorType.DI, 0, "OFF", "ON", 351, "Comp IP", 0, string.Empty, 1);
                AddSensor(5,322, 330, SensorType.DI, 0, "OFF", "ON", 352, "Comp HPS", 0, string.Empty, 1);
                AddSensor(5,323, 331, SensorType.DI, 0, "OFF", "ON", 353, "Cond IP", 0, string.Empty, 1);
                AddSensor(5,324, 332, SensorType.DI, 0, "OFF", "ON", 354, "Evap IP", 0, string.Empty, 1);
                AddSensor(5,325, 333, SensorType.DI, 0, "OFF", "ON", 355, "MDS", 0, string.Empty, 1);
                AddSensor(5,326, 334, SensorType.DI, 0, "OFF", "ON", 356, "WPS", 0, string.Empty, 1);
                AddSensor(5,327, 335, SensorType.DI, 0, "OFF", "ON", 357, "Contact Fuse", 0, string.Empty, 1);
                AddSensor(5,328, 336, SensorType.DI, 0, "OFF", "ON", 358, "HTT", 0, string.Empty, 1);
                AddSensor(5,329, 337, SensorType.DI, 0, "OFF", "ON", 359, "24VAC/Evap1 IP", 0, string.Empty, 1);
                AddSensor(5,330, 338, SensorType.DI, 0, "OFF", "ON", 360, "Config Jumper", 0, string.Empty, 1);

                //CA
                AddSensor(5,341, 945, SensorType.DI, 0, "OFF", "ON", 957, "CA Comp IP", 0, string.Empty, 2);
                // CA discrete inputs follow the same pattern. They appear in DescreteInputs only
                // if their attribute ID resolves for one of the two software revisions.
                AddSensor(5,342, 946, SensorType.DI, 0, "OFF", "ON", 958, "CA Heater IP", 0, string.Empty, 2);
                AddSensor(5,343, 947, SensorType.DI, 0, "OFF", "ON", 959, "CA Ctrl InRng", 0, string.Empty, 2);
                AddSensor(5,344, 948, SensorType.DI, 0, "OFF", "ON", 960, "CA Cntct Fuse", 0, string.Empty, 2);
                AddSensor(5,345, 949, SensorType.DI, 0, "OFF", "ON", 961, "24 VAC", 0, string.Empty, 2);
                AddSensor(5,346, 950, SensorType.DI, 0, "OFF", "ON", 962, "CA Config Jump", 0, string.Empty, 2);

                //Sensor readings from the Supply attributes
                AddSensor(5,400, 913, SensorType.AO, 3, string.Empty, string.Empty, 921, "Humid Pump Spd", 0, "%", 1, 3, 100, null);
                // Battery Chrgr uses 0 decimal places while SMV/DUV Percent uses 2. The decimals
                // argument is stored on the sensor as NoOfDecPlaces.
                AddSensor(5,402, 915, SensorType.AO, 3, string.Empty, string.Empty, 923, "Battery Chrgr", 0, "%", 1, 3, 100, null);
                AddSensor(5,406, 916, SensorType.AO, 3, string.Empty, string.Empty, 924, "SMV/DUV Percent", 2, "%", 1, 3, 100, null);
                // Setpoint is an analog output of paramType 1, so its units follow the temperature
                // option. Its override attribute is -1, which AddSensor stores without checking.
                AddSensor(5,410, 1204, SensorType.AO, 1, string.Empty, string.Empty, -1, "Setpoint", 2, string.Empty, 1, -30, 30, null);
                
                //Sensor readings from the CA attributes
                AddSensor(5,411, 1050, SensorType.AO, 3, string.Empty, string.Empty, 1052, "CA HW Heater", 0, "%", 2, 0, 100, null);
                // AF Vent uses paramType 4 (Flow), so "CMH" is kept, and it is stored in
                // AnalogOutputs with limits 0 to 100.
                AddSensor(5,412, 1240, SensorType.AO, 4, string.Empty, string.Empty, 1242, "AF Vent", 2, "CMH", 1, 0, 100, null);


                //Digital Outputs
                AddSensor(5,500, 490, SensorType.DO, 0, "OFF", "ON", 536, "Evap Fan Low", 0, string.Empty, 1);
                // Discrete outputs are added in call order. That order becomes the order of
                // DescreteOutputs and of the reads in ReadMonitorInfo.
                AddSensor(5,501, 491, SensorType.DO, 0, "OFF", "ON", 537, "Evap Fan Hi", 0, string.Empty, 1);
                AddSensor(5,502, 492, SensorType.DO, 0, "OFF", "ON", 538, "Cond Fan", 0, string.Empty, 1);
                AddSensor(5,503, 493, SensorType.DO, 0, "OFF", "ON", 539, "Comp Hi/1 Spd", 0, string.Empty, 1);
                AddSensor(5,504, 494, SensorType.DO, 0, "OFF", "ON", 540, "Electric Heat", 0, string.Empty, 1);
                AddSensor(5,505, 495, SensorType.DO, 0, "OFF", "ON", 541, "Unloader", 0, string.Empty, 1);
                AddSensor(5,506, 496, SensorType.DO, 0, "OFF", "ON", 542, "Comp Low", 0, string.Empty, 1);
                AddSensor(5,507, 497, SensorType.DO, 0, "OFF", "ON", 543, "Comp Shorting", 0, string.Empty, 1);
                AddSensor(5,508, 498, SensorType.DO, 0, "OFF", "ON", 544, "Defrost Relay", 0, string.Empty, 1);
                AddSensor(5,509, 499, SensorType.DO, 0, "OFF", "ON", 545, "In-Rng Relay", 0, string.Empty, 1);
                AddSensor(5,510, 500, SensorType.DO, 0, "OFF", "ON", 546, "SSV", 0, string.Empty, 1);
                AddSensor(5,511, 501, SensorType.DO, 0, "OFF", "ON", 547, "Quench Valve/LIV", 0, string.Empty, 1);
                AddSensor(5,513, 502, SensorType.DO, 0, "OFF", "ON", 548, "Evap Hi Effic", 0, string.Empty, 1);
                AddSensor(5,514, 503, SensorType.DO, 0, "OFF", "ON", 549, "Alarm Relay", 0, string.Empty, 1);
                AddSensor(5,515, 504, SensorType.DO, 0, "OFF", "ON", 550, "Status LED", 0, string.Empty, 1);
                AddSensor(5,516, 505, SensorType.DO, 0, "OFF", "ON", 551, "Battery Sw", 0, string.Empty, 1);
                AddSensor(5,517, 506, SensorType.DO, 0, "OFF", "ON", 552, "Battery Dsch", 0, string.Empty, 1);
                AddSensor(5,518, 507, SensorType.DO, 0, "OFF", "ON", 553, "RTC Battery Sw", 0, string.Empty, 1);
                AddSensor(5,519, 508, SensorType.DO, 0, "OFF", "ON", 554, "Sup Tank Htr", 0, string.Empty, 1);
                AddSensor(5,520, 509, SensorType.DO, 0, "OFF", "ON", 555, "Pump Direction", 0, string.Empty, 1);
                AddSensor(5,521, 510, SensorType.DO, 0, "OFF", "ON", 556, "Pump/Atomizer", 0, string.Empty, 1);
                AddSensor(5,522, 511, SensorType.DO, 0, "OFF", "ON", 557, "QBPV", 0, string.Empty, 1);
                AddSensor(5,523, 512, SensorType.DO, 0, "OFF", "ON", 558, "Display Blank", 0, string.Empty, 1);
                AddSensor(5,533, 1164, SensorType.DO, 0, "OFF", "ON", 1166, "Stepper1", 0, string.Empty, 1);
                AddSensor(5,534, 1167, SensorType.DO, 0, "OFF", "ON", 1169, "Stepper2", 0, string.Empty, 1);
                AddSensor(5,535, 1170, SensorType.DO, 0, "OFF", "ON", 1172, "Stepper3", 0, string.Empty, 1);
                AddSensor(5,536, 1173, SensorType.DO, 0, "OFF", "ON", 1175, "Stepper4", 0, string.Empty, 1);
                // Cool Relay passes spaced arguments but is handled identically to the outputs
                // above.
                AddSensor(5, 537, 1270, SensorType.DO, 0, "OFF", "ON", 1272, "Cool Relay", 0, string.Empty, 1);
                

                //CA
                AddSensor(5,540, 963, SensorType.DO, 0, "OFF", "ON", 993, "CA Comp", 0, string.Empty, 2);
                // The CA discrete outputs go into the same DescreteOutputs list as the unit
                // outputs. Nothing in the list separates them except the attribute each one
                // resolves to.
                AddSensor(5,541, 964, SensorType.DO, 0, "OFF", "ON", 994, "CA N2 Pure Sol", 0, string.Empty, 2);
                AddSensor(5,542, 965, SensorType.DO, 0, "OFF", "ON", 995, "CA Drain Sol", 0, string.Empty, 2);
                AddSensor(5,543, 966, SensorType.DO, 0, "OFF", "ON", 996, "CA Gas Cal Sol", 0, string.Empty, 2);
                AddSensor(5,544, 967, SensorType.DO, 0, "OFF", "ON", 997, "CA Air Cal Sol", 0, string.Empty, 2);
                AddSensor(5,545, 968, SensorType.DO, 0, "OFF", "ON", 998, "Nitrogen Sol", 0, string.Empty, 2);
                AddSensor(5,546, 969, SensorType.DO, 0, "OFF", "ON", 999, "CA Sample Sol", 0, string.Empty, 2);
                AddSensor(5,547, 970, SensorType.DO, 0, "OFF", "ON", 1000, "CA Status LED", 0, string.Empty, 2);
                AddSensor(5,548, 971, SensorType.DO, 0, "OFF", "ON", 1001, "Oxygen Sol", 0, string.Empty, 2);
                // CO2 Cntrl Sol is a discrete output yet passes limits 0 and 25. Both differ from
                // the sentinels, so AddSensor stores MinValue 0 and MaxValue 25 on it, while other
                // discrete outputs leave those values untouched.
                AddSensor(5,549, 972, SensorType.DO, 0, "OFF", "ON", 1002, "CO2 Cntrl Sol", 0, string.Empty, 2, 0, 25);
                AddSensor(5,550, 973, SensorType.DO, 0, "OFF", "ON", 1003, "CO2 Z Cal Pls", 0, string.Empty, 2, 0, 25);
                AddSensor(5,551, 974, SensorType.DO, 0, "OFF", "ON", 1004, "CA Battery Sw", 0, string.Empty, 2);
                AddSensor(5,552, 975, SensorType.DO, 0, "OFF", "ON", 1005, "Dr Lk/Unlk Ctl", 0, string.Empty, 2);
                AddSensor(5,553, 976, SensorType.DO, 0, "OFF", "ON", 1006, "Dr Lk/Unlk Pls", 0, string.Empty, 2);
                AddSensor(5,554, 977, SensorType.DO, 0, "OFF", "ON", 1007, "CA Disp Blank", 0, string.Empty, 2);
                // AF CO2 Cal also passes 0 and 25, so it receives stored limits like the CO2
                // outputs above.
                AddSensor(5, 556, 1237, SensorType.DO, 0, "OFF", "ON", 1239, "AF CO2 Cal", 0, string.Empty, 1, 0, 25);

                // Passing -9999 and 9999 explicitly is the same as omitting them. AddSensor treats
                // those exact values as "not given" and skips setting MinValue and MaxValue.
                AddSensor(5, 750,1298, SensorType.DI, 0, "OFF", "ON", 1300, "RM Evap Fan Mt", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(5, 751,1301, SensorType.DI, 0, "OFF", "ON", 1303, "RM Heat Term", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(5, 754,1304, SensorType.DO, 0, "OFF", "ON", 1306, "Host Evap Liq", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(5, 755,1307, SensorType.DO, 0, "OFF", "ON", 1309, "RM Evap Liq", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(5, 756,1311, SensorType.DO, 0, "OFF", "ON", 1313, "RM Evap Fan", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(5, 757,1314, SensorType.DO, 0, "OFF", "ON", 1316, "RM Evap Heater", 0, string.Empty, 1, -9999, 9999, null);
                // These RM temperatures use paramType 1. Their units follow the temperature
                // option, and their limits are -30 to 30.
                AddSensor(5, 762,1279, SensorType.AI, 1, string.Empty, string.Empty, 1281, "RM Rt Temp", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5, 763,1283, SensorType.AI, 1, string.Empty, string.Empty, 1285, "RM Def Ther Tm", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5, 764,1286, SensorType.AI, 1, string.Empty, string.Empty, 1288, "RM Supp Tm 1", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5, 765,1289, SensorType.AI, 1, string.Empty, string.Empty, 1291, "RM Supp Tm 2", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5, 766,1292, SensorType.AI, 1, string.Empty, string.Empty, 1294, "RM Comp Ret", 2, string.Empty, 1, -30, 30, null);
                AddSensor(5, 767,1295, SensorType.AI, 1, string.Empty, string.Empty, 1297, "RM Comp Sup", 2, string.Empty, 1, -30, 30, null);
                // RM SMV Percent is stored with override attribute -1, Units "%" and limits 0 to
                // 100.
                AddSensor(5, 774,1317, SensorType.AO, 3, string.Empty, string.Empty, -1, "RM SMV Percent", 2, "%", 1, 0, 100, null);

                //Server USDA
                AddSensor(5, 872, 5299, SensorType.AO, 3, string.Empty, string.Empty, -1, "XF Scrubber", 0, "RPS", 1, 3, 100, null);
            }

            //3000 Units - Discrete Outputs
            if (sysType == SystemType.T_800 || sysType == SystemType.T_1200 || sysType == SystemType.T_1800 || sysType == SystemType.T_3000)
            {
                // The four T-series system types share this catalogue. Two nested checks further
                // down drop a few entries for T_1800 and for T_3000 only.
                AddSensor(6,200, 601, SensorType.AI, 0, string.Empty, string.Empty, 669, "Sup Line Freq", 0, "HZ", 1, 40, 70, null);
                AddSensor(6,201, 602, SensorType.AI, 3, string.Empty, string.Empty, 670, "Humidity", 2, "%", 1, 2f, 100f, null);
                AddSensor(6,202, 603, SensorType.AI, 1, string.Empty, string.Empty, 671, "Ambient Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,203, 604, SensorType.AI, 1, string.Empty, string.Empty, 672, "Comp Suct Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(6,204, 605, SensorType.AI, 1, string.Empty, string.Empty, 673, "Comp Dsch Temp", 2, string.Empty, 1, 0, 200, null);
                AddSensor(6,206, 606, SensorType.AI, 1, string.Empty, string.Empty, 674, "RTS", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,207, 607, SensorType.AI, 1, string.Empty, string.Empty, 675, "STS", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,209, 608, SensorType.AI, 0, string.Empty, string.Empty, 676, "Phase A", 2, "A", 1, 0, 60, null);
                AddSensor(6,210, 609, SensorType.AI, 0, string.Empty, string.Empty, 677, "Phase B", 2, "A", 1, 0, 60, null);
                AddSensor(6,211, 610, SensorType.AI, 0, string.Empty, string.Empty, 678, "Phase C", 2, "A", 1, 0, 60, null);
                AddSensor(6,212, 611, SensorType.AI, 0, string.Empty, string.Empty, 679, "Sup Line Volts", 2, "V", 1, 0, 600, null);
                AddSensor(6,213, 612, SensorType.AI, 1, string.Empty, string.Empty, 680, "DTS Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(6,214, 613, SensorType.AI, 0, string.Empty, string.Empty, 681, "Battery Volt", 2, "V", 1, 0, 10, null);
                AddSensor(6,215, 614, SensorType.AI, 0, string.Empty, string.Empty, 682, "Power Sup DC", 2, "V", 1, 0, 38, null);
                AddSensor(6,218, 615, SensorType.AI, 2, string.Empty, string.Empty, 683, "Disch Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                AddSensor(6,219, 616, SensorType.AI, 2, string.Empty, string.Empty, 684, "Suct Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                // No Func (CPC) is a pressure sensor, so its Units follow the pressure option. Its
                // limits 0 and 38 are stored as given.
                AddSensor(6,222, 617, SensorType.AI, 2, string.Empty, string.Empty, 685, "No Func (CPC)", 2, "PSI", 1, 0, 38, null);
                AddSensor(6,224, 618, SensorType.AI, 1, string.Empty, string.Empty, 686, "SRS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,225, 619, SensorType.AI, 1, string.Empty, string.Empty, 687, "RRS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,226, 620, SensorType.AI, 1, string.Empty, string.Empty, 688, "USDA1 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,227, 621, SensorType.AI, 1, string.Empty, string.Empty, 689, "USDA2 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,228, 622, SensorType.AI, 1, string.Empty, string.Empty, 690, "USDA3 Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,229, 623, SensorType.AI, 1, string.Empty, string.Empty, 691, "Cargo Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,230, 624, SensorType.AI, 1, string.Empty, string.Empty, 692, "Int Therm Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,231, 625, SensorType.AI, 0, string.Empty, string.Empty, 693, "RTC Battery", 2, "V", 1, 0, 5, null);
                AddSensor(6,232, 626, SensorType.AI, 1, string.Empty, string.Empty, 694, "Humid H2O/Sec Evap Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(6,233, 627, SensorType.AI, 1, string.Empty, string.Empty, 695, "Composite Sup", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,234, 628, SensorType.AI, 1, string.Empty, string.Empty, 696, "Composite Ret", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,235, 629, SensorType.AI, 0, string.Empty, string.Empty, 697, "Comp Current", 2, "A", 1, 0, 60, null);
                AddSensor(6,236, 630, SensorType.AI, 1, string.Empty, string.Empty, 698, "Sat Suct Temp", 2, string.Empty, 1, -40, 40, null);
                // Sys Curr Lim and Comp Curr Lim use paramType 0, so "A" is kept as given, and
                // their -40 and 40 limits are stored.
                AddSensor(6,237, 631, SensorType.AI, 0, string.Empty, string.Empty, 699, "Sys Curr Lim", 2, "A", 1, -40, 40, null);
                AddSensor(6,238, 632, SensorType.AI, 0, string.Empty, string.Empty, 700, "Comp Curr Lim", 2, "A", 1, -40, 40, null);
                AddSensor(6,239, 633, SensorType.AI, 2, string.Empty, string.Empty, 701, "Press Lim", 2, "PSI", 1, 0.1f, 470.26f, null);
                AddSensor(6,240, 634, SensorType.AI, 1, string.Empty, string.Empty, 702, "Dome Temp", 2, string.Empty, 1, -40, 40, null);

                //Sensor readings from the CA attributes
                AddSensor(6, 255, 1258, SensorType.AI, 0, string.Empty, string.Empty, 1257, "AF CO2 Sensor", 2, "V", 1, 0, 25, null);
                // AF O2 Calc in this catalogue uses different attribute numbers from the Supply
                // entry of the same name; only attrID is used for the lookup.
                AddSensor(6, 256, 1260, SensorType.AI, 0, string.Empty, string.Empty, 1262, "AF O2 Calc", 2, "V", 1, 0, 25, null);
                // VPS here is again paramType 4 (Flow), with "CMH" kept and limits 0 to 5.
                AddSensor(6, 257, 1251, SensorType.AI, 4, string.Empty, string.Empty, 1253, "VPS", 2, "CMH", 1, 0, 5, null);

                //Sensor readings from the Supply attributes
                //Discrete Inputs               
                AddSensor(6,320, 267, SensorType.DI, 0, "OFF", "ON", 308, "Trans/Evap2 IP", 0, string.Empty, 1);
                // Discrete inputs shared by all four T-series types; each is stored only if its
                // attribute resolves.
                AddSensor(6,321, 268, SensorType.DI, 0, "OFF", "ON", 309, "Comp IP", 0, string.Empty, 1);
                AddSensor(6,322, 269, SensorType.DI, 0, "OFF", "ON", 310, "Comp HPS", 0, string.Empty, 1);
                AddSensor(6,323, 270, SensorType.DI, 0, "OFF", "ON", 311, "Cond IP", 0, string.Empty, 1);
                AddSensor(6,324, 271, SensorType.DI, 0, "OFF", "ON", 312, "Evap IP", 0, string.Empty, 1);
                AddSensor(6,325, 272, SensorType.DI, 0, "OFF", "ON", 313, "MDS", 0, string.Empty, 1);
                AddSensor(6,326, 273, SensorType.DI, 0, "OFF", "ON", 314, "WPS", 0, string.Empty, 1);
                AddSensor(6,327, 274, SensorType.DI, 0, "OFF", "ON", 315, "Contact Fuse", 0, string.Empty, 1);
                AddSensor(6,328, 275, SensorType.DI, 0, "OFF", "ON", 316, "HTT", 0, string.Empty, 1);
                AddSensor(6,329, 276, SensorType.DI, 0, "OFF", "ON", 317, "24VAC/Evap1 IP", 0, string.Empty, 1);
                AddSensor(6,330, 277, SensorType.DI, 0, "OFF", "ON", 318, "Config Jumper", 0, string.Empty, 1);
                AddSensor(6,332, 279, SensorType.DI, 0, "OFF", "ON", 319, "Evap1 IP", 0, string.Empty, 1);
                AddSensor(6,333, 280, SensorType.DI, 0, "OFF", "ON", 320, "Evap2 IP", 0, string.Empty, 1);
                // T_1800 skips these four inputs. T_800, T_1200 and T_3000 get them, placed
                // between Evap2 IP and Oil Sep Low Sw in DescreteInputs.
                if (sysType != SystemType.T_1800)
                {
                    AddSensor(6,334, 281, SensorType.DI, 0, "OFF", "ON", 321, "IOE Ph B Pres", 0, string.Empty, 1);
                    AddSensor(6,335, 282, SensorType.DI, 0, "OFF", "ON", 322, "IOE Ph C Pres", 0, string.Empty, 1);
                    AddSensor(6,336, 283, SensorType.DI, 0, "OFF", "ON", 323, "IOE Freq InRng", 0, string.Empty, 1);
                    AddSensor(6,337, 284, SensorType.DI, 0, "OFF", "ON", 324, "IOE Ph A Lds B", 0, string.Empty, 1);
                }
                AddSensor(6,338, 285, SensorType.DI, 0, "OFF", "ON", 325, "Oil Sep Low Sw", 0, string.Empty, 1);
                AddSensor(6,339, 286, SensorType.DI, 0, "OFF", "ON", 326, "Oil Sep Hi Sw", 0, string.Empty, 1);
                // Comp Running is added for every T-series type after the conditional block.
                AddSensor(6,340, 1192, SensorType.DI, 0, "OFF", "ON", 327, "Comp Running", 0, string.Empty, 1);

                //Sensor readings from the Supply attributes
                AddSensor(6,400, 892, SensorType.AO, 3, string.Empty, string.Empty, 906, "Humid Pump Spd", 0, "%", 1, 3, 100, null);
                AddSensor(6,402, 894, SensorType.AO, 3, string.Empty, string.Empty, 908, "Battery Chrgr", 0, "%", 1, 3, 100, null);
                AddSensor(6,406, 895, SensorType.AO, 3, string.Empty, string.Empty, 909, "SMV/DUV Percent", 2, "%", 1, 3, 100, null);
                // The stepper-driven outputs use paramType 3, so "%" is kept, with limits 3 to
                // 100.
                AddSensor(6,407, 896, SensorType.AO, 3, string.Empty, string.Empty, 910, "EEV", 2, "%", 1, 3, 100, null);
                AddSensor(6,408, 897, SensorType.AO, 3, string.Empty, string.Empty, 911, "Stepper2 Spare", 2, "%", 1, 3, 100, null);
                AddSensor(6,409, 898, SensorType.AO, 3, string.Empty, string.Empty, 912, "Stepper3 Spare", 2, "%", 1, 3, 100, null);
                // Setpoint for T-series units follows the temperature option, and its override
                // attribute is -1.
                AddSensor(6,410, 1206, SensorType.AO, 1, string.Empty, string.Empty, -1, "Setpoint", 2, string.Empty, 1, -30, 30, null);

                //Sensor readings from the CA attributes
                AddSensor(6,412, 1264, SensorType.AO, 4, string.Empty, string.Empty, 1263, "AF Vent", 2, "CMH", 1, 3, 100, null);

                //Digital Outputs
                AddSensor(6,500, 397, SensorType.DO, 0, "OFF", "ON", 459, "Evap Fan Low", 0, string.Empty, 1);
                // T-series discrete outputs, added in this order to DescreteOutputs.
                AddSensor(6,501, 398, SensorType.DO, 0, "OFF", "ON", 460, "Evap Fan Hi", 0, string.Empty, 1);
                AddSensor(6,502, 399, SensorType.DO, 0, "OFF", "ON", 461, "Cond Fan", 0, string.Empty, 1);
                AddSensor(6,503, 400, SensorType.DO, 0, "OFF", "ON", 462, "Comp Hi/1 Spd", 0, string.Empty, 1);
                AddSensor(6,504, 401, SensorType.DO, 0, "OFF", "ON", 463, "Electric Heat", 0, string.Empty, 1);
                AddSensor(6,505, 402, SensorType.DO, 0, "OFF", "ON", 464, "Unloader", 0, string.Empty, 1);
                AddSensor(6,506, 403, SensorType.DO, 0, "OFF", "ON", 465, "Comp Low", 0, string.Empty, 1);
                AddSensor(6,507, 404, SensorType.DO, 0, "OFF", "ON", 466, "Comp Shorting", 0, string.Empty, 1);
                AddSensor(6,508, 405, SensorType.DO, 0, "OFF", "ON", 467, "Defrost Relay", 0, string.Empty, 1);
                AddSensor(6,509, 406, SensorType.DO, 0, "OFF", "ON", 468, "In-Rng Relay", 0, string.Empty, 1);
                AddSensor(6,510, 407, SensorType.DO, 0, "OFF", "ON", 469, "SSV", 0, string.Empty, 1);
                AddSensor(6,511, 408, SensorType.DO, 0, "OFF", "ON", 470, "Quench Valve/LIV", 0, string.Empty, 1);
                AddSensor(6,513, 409, SensorType.DO, 0, "OFF", "ON", 471, "Evap Hi Effic", 0, string.Empty, 1);
                AddSensor(6,514, 410, SensorType.DO, 0, "OFF", "ON", 472, "Alarm Relay", 0, string.Empty, 1);
                AddSensor(6,515, 411, SensorType.DO, 0, "OFF", "ON", 473, "Status LED", 0, string.Empty, 1);
                AddSensor(6,516, 412, SensorType.DO, 0, "OFF", "ON", 474, "Battery Sw", 0, string.Empty, 1);
                AddSensor(6,517, 413, SensorType.DO, 0, "OFF", "ON", 475, "Battery Dsch", 0, string.Empty, 1);
                AddSensor(6,518, 414, SensorType.DO, 0, "OFF", "ON", 476, "RTC Battery Sw", 0, string.Empty, 1);
                AddSensor(6,519, 415, SensorType.DO, 0, "OFF", "ON", 477, "Sup Tank Htr", 0, string.Empty, 1);
                AddSensor(6,520, 416, SensorType.DO, 0, "OFF", "ON", 478, "Pump Direction", 0, string.Empty, 1);
                AddSensor(6,521, 417, SensorType.DO, 0, "OFF", "ON", 479, "Pump/Atomizer", 0, string.Empty, 1);
                AddSensor(6,523, 419, SensorType.DO, 0, "OFF", "ON", 481, "Display Blank", 0, string.Empty, 1);
                AddSensor(6,524, 420, SensorType.DO, 0, "OFF", "ON", 482, "Econ Circuit/ESV", 0, string.Empty, 1);
                AddSensor(6,525, 421, SensorType.DO, 0, "OFF", "ON", 483, "CA Enable", 0, string.Empty, 1);
                AddSensor(6,526, 422, SensorType.DO, 0, "OFF", "ON", 484, "Comp Ph SeqACB", 0, string.Empty, 1);
                AddSensor(6,527, 423, SensorType.DO, 0, "OFF", "ON", 485, "Oil Sep Drain", 0, string.Empty, 1);
                AddSensor(6,528, 424, SensorType.DO, 0, "OFF", "ON", 486, "Spare Rly K1", 0, string.Empty, 1);
                AddSensor(6,529, 425, SensorType.DO, 0, "OFF", "ON", 487, "Spare Rly K2", 0, string.Empty, 1);
                AddSensor(6,530, 426, SensorType.DO, 0, "OFF", "ON", 488, "Spare Rly K11", 0, string.Empty, 1);
                AddSensor(6,531, 427, SensorType.DO, 0, "OFF", "ON", 489, "Comp Enable", 0, string.Empty, 1);
                AddSensor(6,537, 1176, SensorType.DO, 0, "OFF", "ON", 1187, "Cool Relay", 0, string.Empty, 1);
                AddSensor(6,538, 1179, SensorType.DO, 0, "OFF", "ON", 99, "Spare Rly K4", 0, string.Empty, 1);
                // AF CO2 Cal is a discrete output with stored limits 0 and 25, as in the Supply
                // catalogue.
                AddSensor(6, 556, 1254, SensorType.DO, 0, "OFF", "ON", 1256, "AF CO2 Cal", 0, string.Empty, 1, 0, 25);

                // Explicit -9999 and 9999 leave the limits unset, matching the plain discrete
                // entries.
                AddSensor(6, 776, 2411, SensorType.DO, 0, "OFF", "ON", 2413, "TXV Boost Crct", 0, string.Empty, 1, -9999, 9999, null);


                // This relay group passes explicit sentinel limits, so none of its outputs gets
                // MinValue or MaxValue.
                AddSensor(6, 781,3565, SensorType.DO, 0, "OFF", "ON", 3609, "Defrost Rly K1", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 782,3567, SensorType.DO, 0, "OFF", "ON", 3610, "Alarm Rly K2", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 783,3569, SensorType.DO, 0, "OFF", "ON", 3611, "Unloader Circuit K3", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 784,3571, SensorType.DO, 0, "OFF", "ON", 3612, "Economizer K4", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 785,3573, SensorType.DO, 0, "OFF", "ON", 3613, "K5 OPEN", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 786,3575, SensorType.DO, 0, "OFF", "ON", 3614, "Comp Contactor K6", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 787,3577, SensorType.DO, 0, "OFF", "ON", 3615, "Triac Cond K7", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 788,3579, SensorType.DO, 0, "OFF", "ON", 3616, "Electric Heat K8", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 789,3581, SensorType.DO, 0, "OFF", "ON", 3617, "Evap Fan Hi K9", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 790,3583, SensorType.DO, 0, "OFF", "ON", 3618, "Evap Fan Low K10", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 791,3585, SensorType.DO, 0, "OFF", "ON", 3619, "K11 OPEN", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 792,3587, SensorType.DO, 0, "OFF", "ON", 3620, "H/L Speed Cond Fan K12", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 793,3589, SensorType.DO, 0, "OFF", "ON", 3621, "K13 OPEN", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 794,3591, SensorType.DO, 0, "OFF", "ON", 3622, "K14 OPEN", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 795,3593, SensorType.DO, 0, "OFF", "ON", 3623, "K15 OPEN", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 796,3595, SensorType.DO, 0, "OFF", "ON", 3624, "Phase Sequence K16", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 797,3597, SensorType.DO, 0, "OFF", "ON", 3625, "Status LED", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 798,3599, SensorType.DO, 0, "OFF", "ON", 3626, "Batt Pack Switch", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 799,3601, SensorType.DO, 0, "OFF", "ON", 3627, "Batt Pack Discharge", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 800,3603, SensorType.DO, 0, "OFF", "ON", 3628, "ECK1 Stepper Pack On", 0, string.Empty, 1, -9999, 9999, null);
                AddSensor(6, 801,3605, SensorType.DO, 0, "OFF", "ON", 3629, "Display Blank", 0, string.Empty, 1, -9999, 9999, null);

                // Gas Cooler Exit Temp takes its units from the temperature option. Its sentinel
                // limits mean no MinValue or MaxValue is stored.
                AddSensor(6,825, 3631, SensorType.AI, 1, string.Empty, string.Empty, 3633, "Gas Cooler Exit Temp", 2, string.Empty, 1, -9999, 9999, null);
                // Flash Tank Press follows the pressure option and stores 0.1 and 470.26 without
                // conversion.
                AddSensor(6,827, 3634, SensorType.AI, 2, string.Empty, string.Empty, 3636, "Flash Tank Press", 2, "PSI", 1, 0.1f, 470.26f, null);

                // These feedback percentages are analog inputs of paramType 3, so "%" is kept,
                // with limits 1 to 100.
                AddSensor(6,829, 3637, SensorType.AI, 3, string.Empty, string.Empty, 3639, "Actual VFD Percent", 2, "%", 1, 1, 100, null);
                AddSensor(6,831, 3640, SensorType.AI, 3, string.Empty, string.Empty, 3642, "Actual EEV Percent", 2, "%", 1, 1, 100, null);
                AddSensor(6,835, 3646, SensorType.AI, 3, string.Empty, string.Empty, 3648, "Autoslide Vent Percent", 2, "%", 1, 1, 100, null);

                // VFD Feedback Current uses paramType 0, so "A" is kept, and limits 1 and 10 are
                // stored.
                AddSensor(6,837, 3649, SensorType.AI, 0, string.Empty, string.Empty, 3651, "VFD Feedback Current", 2, "A", 1, 1, 10, null);

                // The matching command values are analog outputs, also "%" with limits 1 to 100.
                AddSensor(6,839, 3652, SensorType.AO, 3, string.Empty, string.Empty, 3654, "VFD", 2, "%", 1, 1, 100, null);
                AddSensor(6,841, 3655, SensorType.AO, 3, string.Empty, string.Empty, 3657, "HPXV", 2, "%", 1, 1, 100, null);
                AddSensor(6,843, 3658, SensorType.AO, 3, string.Empty, string.Empty, 3660, "Autoslide Vent", 2, "%", 1, 1, 100, null);
                AddSensor(6,845, 3661, SensorType.AO, 3, string.Empty, string.Empty, 3663, "EEV", 2, "%", 1, 1, 100, null);

                // These derived temperatures use paramType 1 and limits -30 to 30.
                AddSensor(6,847, 3664, SensorType.AI, 1, string.Empty, string.Empty, 3666, "Suct Saturation Temp", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,849, 3667, SensorType.AI, 1, string.Empty, string.Empty, 3669, "Suct Superheat Temp", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,851, 3670, SensorType.AI, 1, string.Empty, string.Empty, 3672, "Comp Sup Temp", 2, string.Empty, 1, -30, 30, null);
                AddSensor(6,853, 3673, SensorType.AI, 1, string.Empty, string.Empty, 3675, "Comp Ret Temp", 2, string.Empty, 1, -30, 30, null);

                // T_3000 gets neither XF output. The other three T-series types add both here, and
                // the O2/UVPS output that follows is added for all four.
                if(sysType != SystemType.T_3000)
                {
                    //Server USDA
                    AddSensor(6,859, 5301, SensorType.DO, 0, "OFF", "ON", 5303, "XF Scrubber", 0, string.Empty, 1);
                    AddSensor(6,861, 5304, SensorType.DO, 0, "OFF", "ON", 5306, "XF Fresh Air Vent", 0, string.Empty, 1);
                }
                // Added for every T-series type, outside the T_3000 check.
                AddSensor(6,863, 5307, SensorType.DO, 0, "OFF", "ON", 5309, "O2/UVPS Switch Control", 0, string.Empty, 1);

                // Value lists pair a raw code with a label. This code only passes them to
                // AddSensor, which stores them on the sensor's Values.
                List<SensorValueEnum> sensorPresent = new List<SensorValueEnum>();
                sensorPresent.Add(new SensorValueEnum(0, "Detecting"));
                sensorPresent.Add(new SensorValueEnum(1, "Present"));
                sensorPresent.Add(new SensorValueEnum(2, "Was Present"));
                sensorPresent.Add(new SensorValueEnum(3, "Not Present"));

                // The same sensorValidity list instance is passed to both the CO2 and the O2
                // validity sensors further down.
                List<SensorValueEnum> sensorValidity = new List<SensorValueEnum>();
                sensorValidity.Add(new SensorValueEnum(0, "Installed"));
                sensorValidity.Add(new SensorValueEnum(1, "Not Installed"));
                sensorValidity.Add(new SensorValueEnum(2, "Not Enabled"));
                sensorValidity.Add(new SensorValueEnum(3, "Not Installed"));
                sensorValidity.Add(new SensorValueEnum(4, "OutofRangeH"));
                sensorValidity.Add(new SensorValueEnum(8, "OutofRangeL"));

                // CO2 Sensor Present is an analog input with paramType 0, so Units stays empty. It
                // carries the sensorPresent list, override attribute -1 and no stored limits.
                AddSensor(6,865, 5310, SensorType.AI, 0, string.Empty, string.Empty, -1, "CO2 Sensor Present", 2, string.Empty, 1, -9999, 9999, sensorPresent);
                AddSensor(6,866, 5311, SensorType.AI, 0, string.Empty, string.Empty, -1, "CO2 Sensor Validity", 2, string.Empty, 1, -9999, 9999, sensorValidity);
                // CO2 Concentration uses paramType 0, so the "%" given is kept as is, unlike the
                // paramType 3 percentages above.
                AddSensor(6,867, 5312, SensorType.AI, 0, string.Empty, string.Empty, -1, "CO2 Concentration", 2, "%", 1, -9999, 9999, null);

                AddSensor(6,868, 5313, SensorType.AI, 0, string.Empty, string.Empty, -1, "O2 Sensor Validity", 2, string.Empty, 1, -9999, 9999, sensorValidity);
                AddSensor(6,869, 5314, SensorType.AI, 0, string.Empty, string.Empty, -1, "O2 Concentration", 2, "%", 1, -9999, 9999, null);

                // Vent Opening keeps "CMH" because paramType 0 maps to Any, and it has 0 decimal
                // places.
                AddSensor(6,870, 5315, SensorType.AI, 0, string.Empty, string.Empty, -1, "Vent Opening", 0, "CMH", 1, -9999, 9999, null);

                //Server USDA
                if (sysType != SystemType.T_3000)
                {
                    // Added to AnalogOutputs for T_800, T_1200 and T_1800 only, with 2 decimal
                    // places and "RPS" kept as Units.
                    AddSensor(6,872, 5299, SensorType.AO, 3, string.Empty, string.Empty, -1, "XF Scrubber", 2, "RPS", 1, 3, 100, null);
                }


                //SW versions 5.1.3 and greater
                AddSensor(6,964, 5386, SensorType.AI, 0, string.Empty, string.Empty, 5387, "EF Membrane Pressure", 2, "PSI", 1, -14.7f, 185.3f, null);
                // This O2 Sensor passes the same number for attrAutoNo and overrideAttr. Only
                // attrID drives the lookup.
                AddSensor(6,965, 5388, SensorType.AI, 0, string.Empty, string.Empty, 5388, "O2 Sensor", 2, "V", 1, -9999, 9999, null);
                // EF Air Compressor IP is a discrete input with the usual OFF/ON labels and no
                // limits.
                AddSensor(6,966, 5389, SensorType.DI, 0, "OFF", "ON", 5389, "EF Air Compressor IP", 0, string.Empty, 1);
                AddSensor(6,967, 5390, SensorType.DO, 0, "OFF", "ON", 5395, "EF Air Compressor", 0, string.Empty, 1);
                AddSensor(6,968, 5391, SensorType.DO, 0, "OFF", "ON", 5396, "EF Water Drain Valve (WDV)", 0, string.Empty, 1);
                AddSensor(6,969, 5392, SensorType.DO, 0, "OFF", "ON", 5397, "EF Air Valve (EAV)", 0, string.Empty, 1);
                // CO2 Setpoint is an analog output of paramType 0, so "%" is kept and limits 2 and
                // 19 are stored.
                AddSensor(6,970, 5393, SensorType.AO, 0, string.Empty, string.Empty, 5393, "CO2 Setpoint", 2, "%", 1, 2, 19, null);
                // O2 Setpoint stores limits 3 and 17.
                AddSensor(6,971, 5394, SensorType.AO, 0, string.Empty, string.Empty, 5394, "O2 Setpoint", 2, "%", 1, 3, 17, null);
            }
            // Overseas has its own catalogue. The three system-type checks are separate ifs, so
            // each one is tested independently of the others.
            if (sysType == SystemType.Overseas)
            {
                //Sensor readings from the Supply attributes
                AddSensor(7,200, 829, SensorType.AI, 0, string.Empty, string.Empty, 871, "Sup Line Freq", 0, "HZ", 1, 40, 70, null);
                // Humidity here has 1 decimal place, where the other catalogues use 2.
                AddSensor(7,201, 830, SensorType.AI, 3, string.Empty, string.Empty, 872, "Humidity", 1, "%", 1, 2, 100, null);
                AddSensor(7,202, 831, SensorType.AI, 1, string.Empty, string.Empty, 873, "Ambient Temp", 2, string.Empty, 1, -50, 70, null);
                AddSensor(7,203, 832, SensorType.AI, 1, string.Empty, string.Empty, 874, "Comp Suct Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(7,204, 833, SensorType.AI, 1, string.Empty, string.Empty, 875, "Comp Dsch Temp", 2, string.Empty, 1, 0, 200, null);
                // RTS and STS use a -30 to 30 window in this catalogue.
                AddSensor(7,206, 834, SensorType.AI, 1, string.Empty, string.Empty, 876, "RTS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,207, 835, SensorType.AI, 1, string.Empty, string.Empty, 877, "STS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,208, 836, SensorType.AI, 1, string.Empty, string.Empty, 878, "SRS", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,209, 837, SensorType.AI, 0, string.Empty, string.Empty, 879, "Phase A", 2, "A", 1, 0, 60, null);
                AddSensor(7,210, 838, SensorType.AI, 0, string.Empty, string.Empty, 880, "Phase B", 2, "A", 1, 0, 60, null);
                AddSensor(7,211, 839, SensorType.AI, 0, string.Empty, string.Empty, 881, "Phase C", 2, "A", 1, 0, 60, null);
                AddSensor(7,212, 840, SensorType.AI, 0, string.Empty, string.Empty, 882, "Sup Line Volts", 2, "V", 1, 0, 600, null);
                AddSensor(7,213, 841, SensorType.AI, 1, string.Empty, string.Empty, 883, "DTS Temp", 2, string.Empty, 1, -40, 40, null);
                AddSensor(7,214, 842, SensorType.AI, 0, string.Empty, string.Empty, 884, "Battery Volt", 2, "V", 1, 0, 10, null);
                AddSensor(7,215, 843, SensorType.AI, 0, string.Empty, string.Empty, 885, "Power Sup DC", 2, "V", 1, 0, 38, null);
                // Spare1 and Spare2 are treated as temperatures, so their units follow the
                // temperature option.
                AddSensor(7,216, 844, SensorType.AI, 1, string.Empty, string.Empty, 886, "Spare1", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,217, 845, SensorType.AI, 1, string.Empty, string.Empty, 887, "Spare2", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,218, 846, SensorType.AI, 2, string.Empty, string.Empty, 888, "Disch Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                AddSensor(7,219, 847, SensorType.AI, 2, string.Empty, string.Empty, 889, "Suct Press", 2, "PSI", 1, 0.1f, 470.26f, null);
                // The connector entries use paramType 0 with empty units, so Units stays the empty
                // string.
                AddSensor(7,220, 848, SensorType.AI, 0, string.Empty, string.Empty, 890, "Exp1 Connector", 2, string.Empty, 1, -30, 30, null);
                AddSensor(7,221, 849, SensorType.AI, 0, string.Empty, string.Empty, 891, "Exp2 Connector", 2, string.Empty, 1, -30, 30, null);


                //Sensor readings from the CA attributes
                AddSensor(7,241, 1116, SensorType.AI, 0, string.Empty, string.Empty, 1144, "CA Sup Ln Freq", 2, "HZ", 2, 40, 70, null);
                // CA readings for Overseas, resolved through the same two-revision lookup.
                AddSensor(7,242, 1117, SensorType.AI, 1, string.Empty, string.Empty, 1145, "CA Memb Temp", 2, string.Empty, 2, -50, 70, null);
                AddSensor(7,244, 1119, SensorType.AI, 0, string.Empty, string.Empty, 1147, "O2 Sensor", 2, "V", 2, 0, 25, null);
                AddSensor(7,245, 1120, SensorType.AI, 0, string.Empty, string.Empty, 1148, "CO2 Sensor", 2, "V", 2, 0, 25, null);
                AddSensor(7,246, 1121, SensorType.AI, 0, string.Empty, string.Empty, 1149, "CA Batt Volt", 2, "V", 2, 0, 10, null);
                AddSensor(7,247, 1122, SensorType.AI, 0, string.Empty, string.Empty, 1150, "CA Bus Volt", 2, "V", 2, 0, 38, null);
                AddSensor(7,248, 1123, SensorType.AI, 2, string.Empty, string.Empty, 1151, "CA Memb Press", 2, "PSI", 2, 0.1f, 470.26f, null);
                AddSensor(7,251, 1126, SensorType.AI, 1, string.Empty, string.Empty, 1154, "CA RTS", 2, string.Empty, 2, -3, 30, null);
                AddSensor(7,252, 1127, SensorType.AI, 3, string.Empty, string.Empty, 1155, "O2 Conc", 2, "%", 2, 0, 100, null);
                AddSensor(7,253, 1128, SensorType.AI, 3, string.Empty, string.Empty, 1156, "CO2 Conc", 2, "%", 2, 0, 30, null);
                AddSensor(7,254, 1129, SensorType.AI, 3, string.Empty, string.Empty, 1157, "N2 Conc", 2, "%", 2, 0, 30, null);
                
                //Discrete Inputs   
                AddSensor(7,320, 361, SensorType.DI, 0, "OFF", "ON", 385, "Trans/Evap2 IP", 0, string.Empty, 1);
                // Overseas discrete inputs, in call order.
                AddSensor(7,321, 362, SensorType.DI, 0, "OFF", "ON", 386, "Comp IP", 0, string.Empty, 1);
                AddSensor(7,322, 363, SensorType.DI, 0, "OFF", "ON", 387, "Comp HPS", 0, string.Empty, 1);
                AddSensor(7,323, 364, SensorType.DI, 0, "OFF", "ON", 388, "Cond IP", 0, string.Empty, 1);
                AddSensor(7,324, 365, SensorType.DI, 0, "OFF", "ON", 389, "Evap IP", 0, string.Empty, 1);
                AddSensor(7,325, 366, SensorType.DI, 0, "OFF", "ON", 390, "MDS", 0, string.Empty, 1);
                AddSensor(7,326, 367, SensorType.DI, 0, "OFF", "ON", 391, "WPS", 0, string.Empty, 1);
                AddSensor(7,327, 368, SensorType.DI, 0, "OFF", "ON", 392, "Contact Fuse", 0, string.Empty, 1);
                AddSensor(7,328, 369, SensorType.DI, 0, "OFF", "ON", 393, "HTT", 0, string.Empty, 1);
                AddSensor(7,329, 370, SensorType.DI, 0, "OFF", "ON", 394, "24VAC/Evap1 IP", 0, string.Empty, 1);
                AddSensor(7,330, 371, SensorType.DI, 0, "OFF", "ON", 395, "Config Jumper", 0, string.Empty, 1);
                // Phase Input exists only in this catalogue.
                AddSensor(7,331, 372, SensorType.DI, 0, "OFF", "ON", 396, "Phase Input", 0, string.Empty, 1);

                //CA
                AddSensor(7,341, 1053, SensorType.DI, 0, "OFF", "ON", 1065, "CA Comp IP", 0, string.Empty, 2);
                AddSensor(7,342, 1054, SensorType.DI, 0, "OFF", "ON", 1066, "CA Heater IP", 0, string.Empty, 2);
                AddSensor(7,343, 1055, SensorType.DI, 0, "OFF", "ON", 1067, "CA Ctrl InRng", 0, string.Empty, 2);
                AddSensor(7,344, 1056, SensorType.DI, 0, "OFF", "ON", 1068, "CA Cntct Fuse", 0, string.Empty, 2);
                AddSensor(7,345, 1057, SensorType.DI, 0, "OFF", "ON", 1069, "24 VAC", 0, string.Empty, 2);
                AddSensor(7,346, 1058, SensorType.DI, 0, "OFF", "ON", 1070, "CA Config Jump", 0, string.Empty, 2);

                //Sensor readings from the Supply attributes
                AddSensor(7,403, 934, SensorType.AO, 3, string.Empty, string.Empty, 1199, "SMV", 0, "%", 1, 0, 100, null);
                // PWM1 and PWM2 are analog outputs of paramType 3 with 0 decimals.
                AddSensor(7,404, 933, SensorType.AO, 3, string.Empty, string.Empty, 941, "PWM1", 0, "%", 1, 0, 100, null);
                AddSensor(7,405, 935, SensorType.AO, 3, string.Empty, string.Empty, 1200, "PWM2", 0, "%", 1, 0, 100, null);
                AddSensor(7,406, 936, SensorType.AO, 3, string.Empty, string.Empty, 944, "Analog SMV", 2, "%", 1, 0, 100, null);
                // Setpoint for Overseas follows the temperature option, with override attribute
                // -1.
                AddSensor(7,410, 1205, SensorType.AO, 1, string.Empty, string.Empty, -1, "Setpoint", 2, string.Empty, 1, -30, 30, null);

                //Sensor readings from the CA attributes
                AddSensor(7,411, 1158, SensorType.AO, 3, string.Empty, string.Empty, 1160, "CA HW Heater", 0, "%", 2, 0, 100, null);

                //Discrete Outputs
                AddSensor(7,500, 559, SensorType.DO, 0, "OFF", "ON", 587, "Evap Fan Low", 0, string.Empty, 1);
                // Overseas discrete outputs, added in call order.
                AddSensor(7,501, 560, SensorType.DO, 0, "OFF", "ON", 588, "Evap Fan Hi", 0, string.Empty, 1);
                AddSensor(7,502, 561, SensorType.DO, 0, "OFF", "ON", 589, "Cond Fan", 0, string.Empty, 1);
                AddSensor(7,503, 562, SensorType.DO, 0, "OFF", "ON", 590, "Comp Hi/1 Spd", 0, string.Empty, 1);
                AddSensor(7,504, 563, SensorType.DO, 0, "OFF", "ON", 591, "Electric Heat", 0, string.Empty, 1);
                AddSensor(7,505, 564, SensorType.DO, 0, "OFF", "ON", 592, "Unloader", 0, string.Empty, 1);
                AddSensor(7,508, 565, SensorType.DO, 0, "OFF", "ON", 593, "Defrost Relay", 0, string.Empty, 1);
                AddSensor(7,509, 566, SensorType.DO, 0, "OFF", "ON", 594, "In-Rng Relay", 0, string.Empty, 1);
                AddSensor(7,510, 567, SensorType.DO, 0, "OFF", "ON", 595, "SSV", 0, string.Empty, 1);
                AddSensor(7,511, 568, SensorType.DO, 0, "OFF", "ON", 596, "Quench Valve/LIV", 0, string.Empty, 1);
                AddSensor(7,512, 569, SensorType.DO, 0, "OFF", "ON", 597, "Quench Valve2", 0, string.Empty, 1);
                AddSensor(7,514, 570, SensorType.DO, 0, "OFF", "ON", 598, "Alarm Relay", 0, string.Empty, 1);
                AddSensor(7,515, 571, SensorType.DO, 0, "OFF", "ON", 599, "Status LED", 0, string.Empty, 1);
                AddSensor(7,516, 572, SensorType.DO, 0, "OFF", "ON", 600, "Battery Sw", 0, string.Empty, 1);
                // Trim Heat is added after Battery Sw in DescreteOutputs.
                AddSensor(7,532, 1161, SensorType.DO, 0, "OFF", "ON", 1163, "Trim Heat", 0, string.Empty, 1);

                //CA
                AddSensor(7,540, 1071, SensorType.DO, 0, "OFF", "ON", 1101, "CA Comp", 0, string.Empty, 2);
                // CA discrete outputs share DescreteOutputs with the unit outputs.
                AddSensor(7,541, 1072, SensorType.DO, 0, "OFF", "ON", 1102, "CA N2 Pure Sol", 0, string.Empty, 2);
                AddSensor(7,542, 1073, SensorType.DO, 0, "OFF", "ON", 1103, "CA Drain Sol", 0, string.Empty, 2);
                AddSensor(7,543, 1074, SensorType.DO, 0, "OFF", "ON", 1104, "CA Gas Cal Sol", 0, string.Empty, 2);
                AddSensor(7,544, 1075, SensorType.DO, 0, "OFF", "ON", 1105, "CA Air Cal Sol", 0, string.Empty, 2);
                AddSensor(7,545, 1076, SensorType.DO, 0, "OFF", "ON", 1106, "Nitrogen Sol", 0, string.Empty, 2);
                AddSensor(7,546, 1077, SensorType.DO, 0, "OFF", "ON", 1107, "CA Sample Sol", 0, string.Empty, 2);
                AddSensor(7,547, 1078, SensorType.DO, 0, "OFF", "ON", 1108, "CA Status LED", 0, string.Empty, 2);
                AddSensor(7,548, 1079, SensorType.DO, 0, "OFF", "ON", 1109, "Oxygen Sol", 0, string.Empty, 2);
                AddSensor(7,549, 1080, SensorType.DO, 0, "OFF", "ON", 1110, "CO2 Cntrl Sol", 0, string.Empty, 2);
                AddSensor(7,550, 1081, SensorType.DO, 0, "OFF", "ON", 1111, "CO2 Z Cal Pls", 0, string.Empty, 2);
                AddSensor(7,551, 1082, SensorType.DO, 0, "OFF", "ON", 1112, "CA Battery Sw", 0, string.Empty, 2);
                AddSensor(7,552, 1083, SensorType.DO, 0, "OFF", "ON", 1113, "Dr Lk/Unlk Ctl", 0, string.Empty, 2);
                AddSensor(7,553, 1084, SensorType.DO, 0, "OFF", "ON", 1114, "Dr Lk/Unlk Pls", 0, string.Empty, 2);
                AddSensor(7,554, 1085, SensorType.DO, 0, "OFF", "ON", 1115, "CA Disp Blank", 0, string.Empty, 2);
            }

            // Reached after every branch. Exceptions inside AddSensor are handled there, so one
            // bad entry does not stop the rest of the catalogue from loading.
            MessageLogger.LogMessage("End of InitializeMonitorSensorList..");
        }

        /// <summary>
        /// AddSensor
        /// </summary>
        /// <param name="attrID">attrID</param>
        /// <param name="sensorType">sensorType</param>
        /// <param name="paramType">paramType</param>
        /// <param name="text0">text0</param>
        /// <param name="text1">text1</param>
        /// <param name="units">units</param>
        /// <param name="acronym">acronym</param>
        private void AddSensor(int SysType,int attrID, int attrAutoNo, SensorType sensorType, int paramType, string text0, string text1, int overrideAttr, 
            string acronym, int decimals, string units, int attrSource, float minValue = -9999, float maxValue = 9999, List<SensorValueEnum> Vals = null)
        {
            // Builds one MonitorSensor from the arguments and stores it in the list for its
            // SensorType, but only when an attribute was found. Otherwise the instance is
            // configured and then left only in monSensor. Any exception is logged through
            // MessageLogger and swallowed, so the caller never sees a failure; the entry may then
            // be missing or only partly set.
            try
            {
                // A fresh instance per call is required because the previous one may already sit
                // in a list. Reusing it would overwrite that stored sensor.
                monSensor = new MonitorSensor();
                // First lookup: the attribute must have this ID, a release window that contains
                // CommonData.DatacorderSoftwareRev, be monitorable, and have any access other than
                // Accessbility.ReadWrite. The first match in ActiveStrategy.Attributes wins.
                monSensor.MonitorAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == attrID &&
                    item.FirstRelease <= CommonData.DatacorderSoftwareRev && CommonData.DatacorderSoftwareRev <= item.LastRelease && item.IsMonitorable && (item.ReadWrite!= Accessbility.ReadWrite));
                // Fallback lookup with the same test against CommonData.CAControllerSoftwareRev.
                // For example, if the Datacorder revision is below an attribute's FirstRelease but
                // the CA revision lies inside its window, this second Find returns it.
                if(monSensor.MonitorAttribute == null)
                {
                    monSensor.MonitorAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == attrID &&
                    item.FirstRelease <= CommonData.CAControllerSoftwareRev && CommonData.CAControllerSoftwareRev <= item.LastRelease && item.IsMonitorable && (item.ReadWrite != Accessbility.ReadWrite));
                }          
                // Maps 0 to 4 onto Any, Temperature, Pressure, Percent and Flow. Any other code
                // matches no case and leaves UnitsType at the value MonitorSensor starts with.
                switch (paramType)
                {
                    case 0:
                        monSensor.UnitsType = UnitType.Any;
                        break;
                    case 1:
                        monSensor.UnitsType = UnitType.Temperature;
                        break;
                    case 2:
                        monSensor.UnitsType = UnitType.Pressure;
                        break;
                    case 3:
                        monSensor.UnitsType = UnitType.Percent;
                        break;
                    case 4:
                        monSensor.UnitsType = UnitType.Flow;
                        break;
                }

                // Stored as given, including the -1 that several entries pass.
                monSensor.OverRideAttribute = overrideAttr;
                monSensor.Acronym = acronym;
                // The decimals value is cast to byte; the values in these catalogues are only 0, 1
                // and 2.
                monSensor.NoOfDecPlaces = (byte)decimals;

                // Analog sensors get a Units string and no state labels. Discrete sensors get
                // state labels and an empty Units, whatever was passed.
                if (sensorType == SensorType.AI || sensorType == SensorType.AO)
                {
                    if (monSensor.UnitsType == UnitType.Temperature)
                    {
                        // The unit text is fixed from ApplicationOptions when this call runs. This
                        // code does not revisit it if the option changes later.
                        monSensor.Units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "°C" : "°F";
                    }
                    else if (monSensor.UnitsType == UnitType.Pressure)
                    {
                        // Any pressure option other than PSI yields "Bar".
                        monSensor.Units = ApplicationOptions.PressureUnit == PressureUnits.PSI ? "PSI" : "Bar";
                    }
                    else
                    {
                        // Any, Percent and Flow keep the units argument as passed, for example
                        // "%", "A" or "CMH".
                        monSensor.Units = units;
                    }
                    monSensor.Text_0 = string.Empty;
                    monSensor.Text_1 = string.Empty;
                }
                else
                {
                    // The labels are stored as given. The catalogues always pass "OFF" and "ON".
                    monSensor.Text_0 = text0;
                    monSensor.Text_1 = text1;
                    monSensor.Units = string.Empty;
                }

                // Only a resolved attribute puts the sensor in a list. This is what lets
                // ReadMonitorInfo read MonitorAttribute.AttributeSrc on every listed sensor
                // without a null check.
                if (monSensor.MonitorAttribute != null)
                {
                    monSensor.TypeofSensor = sensorType;
                    // The switch has no default case, so a SensorType outside the four named ones
                    // is never stored.
                    switch (sensorType)
                    {
                        case SensorType.AI:
                            AnalogInputs.Add(monSensor);
                            break;
                        case SensorType.DI:
                            DescreteInputs.Add(monSensor);
                            break;
                        case SensorType.AO:
                            AnalogOutputs.Add(monSensor);
                            break;
                        case SensorType.DO:
                            DescreteOutputs.Add(monSensor);
                            break;
                    }
                }

                // Example: Sup Line Freq passes 40 and 70, so both are stored; RM Evap Fan Mt
                // passes -9999 and 9999, so both are skipped. The sensor is the same object
                // already added to the list, so setting limits after the add still changes the
                // stored entry.
                if (minValue != -9999)
                {
                    monSensor.MinValue = minValue;
                }

                if (maxValue != 9999)
                {
                    monSensor.MaxValue = maxValue;
                }
                // Always assigned, so sensors built without a list end up with Values null.
                monSensor.Values = Vals;
            }
            catch (CCNException dc)
            {
                // CCN exceptions are handled separately from all others, but both are only logged
                // and the method returns normally.
                MessageLogger.HandleException(dc);
            }
            catch (Exception ex)
            {
                // Catches anything else, including a failure reaching
                // ServiceFactory.ActiveStrategy.Attributes, so InitializeMonitorSensorList moves
                // on to the next entry.
                MessageLogger.HandleException(ex);
            }
        }

        /// <summary>
        /// ReadMonitorInfo
        /// </summary>
        /// <param name="sensorType">sensorType</param>
        /// <returns>bool</returns>
        public async Task<bool> ReadMonitorInfo(SensorType sensorType)
        {
            // Refreshes one list, chosen by sensorType, by awaiting each sensor's Read in turn. It
            // returns false only when CommonData.ConnState is not Online after the connection
            // steps. Every other path returns true, including caught exceptions and a sensorType
            // outside the four.
            try
            {
                // On a tablet that is not online, the CA controller state is forced to Offline and
                // RefreshSystemType is not called. The ConnState test below is therefore made
                // without a refresh on that path.
                if (Device.Idiom == TargetIdiom.Tablet && CommonData.ConnState != ConnectionState.Online)
                {
                    //Writeable numeric control - Control values not written to the controller, 
                    //to refresh system type we need to make the controller state to "Not-Connected". 
                    //Added the below check before making controller state to "Not-Connected" as these reads based on firmwareConnectionState 
                    //so make them disconnected only if the tablet is connected to Datacorder.
                    CommonData.CACTRLConnState = ConnectionState.Offline;
                }
                //Getting Online Data if the system type info is missing
                else if(CommonData.ConnState != ConnectionState.Online)
                {
                    // Reached only off tablet with ConnState not Online. The refresh is awaited,
                    // so the connection test below sees whatever state it leaves.
                    await MLControllerInfo.RefreshSystemType();
                }

                #region CommunicationCondition(s)
                //Checking the Communication Condition(s).
                if (CommonData.ConnState != ConnectionState.Online)
                {
                    //Setting the flag to reflect on UI.
                    if (sensorType == SensorType.AI)
                    {
                        // Clears shown text and both override flags so the view shows no stale
                        // values and offers no overrides while offline. Only the requested list is
                        // cleared; the other three keep their last values.
                        foreach(MonitorSensor en in AnalogInputs)
                        {
                            en.DisplayText = null;
                            en.OverrideEnabledState = false;
                            en.OverrideEnabled = false;
                        }
                    }
                    else if (sensorType == SensorType.AO)
                    {
                        foreach (MonitorSensor en in AnalogOutputs)
                        {
                            en.DisplayText = null;
                            en.OverrideEnabledState = false;
                            en.OverrideEnabled = false;
                        }
                    }
                    else if (sensorType == SensorType.DI)
                    {
                        foreach (MonitorSensor en in DescreteInputs)
                        {
                            en.DisplayText = null;
                            en.OverrideEnabledState = false;
                            en.OverrideEnabled = false;
                        }
                    }
                    else if (sensorType == SensorType.DO)
                    {
                        foreach (MonitorSensor en in DescreteOutputs)
                        {
                            en.DisplayText = null;
                            en.OverrideEnabledState = false;
                            en.OverrideEnabled = false;
                        }
                    }

                    //Displaying the exception.
                    MessageLogger.LogMessage("Not Connected to the Controller; please check the COMPort and connections");
                    // False is the only signal that nothing was read. The lists themselves are
                    // kept, so a later call can read them once the connection returns.
                    return false;
                }
                #endregion

                MonitorSensor sensor;
                if (sensorType == SensorType.AI)
                {
                    MessageLogger.LogMessage(string.Format("{0} : Reading AnalogInputs", DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss:ffff")));
                    // Reads are sequential: each await finishes before the next sensor starts, so
                    // the time between the two log lines grows with the number of resolved
                    // sensors. The list must not change during this loop, because List enumeration
                    // throws if it does, and the general catch below then reports an unknown
                    // error.
                    foreach (MonitorSensor en in AnalogInputs)
                    {
                        sensor = en;

                        // #273489 [CR] 13088 : Monitor - In Server Mode; CA Controller to Datacorder Communication Lost, 
                        // the semsors displayed in monitor tab those related to CA Controller and which gets the values from CA Controller should not be dispayed.
                        if (sensor.MonitorAttribute.AttributeSrc == AttrSRC.ControlledAtmosphere && CommonData.CACTRLConnState != ConnectionState.Online)
                        {
                            // CA-sourced sensors are blanked rather than read while the CA
                            // controller link is not Online. OverrideEnabled is left as it was
                            // here, unlike in the whole-list offline path above.
                            sensor.DisplayText = null;
                            sensor.OverrideEnabledState = false;
                        }
                        else
                        {
                            // The force flag is passed in and then cleared, so a force request set
                            // before this call applies to one read only.
                            await sensor.Read(sensor.ForceInNextRead);
                            sensor.ForceInNextRead = false;
                            // In read-only mode overrides are switched off after every read,
                            // whatever Read set.
                            if (ApplicationOptions.IsReadOnly)
                                sensor.OverrideEnabled = false;
                        }
                    }
                    MessageLogger.LogMessage(string.Format("{0} : Completed Reading AnalogInputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                }
                else if (sensorType == SensorType.AO)
                {
                    MessageLogger.LogMessage(string.Format("{0} : Reading AnalogOutputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                    // Analog outputs follow the same blank-or-read rule as analog inputs.
                    foreach (MonitorSensor en in AnalogOutputs)
                    {
                        sensor = en;
                        // #273489 [CR] 13088 : Monitor - In Server Mode; CA Controller to Datacorder Communication Lost, 
                        // the semsors displayed in monitor tab those related to CA Controller and which gets the values from CA Controller should not be dispayed.
                        if (sensor.MonitorAttribute.AttributeSrc == AttrSRC.ControlledAtmosphere && CommonData.CACTRLConnState != ConnectionState.Online)
                        {
                            sensor.DisplayText = null;
                            sensor.OverrideEnabledState = false;
                        }
                        else
                        {
                            // The force flag is consumed by a single read, as for analog inputs.
                            await sensor.Read(sensor.ForceInNextRead);
                            sensor.ForceInNextRead = false;
                            if (ApplicationOptions.IsReadOnly)
                                sensor.OverrideEnabled = false;
                        }
                    }
                    MessageLogger.LogMessage(string.Format("{0} : Completed Reading AnalogOutputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                }
                else if (sensorType == SensorType.DI)
                {
                    MessageLogger.LogMessage(string.Format("{0} : Reading DescreteInputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                    // Discrete inputs follow the same rule, except for how the force flag is set
                    // after the read.
                    foreach (MonitorSensor en in DescreteInputs)
                    {
                        sensor = en;
                        // #273489 [CR] 13088 : Monitor - In Server Mode; CA Controller to Datacorder Communication Lost, 
                        // the semsors displayed in monitor tab those related to CA Controller and which gets the values from CA Controller should not be dispayed.
                        if (sensor.MonitorAttribute.AttributeSrc == AttrSRC.ControlledAtmosphere && CommonData.CACTRLConnState != ConnectionState.Online)
                        {
                            sensor.DisplayText = null;
                            sensor.OverrideEnabledState = false;
                        }
                        else
                        {
                            await sensor.Read(sensor.ForceInNextRead);
                            // Discrete inputs re-arm the force flag when the read left no text or
                            // the "XXXX" text, so the next call forces another read. A valid text
                            // clears it. Example: DisplayText "XXXX" gives ForceInNextRead true,
                            // while "ON" gives false.
                            sensor.ForceInNextRead = (sensor.DisplayText == null || sensor.DisplayText == "XXXX") ? true : false;
                            if (ApplicationOptions.IsReadOnly)
                                sensor.OverrideEnabled = false;
                        }
                    }
                    MessageLogger.LogMessage(string.Format("{0} : Completed Reading DescreteInputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                }
                else if (sensorType == SensorType.DO)
                {
                    MessageLogger.LogMessage(string.Format("{0} : Reading DescreteOutputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                    // Discrete outputs use the analog pattern: the force flag is cleared after
                    // each read.
                    foreach (MonitorSensor en in DescreteOutputs)
                    {
                        sensor = en;
                        // #273489 [CR] 13088 : Monitor - In Server Mode; CA Controller to Datacorder Communication Lost, 
                        // the semsors displayed in monitor tab those related to CA Controller and which gets the values from CA Controller should not be dispayed.
                        if (sensor.MonitorAttribute.AttributeSrc == AttrSRC.ControlledAtmosphere && CommonData.CACTRLConnState != ConnectionState.Online)
                        {
                            sensor.DisplayText = null;
                            sensor.OverrideEnabledState = false;
                        }
                        else
                        {
                            await sensor.Read(sensor.ForceInNextRead);
                            // Cleared unconditionally, unlike discrete inputs, even if the read
                            // left no text.
                            sensor.ForceInNextRead = false;
                            if (ApplicationOptions.IsReadOnly)
                                sensor.OverrideEnabled = false;
                        }
                    }
                    MessageLogger.LogMessage(string.Format("{0} : Completed Reading DescreteOutputs", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
                }

            }
            catch (CCNException cc)
            {
                // Errors do not change the return value. The caller learns of them through
                // CommonData.CommunicationMessage, set here to the CCN message or below to the
                // unknown-error message. Sensors read before the failure keep their new values,
                // and the rest keep their old ones.
                MessageLogger.HandleException(cc);
                CommonData.CommunicationMessage=MessageResource.MO_CCNErrorinitializingContainerInfoMessage;                
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                // Also covers failures from RefreshSystemType and from changing a list while it is
                // being enumerated.
                CommonData.CommunicationMessage = MessageResource.MO_UnknownErrorinitializingContainerInfoMessage;
            }
            // Reached after a full pass, an unmatched sensorType or a caught exception, so true
            // does not mean every read succeeded.
            return true;
        }
    }
}
