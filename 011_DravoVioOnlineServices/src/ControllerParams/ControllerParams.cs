/*
 * Builds the controller parameters that can be read and written for the connected unit, and
 * decides which parameters and coded values to show. The constructor empties the shared lists,
 * loads configuration data for the runtime platform and selects the matching attributes.
 * InitializeDependencies then fills the lockout tables, and InitializeParam fills the value labels
 * and wraps each selected attribute in a ControllerParameter with its lockouts attached, so the
 * calls must run in that order. Read fetches every parameter and the current configuration options
 * and then resolves visibility; Write sends only the visible parameters and commits the data
 * cache. Every list is static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using System.Net.Http;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.CommEngine;
using DravoVio.DataPlugin;
using DravoVio.Utilities;
using System.Threading.Tasks;
using DravoVio.DomainObjects;
using DravoVio.OnlineServices.Configuration;

namespace DravoVio.OnlineServices.ControllerParams
{
    /// <summary>
    /// Every list field is static, so all instances share them. Only the configuration reader
    /// belongs to one instance, which means a Read on any object replaces the
    /// ControlerConfigOptions that every other instance then resolves against.
    /// </summary>
    public class ControllerParams
    {
        /// <summary>
        /// Label table for coded parameter values, filled by InitializeParam and emptied only by
        /// the constructor. Each Add files a code and its display text under the parameter number
        /// given first. Nothing here removes or merges entries, so calling InitializeParam twice
        /// without a new instance leaves two copies of every entry.
        /// </summary>
        internal static List<ParamValue> ParamValues;
        /// <summary>
        /// Value lockouts. ResolveDependencies hides a coded value that has entries here unless a
        /// configuration option currently holds one of the settings listed for that value.
        /// InitializeDependencies replaces the whole list, and InitializeParam copies the matching
        /// entries into each parameter.
        /// </summary>
        internal static List<ParamValueDependency> ValueDependencies;
        /// <summary>
        /// Parameter lockouts, matched against each attribute's AttributeAutoNum in
        /// InitializeParam. A parameter with at least one entry is shown only when an option's
        /// selected setting equals one of the settings listed for it; a parameter with no entries
        /// is not gated at all.
        /// </summary>
        internal static List<ParamDependency> ParamDependencies;

        /// <summary>
        /// Attributes kept by the constructor's filter, one ControllerParameter each. Because the
        /// field is static, a constructor that fails before the filter leaves it as it was: null on
        /// first use, or the previous instance's selection.
        /// </summary>
        internal static List<MLAttribute> ControllerParamAttributes;

        /// <summary>
        /// The working set that Read, ResolveDependencies and Write walk, always in list order. The
        /// constructor empties it and InitializeParam refills it, so it stays empty until
        /// InitializeParam has run.
        /// </summary>
        public static List<ControllerParameter> ControlerParameters;
        /// <summary>
        /// Options from the latest configuration read. The constructor sets an empty list and Read
        /// replaces it. Until Read has run, every option lookup in IsAutoFreshEnabled,
        /// IsTXVBoostCircuitIn and ResolveDependencies finds nothing.
        /// </summary>
        public static List<ConfigOption> ControlerConfigOptions; //StatusGen

        //StatusGen
        readonly ConfigurationData cfgData;

        /// <summary>
        /// Empties the shared lists, prepares the configuration reader and selects the attributes
        /// that become parameters. An attribute is kept only if it matches CommonData.SysType, is
        /// flagged IsParam, has ReadWrite access of ReadWrite or Both, and the current
        /// DatacorderSoftwareRev lies between FirstRelease and LastRelease inclusive. For example,
        /// with rev 12 an attribute spanning 10 to 12 is kept and one spanning 13 to 20 is dropped.
        /// Failures are logged and reported through CommonData.CommunicationMessage rather than
        /// thrown, so a caller only sees them through that message or an empty parameter list.
        /// </summary>
        public ControllerParams()
        {
            // The list resets come first and the attribute filter comes last. An exception from
            // configuration initialization therefore leaves the lists empty and the attribute
            // selection unchanged.
            try
            {
                // The dependency lists are reset here as well. InitializeDependencies must
                // therefore run after any new instance is created; otherwise InitializeParam
                // attaches empty lockout lists and every parameter resolves as unconditionally
                // visible.
                ParamValues = new List<ParamValue>();
                ValueDependencies = new List<ParamValueDependency>();
                ParamDependencies = new List<ParamDependency>();
                // Emptied so that InitializeParam builds the parameters from scratch for the
                // attributes this constructor selects.
                ControlerParameters = new List<ControllerParameter>();

                //StatusGen
                ControlerConfigOptions = new List<ConfigOption>();
                // Created before the platform branch, so the initialization below and the later
                // ReadCurrentModel call in Read use the same reader object.
                cfgData = new ConfigurationData();

                //DataLINE does not need to overwrite the cache for Config Options, as
                //Config Options are not written from DataLINE
               
                //Although Controller Parameters has config options bundled in the
                //Config options data file, it is assumed that, only the tablet
                //version writes the cfgData.
                if (Xamarin.Forms.Device.RuntimePlatform == Device.Android || Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                {
                    // Android and iOS take this initialization. Every other runtime platform falls
                    // through to the general one in the else branch.
                    cfgData.InitializeConfigurationForML5();
                }
                else
                {
                    // Used for any platform value other than Android or iOS, including platforms
                    // not named here.
                    cfgData.InitializeConfiguration();
                }

                //filter by system type, check if configuration then compare the current software rev to the
                //first/last rev of the attribute
                //Filter using both ReadWrite = 1 (ReadWrite) or 3 (Both)
                ControllerParamAttributes = ServiceFactory.ActiveStrategy.Attributes.FindAll(item => item.SystemType == CommonData.SysType && item.IsParam && item.FirstRelease <= CommonData.DatacorderSoftwareRev
                                                                                      && item.LastRelease >= CommonData.DatacorderSoftwareRev
                                                                                      && (item.ReadWrite == Accessbility.ReadWrite || item.ReadWrite == Accessbility.Both));
            }
            catch (CCNException ex)
            {
                // CCN exceptions get their own status text. The constructor still completes, so
                // the caller receives an object whose lists were reset but whose attribute
                // selection may not be current.
                MessageLogger.HandleException(ex);
                // The message replaces whatever status was shown before, which is the only signal
                // the caller gets that construction failed.
                CommonData.CommunicationMessage = DravoVio.Common.Resources.MessageResource.CP_CCNErrorMessage;
            }
            catch (Exception ex)
            {
                // Any other exception is logged with the generic unknown-error text. As with the
                // CCN case, nothing is rethrown.
                MessageLogger.HandleException(ex);
                CommonData.CommunicationMessage = DravoVio.Common.Resources.MessageResource.CP_UnknownErrorMessage;
            }
        }

        /// <summary>
        /// Fills ParamValues with the code and label tables for every known parameter number, then
        /// creates one ControllerParameter per selected attribute with its lockouts attached. It
        /// needs the constructor to have created the lists and InitializeDependencies to have
        /// filled the lockout tables first. Any exception, including one from a list that was never
        /// created, is rethrown as OnLineProcessingException. Entries are only appended, so a
        /// second call on the same instance doubles both ParamValues and ControlerParameters.
        /// </summary>
        public static void InitializeParam()
        {
            try
            {
                // Start and end log lines bracket the whole build, so a missing end line in the
                // log marks a failure inside it.
                MessageLogger.LogMessage("Start of InitializeParam..");

                //Defrost Interval
                ParamValues.Add(new ParamValue(16, 0, "3 Hours")); //3
                // Codes are positions, not hours. Code 0 is 3 hours, code 3 is 12 hours and code 4
                // jumps to 24, while code 5 turns the interval off. The stored code cannot be
                // turned into hours by arithmetic, only by this table.
                ParamValues.Add(new ParamValue(16, 1, "6 Hours")); //6
                ParamValues.Add(new ParamValue(16, 2, "9 Hours")); //9
                ParamValues.Add(new ParamValue(16, 3, "12 Hours")); //12
                ParamValues.Add(new ParamValue(16, 4, "24 Hours")); //24
                ParamValues.Add(new ParamValue(16, 5, "OFF")); //OFF

                //Temperature Measurements
                ParamValues.Add(new ParamValue(17, 0, "C")); // Celsius
                // Only codes 0 and 1 exist for this unit setting. Any other code read from the
                // controller has no label under parameter 17.
                ParamValues.Add(new ParamValue(17, 1, "F")); // Fahrenheit

                //Cool Unit
                ParamValues.Add(new ParamValue(18, 0, "Full Cooling")); // Cooling - Full Cool
                // Codes 0 to 3 run from the most cooling to none. Parameters 125 and 192 reuse the
                // same codes with shorter labels.
                ParamValues.Add(new ParamValue(18, 1, "Partial Cooling")); // Cooling-Partial Cool
                ParamValues.Add(new ParamValue(18, 2, "Evaporator Only")); // Evaporator Only
                ParamValues.Add(new ParamValue(18, 3, "Full System Shutdown")); // Full System Shutdown

                //Quick Pull Down
                ParamValues.Add(new ParamValue(19, 0, "+/- .5 C")); // +/- .5 C
                // Code n stands for a band of (n + 1) × 0.5 C. Code 0 is .5 C and code 3 is 2.0 C.
                ParamValues.Add(new ParamValue(19, 1, "+/- 1 C")); //+/- 1 C
                ParamValues.Add(new ParamValue(19, 2, "+/- 1.5 C")); // +/- 1.5 C
                ParamValues.Add(new ParamValue(19, 3, "+/- 2.0 C")); // +/- 2.0 C


                //Restart Delay
                ParamValues.Add(new ParamValue(20, 0, "0 Secs")); //0
                // The delay in seconds is three times the code. Code 5 is 15 seconds and code 7,
                // the highest, is 21 seconds.
                ParamValues.Add(new ParamValue(20, 1, "3 Secs")); //3
                ParamValues.Add(new ParamValue(20, 2, "6 Secs")); //6
                ParamValues.Add(new ParamValue(20, 3, "9 Secs")); //9
                ParamValues.Add(new ParamValue(20, 4, "12 Secs")); //12
                ParamValues.Add(new ParamValue(20, 5, "15 Secs")); //15
                ParamValues.Add(new ParamValue(20, 6, "18 Secs")); //18
                ParamValues.Add(new ParamValue(20, 7, "21 Secs")); //21


                //Current Limit Set Point
                ParamValues.Add(new ParamValue(21, 0, "15/30 Amps")); // 15/30 Amps
                // Each step adds 2 amps to the first figure and 4 to the second, and the second is
                // twice the first. Code 4 is therefore 23/46.
                ParamValues.Add(new ParamValue(21, 1, "17/34 Amps")); // 17/34 Amps
                ParamValues.Add(new ParamValue(21, 2, "19/38 Amps")); // 19/38 Amps
                ParamValues.Add(new ParamValue(21, 3, "21/42 Amps")); // 21/42 Amps
                ParamValues.Add(new ParamValue(21, 4, "23/46 Amps")); // 23/46 Amps


                //Manual High Speed Evap Fan
                ParamValues.Add(new ParamValue(22, 0, "OFF")); // OFF
                // Here the code equals the percentage itself. Valid codes are 0, 65 through 95 and
                // 101; codes 1 to 64 and 96 to 100 have no label.
                ParamValues.Add(new ParamValue(22, 65, "65%")); // 65%
                ParamValues.Add(new ParamValue(22, 66, "66%")); // 66%
                ParamValues.Add(new ParamValue(22, 67, "67%")); // 67%
                ParamValues.Add(new ParamValue(22, 68, "68%")); // 68%
                ParamValues.Add(new ParamValue(22, 69, "69%")); // 69%
                ParamValues.Add(new ParamValue(22, 70, "70%")); // 70%
                ParamValues.Add(new ParamValue(22, 71, "71%")); // 71%
                ParamValues.Add(new ParamValue(22, 72, "72%")); // 72%
                ParamValues.Add(new ParamValue(22, 73, "73%")); // 73%
                ParamValues.Add(new ParamValue(22, 74, "74%")); // 74%
                ParamValues.Add(new ParamValue(22, 75, "75%")); // 75%
                ParamValues.Add(new ParamValue(22, 76, "76%")); // 76%
                ParamValues.Add(new ParamValue(22, 77, "77%")); // 77%
                ParamValues.Add(new ParamValue(22, 78, "78%")); // 78%
                ParamValues.Add(new ParamValue(22, 79, "79%")); // 79%
                ParamValues.Add(new ParamValue(22, 80, "80%")); // 80%
                ParamValues.Add(new ParamValue(22, 81, "81%")); // 81%
                ParamValues.Add(new ParamValue(22, 82, "82%")); // 82%
                ParamValues.Add(new ParamValue(22, 83, "83%")); // 83%
                ParamValues.Add(new ParamValue(22, 84, "84%")); // 84%
                ParamValues.Add(new ParamValue(22, 85, "85%")); // 85%
                ParamValues.Add(new ParamValue(22, 86, "86%")); // 86%
                ParamValues.Add(new ParamValue(22, 87, "87%")); // 87%
                ParamValues.Add(new ParamValue(22, 88, "88%")); // 88%
                ParamValues.Add(new ParamValue(22, 89, "89%")); // 89%
                ParamValues.Add(new ParamValue(22, 90, "90%")); // 90%
                ParamValues.Add(new ParamValue(22, 91, "91%")); // 91%
                ParamValues.Add(new ParamValue(22, 92, "92%")); // 92%
                ParamValues.Add(new ParamValue(22, 93, "93%")); // 93%
                ParamValues.Add(new ParamValue(22, 94, "94%")); // 94%
                ParamValues.Add(new ParamValue(22, 95, "95%")); // 95%
                // Code 101 lies outside the percentage range. In the value lockouts it is the one
                // code of parameter 22 without an entry, so it is shown whenever values are
                // resolved.
                ParamValues.Add(new ParamValue(22, 101, "HUM TEST")); // HUM TEST


                //High Speed Evap Fan
                ParamValues.Add(new ParamValue(23, 0, "OFF")); // OFF
                // Two codes only. Parameter 23 as a whole is shown only while option 158 is at
                // setting 1 or 2.
                ParamValues.Add(new ParamValue(23, 1, "ON")); // ON


                //Hot Gas Valve Selection
                ParamValues.Add(new ParamValue(24, 0, "NOR")); // NOR
                // Two codes only. Parameter 24 is shown only while option 164 is at setting 1.
                ParamValues.Add(new ParamValue(24, 1, "BULB")); // BULB

                //Buzzer Alert Level
                ParamValues.Add(new ParamValue(25, 0, "ALT")); // ALT
                // Buzzer codes run from 0 to 2. Like parameter 24, this parameter depends on
                // option 164 at setting 1.
                ParamValues.Add(new ParamValue(25, 1, "LOW")); // LOW
                ParamValues.Add(new ParamValue(25, 2, "HIGH")); // HIGH

                #region 03 Project - "Generator for Global 1.5"

                // Parameter 123 repeats the interval codes of parameter 16 and adds codes 6 and 7
                // below. A code valid for 123 can therefore be unlabelled under 16.
                ParamValues.Add(new ParamValue(123, 0, "3 Hours")); //3
                ParamValues.Add(new ParamValue(123, 1, "6 Hours")); //6
                ParamValues.Add(new ParamValue(123, 2, "9 Hours")); //9
                ParamValues.Add(new ParamValue(123, 3, "12 Hours")); //12
                ParamValues.Add(new ParamValue(123, 4, "24 Hours")); //24
                ParamValues.Add(new ParamValue(123, 5, "OFF")); //OFF
                                                                      //Templates with EAZI-DEF are new and need an add Auto and Auto Plus option              
                ParamValues.Add(new ParamValue(123, 6, "AUTO"));
                // Code 7 is the last label for 123; parameters 190 and 4977 add code 8 as well.
                // The value lockouts show code 7 here only while option 720 is at setting 0.
                ParamValues.Add(new ParamValue(123, 7, "PuLS"));

                //Temperature Measurements
                ParamValues.Add(new ParamValue(124, 0, "C")); // Celsius
                // Same two unit codes as parameter 17, filed under 124.
                ParamValues.Add(new ParamValue(124, 1, "F")); // Fahrenheit

                //Cool Unit
                ParamValues.Add(new ParamValue(125, 0, "Full Cool")); // Cooling - Full Cool
                // Same codes 0 to 3 as parameter 18 but with different labels, so the text shown
                // depends on which parameter number the lookup uses.
                ParamValues.Add(new ParamValue(125, 1, "Partial Cool")); // Cooling-Partial Cool
                ParamValues.Add(new ParamValue(125, 2, "Evap Fan Only")); // Evaporator Only
                ParamValues.Add(new ParamValue(125, 3, "All Units Off")); // Full System Shutdown

                //Quick Pull Down
                ParamValues.Add(new ParamValue(126, 0, ".5C/0.9F")); // +/- .5 C
                // Each Fahrenheit figure is the Celsius band times 1.8, for example 1.5 × 1.8 =
                // 2.7. The codes 0 to 3 match those of parameter 19.
                ParamValues.Add(new ParamValue(126, 1, "1C/1.8F")); // +/- 1.0 C
                ParamValues.Add(new ParamValue(126, 2, "1.5C/2.7F")); // +/- 1.5 C
                ParamValues.Add(new ParamValue(126, 3, "2C/3.6F")); // +/- 2.0 C


                //Restart Delay
                ParamValues.Add(new ParamValue(127, 0, "0 Secs")); //0
                // Same 3-second steps as parameter 20, so code 3 gives 9 seconds.
                ParamValues.Add(new ParamValue(127, 1, "3 Secs")); //3
                ParamValues.Add(new ParamValue(127, 2, "6 Secs")); //6
                ParamValues.Add(new ParamValue(127, 3, "9 Secs")); //9
                ParamValues.Add(new ParamValue(127, 4, "12 Secs")); //12
                ParamValues.Add(new ParamValue(127, 5, "15 Secs")); //15
                ParamValues.Add(new ParamValue(127, 6, "18 Secs")); //18
                ParamValues.Add(new ParamValue(127, 7, "21 Secs")); //21


                //Current Limit Set Point
                ParamValues.Add(new ParamValue(128, 0, "15/30 Amps")); // 15/30 Amps
                // The first five codes repeat parameter 21's table. Codes 5 and 6 extend it beyond
                // what parameter 21 offers.
                ParamValues.Add(new ParamValue(128, 1, "17/34 Amps")); // 17/34 Amps
                ParamValues.Add(new ParamValue(128, 2, "19/38 Amps")); // 19/38 Amps
                ParamValues.Add(new ParamValue(128, 3, "21/42 Amps")); // 21/42 Amps
                ParamValues.Add(new ParamValue(128, 4, "23/46 Amps")); // 23/46 Amps
                // Codes 5 and 6 come after 23/46 but stand for 13.5/27 and 18/36, so code order is
                // not amp order. Value lockouts show both codes only while option 132 is at
                // setting 1; codes 0 to 4 have no lockout.
                ParamValues.Add(new ParamValue(128, 5, "13.5/27 Amps")); // 13.5/27 Amps
                ParamValues.Add(new ParamValue(128, 6, "18/36 Amps")); // 18/36 Amps


                //Manual High Speed Evap Fan
                ParamValues.Add(new ParamValue(129, 0, "OFF")); // OFF
                // Code 1 carries a text label instead of a percentage. It is the only code
                // parameter 129 adds beyond parameter 22's set.
                ParamValues.Add(new ParamValue(129, 1, "tESt"));
                ParamValues.Add(new ParamValue(129, 65, "65%")); // 65%
                ParamValues.Add(new ParamValue(129, 66, "66%")); // 66%
                ParamValues.Add(new ParamValue(129, 67, "67%")); // 67%
                ParamValues.Add(new ParamValue(129, 68, "68%")); // 68%
                ParamValues.Add(new ParamValue(129, 69, "69%")); // 69%
                ParamValues.Add(new ParamValue(129, 70, "70%")); // 70%
                ParamValues.Add(new ParamValue(129, 71, "71%")); // 71%
                ParamValues.Add(new ParamValue(129, 72, "72%")); // 72%
                ParamValues.Add(new ParamValue(129, 73, "73%")); // 73%
                ParamValues.Add(new ParamValue(129, 74, "74%")); // 74%
                ParamValues.Add(new ParamValue(129, 75, "75%")); // 75%
                ParamValues.Add(new ParamValue(129, 76, "76%")); // 76%
                ParamValues.Add(new ParamValue(129, 77, "77%")); // 77%
                ParamValues.Add(new ParamValue(129, 78, "78%")); // 78%
                ParamValues.Add(new ParamValue(129, 79, "79%")); // 79%
                ParamValues.Add(new ParamValue(129, 80, "80%")); // 80%
                ParamValues.Add(new ParamValue(129, 81, "81%")); // 81%
                ParamValues.Add(new ParamValue(129, 82, "82%")); // 82%
                ParamValues.Add(new ParamValue(129, 83, "83%")); // 83%
                ParamValues.Add(new ParamValue(129, 84, "84%")); // 84%
                ParamValues.Add(new ParamValue(129, 85, "85%")); // 85%
                ParamValues.Add(new ParamValue(129, 86, "86%")); // 86%
                ParamValues.Add(new ParamValue(129, 87, "87%")); // 87%
                ParamValues.Add(new ParamValue(129, 88, "88%")); // 88%
                ParamValues.Add(new ParamValue(129, 89, "89%")); // 89%
                ParamValues.Add(new ParamValue(129, 90, "90%")); // 90%
                ParamValues.Add(new ParamValue(129, 91, "91%")); // 91%
                ParamValues.Add(new ParamValue(129, 92, "92%")); // 92%
                ParamValues.Add(new ParamValue(129, 93, "93%")); // 93%
                ParamValues.Add(new ParamValue(129, 94, "94%")); // 94%
                ParamValues.Add(new ParamValue(129, 95, "95%")); // 95%
                // Code 101 here has a lockout only on option 128, setting 1. Unlike the percentage
                // codes, it cannot be shown through option 96.
                ParamValues.Add(new ParamValue(129, 101, "htESt")); // HUM TEST


                //High Speed Evap Fan
                ParamValues.Add(new ParamValue(131, 0, "OFF")); // OFF
                // Shown only while option 114 is at setting 1 or 2.
                ParamValues.Add(new ParamValue(131, 1, "ON")); // ON


                //Hot Gas Valve Selection
                ParamValues.Add(new ParamValue(132, 0, "NOR")); // NOR
                // Parameter 132 is gated by option 121 at setting 1.
                ParamValues.Add(new ParamValue(132, 1, "BULB")); // BULB

                //Buzzer Alert Level
                ParamValues.Add(new ParamValue(133, 0, "ALT")); // ALT
                // Parameter 133 uses the same option 121 gate as 132.
                ParamValues.Add(new ParamValue(133, 1, "LOW")); // LOW
                ParamValues.Add(new ParamValue(133, 2, "HIGH")); // HIGH

                #endregion

                #region Project - "Global 1.5 Release #2" DCN - 2247
                //Defrost Interval
                ParamValues.Add(new ParamValue(190, 0, "3 Hours")); //3
                // Parameter 190 repeats the interval table with the same codes and adds code 8
                // below. Its value lockouts reference options 395, 345, 721 and 1040.
                ParamValues.Add(new ParamValue(190, 1, "6 Hours")); //6
                ParamValues.Add(new ParamValue(190, 2, "9 Hours")); //9
                ParamValues.Add(new ParamValue(190, 3, "12 Hours")); //12
                ParamValues.Add(new ParamValue(190, 4, "24 Hours")); //24 
                ParamValues.Add(new ParamValue(190, 5, "OFF")); //OFF

                //Templates with EAZI-DEF are new and need an add Auto and Auto Plus option              
                ParamValues.Add(new ParamValue(190, 6, "AUTO"));
                ParamValues.Add(new ParamValue(190, 7, "PuLS"));
                // Code 8 is shown only while option 1040 is at setting 1.
                ParamValues.Add(new ParamValue(190, 8, "AUTO2"));

                //Temperature Measurements
                ParamValues.Add(new ParamValue(191, 0, "C")); // Celsius
                // Unit codes as before. The value lockouts that reference options 383 and 384
                // belong to other parameters, not to 191.
                ParamValues.Add(new ParamValue(191, 1, "F")); // Fahrenheit

                //Cool Unit
                if (CommonData.SysType != SystemType.PurgeTemperature)
                {
                    // Not applicable for PurgeTemperature system type
                    ParamValues.Add(new ParamValue(192, 0, "Full Cool")); // Cooling - Full Cool
                    // Skipped for PurgeTemperature, so for that system type parameter 192 offers
                    // only codes 2 and 3. The test reads CommonData.SysType at the moment
                    // InitializeParam runs.
                    ParamValues.Add(new ParamValue(192, 1, "Partial Cool")); // Cooling-Partial Cool
                }

                // Codes 2 and 3 keep their numbers for every system type. Dropping codes 0 and 1
                // leaves a gap in the codes rather than renumbering the remaining ones.
                ParamValues.Add(new ParamValue(192, 2, "Evap Fan Only")); // Evaporator Only
                ParamValues.Add(new ParamValue(192, 3, "All Units Off")); // Full System Shutdown

                //Quick Pull Down
                ParamValues.Add(new ParamValue(193, 0, "+/- .5C/0.9F")); // +/- .5 C
                // Labels carry both units, with the Fahrenheit figure equal to 1.8 times the
                // Celsius band, as under parameter 126.
                ParamValues.Add(new ParamValue(193, 1, "+/- 1C/1.8F")); // +/- 1.0 C
                ParamValues.Add(new ParamValue(193, 2, "+/- 1.5C/2.7F")); // +/- 1.5 C
                ParamValues.Add(new ParamValue(193, 3, "+/- 2.0C/3.6F")); // +/- 2.0 C

                //Restart Delay
                ParamValues.Add(new ParamValue(194, 0, "0 Secs")); //0
                // Same 3-second delay steps, codes 0 to 7.
                ParamValues.Add(new ParamValue(194, 1, "3 Secs")); //3
                ParamValues.Add(new ParamValue(194, 2, "6 Secs")); //6
                ParamValues.Add(new ParamValue(194, 3, "9 Secs")); //9
                ParamValues.Add(new ParamValue(194, 4, "12 Secs")); //12
                ParamValues.Add(new ParamValue(194, 5, "15 Secs")); //15
                ParamValues.Add(new ParamValue(194, 6, "18 Secs")); //18
                ParamValues.Add(new ParamValue(194, 7, "21 Secs")); //21


                //Current Limit Set Point
                ParamValues.Add(new ParamValue(195, 0, "15/30 Amps")); // 15/30 Amps
                // The same seven current-limit codes as parameter 128. Codes 5 and 6 here are
                // shown only while option 377 is at setting 1.
                ParamValues.Add(new ParamValue(195, 1, "17/34 Amps")); // 17/34 Amps
                ParamValues.Add(new ParamValue(195, 2, "19/38 Amps")); // 19/38 Amps
                ParamValues.Add(new ParamValue(195, 3, "21/42 Amps")); // 21/42 Amps
                ParamValues.Add(new ParamValue(195, 4, "23/46 Amps")); // 23/46 Amps
                ParamValues.Add(new ParamValue(195, 5, "13.5/27 Amps")); // 13.5/27 Amps
                ParamValues.Add(new ParamValue(195, 6, "18/36 Amps")); // 18/36 Amps


                //Manual High Speed Evap Fan
                ParamValues.Add(new ParamValue(196, 0, "OFF")); // OFF
                // Mirrors parameter 129 code for code. Its value lockouts use options 338 (setting
                // 0) and 370 (setting 1) in place of 96 and 128.
                ParamValues.Add(new ParamValue(196, 1, "tESt"));
                ParamValues.Add(new ParamValue(196, 65, "65%")); // 65%
                ParamValues.Add(new ParamValue(196, 66, "66%")); // 66%
                ParamValues.Add(new ParamValue(196, 67, "67%")); // 67%
                ParamValues.Add(new ParamValue(196, 68, "68%")); // 68%
                ParamValues.Add(new ParamValue(196, 69, "69%")); // 69%
                ParamValues.Add(new ParamValue(196, 70, "70%")); // 70%
                ParamValues.Add(new ParamValue(196, 71, "71%")); // 71%
                ParamValues.Add(new ParamValue(196, 72, "72%")); // 72%
                ParamValues.Add(new ParamValue(196, 73, "73%")); // 73%
                ParamValues.Add(new ParamValue(196, 74, "74%")); // 74%
                ParamValues.Add(new ParamValue(196, 75, "75%")); // 75%
                ParamValues.Add(new ParamValue(196, 76, "76%")); // 76%
                ParamValues.Add(new ParamValue(196, 77, "77%")); // 77%
                ParamValues.Add(new ParamValue(196, 78, "78%")); // 78%
                ParamValues.Add(new ParamValue(196, 79, "79%")); // 79%
                ParamValues.Add(new ParamValue(196, 80, "80%")); // 80%
                ParamValues.Add(new ParamValue(196, 81, "81%")); // 81%
                ParamValues.Add(new ParamValue(196, 82, "82%")); // 82%
                ParamValues.Add(new ParamValue(196, 83, "83%")); // 83%
                ParamValues.Add(new ParamValue(196, 84, "84%")); // 84%
                ParamValues.Add(new ParamValue(196, 85, "85%")); // 85%
                ParamValues.Add(new ParamValue(196, 86, "86%")); // 86%
                ParamValues.Add(new ParamValue(196, 87, "87%")); // 87%
                ParamValues.Add(new ParamValue(196, 88, "88%")); // 88%
                ParamValues.Add(new ParamValue(196, 89, "89%")); // 89%
                ParamValues.Add(new ParamValue(196, 90, "90%")); // 90%
                ParamValues.Add(new ParamValue(196, 91, "91%")); // 91%
                ParamValues.Add(new ParamValue(196, 92, "92%")); // 92%
                ParamValues.Add(new ParamValue(196, 93, "93%")); // 93%
                ParamValues.Add(new ParamValue(196, 94, "94%")); // 94%
                ParamValues.Add(new ParamValue(196, 95, "95%")); // 95%
                // As under 129, code 101 here can be shown only through option 370 at setting 1.
                ParamValues.Add(new ParamValue(196, 101, "htESt")); // HUM TEST


                //High Speed Evap Fan
                ParamValues.Add(new ParamValue(197, 0, "OFF")); // OFF
                // Parameter 197 is shown only while option 356 is at setting 1 or 2.
                ParamValues.Add(new ParamValue(197, 1, "ON")); // ON


                //Hot Gas Valve Selection
                ParamValues.Add(new ParamValue(198, 0, "NOR")); // NOR
                // Parameter 198 needs option 363 at setting 1.
                ParamValues.Add(new ParamValue(198, 1, "BULB")); // BULB

                //Buzzer Alert Level
                ParamValues.Add(new ParamValue(199, 0, "ALT")); // ALT
                // Parameter 199 needs option 363 at setting 1, like 198 and 200.
                ParamValues.Add(new ParamValue(199, 1, "LOW")); // LOW
                ParamValues.Add(new ParamValue(199, 2, "HIGH")); // HIGH
                #endregion
                #region Project - "PT Micro #1 - Main (N)" DCN - 2279

                //Heater Off Temp.
                ParamValues.Add(new ParamValue(1218, 0, "OFF")); //OFF
                // Five text states coded 0 to 4. The whole parameter is shown only while option
                // 386 is at setting 1 or 2.
                ParamValues.Add(new ParamValue(1218, 1, "Delay")); //Delay
                ParamValues.Add(new ParamValue(1218, 2, "User")); //User
                ParamValues.Add(new ParamValue(1218, 3, "Test")); //Test
                ParamValues.Add(new ParamValue(1218, 4, "GasLimit")); //GasLimit

                //Fixed Exhaust Rate
                ParamValues.Add(new ParamValue(1219, 0, "0 CMH")); // 0
                // The code is the flow itself, while the trailing comments count list positions.
                // Because 25 and 75 are absent from this table, position 5 is 30 CMH and position
                // 14 is 80 CMH, so position and code disagree from 25 onward.
                ParamValues.Add(new ParamValue(1219, 5, "5 CMH")); // 1
                ParamValues.Add(new ParamValue(1219, 10, "10 CMH")); // 2
                ParamValues.Add(new ParamValue(1219, 15, "15 CMH")); // 3
                ParamValues.Add(new ParamValue(1219, 20, "20 CMH")); // 4
                ParamValues.Add(new ParamValue(1219, 30, "30 CMH")); // 5
                ParamValues.Add(new ParamValue(1219, 35, "35 CMH")); // 6
                ParamValues.Add(new ParamValue(1219, 40, "40 CMH")); // 7
                ParamValues.Add(new ParamValue(1219, 45, "45 CMH")); // 8
                ParamValues.Add(new ParamValue(1219, 50, "50 CMH")); // 9
                ParamValues.Add(new ParamValue(1219, 55, "55 CMH")); // 10
                ParamValues.Add(new ParamValue(1219, 60, "60 CMH")); // 11
                ParamValues.Add(new ParamValue(1219, 65, "65 CMH")); // 12
                ParamValues.Add(new ParamValue(1219, 70, "70 CMH")); // 13
                // After 70 the next code is 80. A controller value of 75 therefore finds no label
                // under 1219.
                ParamValues.Add(new ParamValue(1219, 80, "80 CMH")); // 14
                ParamValues.Add(new ParamValue(1219, 85, "85 CMH")); // 15
                ParamValues.Add(new ParamValue(1219, 90, "90 CMH")); // 16
                ParamValues.Add(new ParamValue(1219, 95, "95 CMH")); // 17
                ParamValues.Add(new ParamValue(1219, 100, "100 CMH")); // 18
                ParamValues.Add(new ParamValue(1219, 105, "105 CMH")); // 19
                ParamValues.Add(new ParamValue(1219, 110, "110 CMH")); // 20
                ParamValues.Add(new ParamValue(1219, 115, "115 CMH")); // 21
                ParamValues.Add(new ParamValue(1219, 120, "120 CMH")); // 22
                ParamValues.Add(new ParamValue(1219, 125, "125 CMH")); // 23
                ParamValues.Add(new ParamValue(1219, 130, "130 CMH")); // 24
                ParamValues.Add(new ParamValue(1219, 135, "135 CMH")); // 25
                ParamValues.Add(new ParamValue(1219, 140, "140 CMH")); // 26
                ParamValues.Add(new ParamValue(1219, 145, "145 CMH")); // 27
                ParamValues.Add(new ParamValue(1219, 150, "150 CMH")); // 28
                ParamValues.Add(new ParamValue(1219, 155, "155 CMH")); // 29
                ParamValues.Add(new ParamValue(1219, 160, "160 CMH")); // 30
                ParamValues.Add(new ParamValue(1219, 165, "165 CMH")); // 31
                ParamValues.Add(new ParamValue(1219, 170, "170 CMH")); // 32
                ParamValues.Add(new ParamValue(1219, 175, "175 CMH")); // 33
                ParamValues.Add(new ParamValue(1219, 180, "180 CMH")); // 34
                ParamValues.Add(new ParamValue(1219, 185, "185 CMH")); // 35
                ParamValues.Add(new ParamValue(1219, 190, "190 CMH")); // 36
                ParamValues.Add(new ParamValue(1219, 195, "195 CMH")); // 37
                ParamValues.Add(new ParamValue(1219, 200, "200 CMH")); // 38
                ParamValues.Add(new ParamValue(1219, 205, "205 CMH")); // 39
                ParamValues.Add(new ParamValue(1219, 210, "210 CMH")); // 40
                ParamValues.Add(new ParamValue(1219, 215, "215 CMH")); // 41
                // The last entry is position 42 with code 220. Parameter 1224 reaches position 44
                // because its table includes 25 and 75.
                ParamValues.Add(new ParamValue(1219, 220, "220 CMH")); // 42

                //Deliver Time
                ParamValues.Add(new ParamValue(1220, 1, "1 Hours"));
                // The code equals the number of hours, from 1 to 72. There is no code 0, so a
                // stored zero has no label.
                ParamValues.Add(new ParamValue(1220, 2, "2 Hours"));
                ParamValues.Add(new ParamValue(1220, 3, "3 Hours"));
                ParamValues.Add(new ParamValue(1220, 4, "4 Hours"));
                ParamValues.Add(new ParamValue(1220, 5, "5 Hours"));
                ParamValues.Add(new ParamValue(1220, 6, "6 Hours"));
                ParamValues.Add(new ParamValue(1220, 7, "7 Hours"));
                ParamValues.Add(new ParamValue(1220, 8, "8 Hours"));
                ParamValues.Add(new ParamValue(1220, 9, "9 Hours"));
                ParamValues.Add(new ParamValue(1220, 10, "10 Hours"));
                ParamValues.Add(new ParamValue(1220, 11, "11 Hours"));
                ParamValues.Add(new ParamValue(1220, 12, "12 Hours"));
                ParamValues.Add(new ParamValue(1220, 13, "13 Hours"));
                ParamValues.Add(new ParamValue(1220, 14, "14 Hours"));
                ParamValues.Add(new ParamValue(1220, 15, "15 Hours"));
                ParamValues.Add(new ParamValue(1220, 16, "16 Hours"));
                ParamValues.Add(new ParamValue(1220, 17, "17 Hours"));
                ParamValues.Add(new ParamValue(1220, 18, "18 Hours"));
                ParamValues.Add(new ParamValue(1220, 19, "19 Hours"));
                ParamValues.Add(new ParamValue(1220, 20, "20 Hours"));
                ParamValues.Add(new ParamValue(1220, 21, "21 Hours"));
                ParamValues.Add(new ParamValue(1220, 22, "22 Hours"));
                ParamValues.Add(new ParamValue(1220, 23, "23 Hours"));
                ParamValues.Add(new ParamValue(1220, 24, "24 Hours"));
                ParamValues.Add(new ParamValue(1220, 25, "25 Hours"));
                ParamValues.Add(new ParamValue(1220, 26, "26 Hours"));
                ParamValues.Add(new ParamValue(1220, 27, "27 Hours"));
                ParamValues.Add(new ParamValue(1220, 28, "28 Hours"));
                ParamValues.Add(new ParamValue(1220, 29, "29 Hours"));
                ParamValues.Add(new ParamValue(1220, 30, "30 Hours"));
                ParamValues.Add(new ParamValue(1220, 31, "31 Hours"));
                ParamValues.Add(new ParamValue(1220, 32, "32 Hours"));
                ParamValues.Add(new ParamValue(1220, 33, "33 Hours"));
                ParamValues.Add(new ParamValue(1220, 34, "34 Hours"));
                ParamValues.Add(new ParamValue(1220, 35, "35 Hours"));
                ParamValues.Add(new ParamValue(1220, 36, "36 Hours"));
                ParamValues.Add(new ParamValue(1220, 37, "37 Hours"));
                ParamValues.Add(new ParamValue(1220, 38, "38 Hours"));
                ParamValues.Add(new ParamValue(1220, 39, "39 Hours"));
                ParamValues.Add(new ParamValue(1220, 40, "40 Hours"));
                ParamValues.Add(new ParamValue(1220, 41, "41 Hours"));
                ParamValues.Add(new ParamValue(1220, 42, "42 Hours"));
                ParamValues.Add(new ParamValue(1220, 43, "43 Hours"));
                ParamValues.Add(new ParamValue(1220, 44, "44 Hours"));
                ParamValues.Add(new ParamValue(1220, 45, "45 Hours"));
                ParamValues.Add(new ParamValue(1220, 46, "46 Hours"));
                ParamValues.Add(new ParamValue(1220, 47, "47 Hours"));
                ParamValues.Add(new ParamValue(1220, 48, "48 Hours"));
                ParamValues.Add(new ParamValue(1220, 49, "49 Hours"));
                ParamValues.Add(new ParamValue(1220, 50, "50 Hours"));
                ParamValues.Add(new ParamValue(1220, 51, "51 Hours"));
                ParamValues.Add(new ParamValue(1220, 52, "52 Hours"));
                ParamValues.Add(new ParamValue(1220, 53, "53 Hours"));
                ParamValues.Add(new ParamValue(1220, 54, "54 Hours"));
                ParamValues.Add(new ParamValue(1220, 55, "55 Hours"));
                ParamValues.Add(new ParamValue(1220, 56, "56 Hours"));
                ParamValues.Add(new ParamValue(1220, 57, "57 Hours"));
                ParamValues.Add(new ParamValue(1220, 58, "58 Hours"));
                ParamValues.Add(new ParamValue(1220, 59, "59 Hours"));
                ParamValues.Add(new ParamValue(1220, 60, "60 Hours"));
                ParamValues.Add(new ParamValue(1220, 61, "61 Hours"));
                ParamValues.Add(new ParamValue(1220, 62, "62 Hours"));
                ParamValues.Add(new ParamValue(1220, 63, "63 Hours"));
                ParamValues.Add(new ParamValue(1220, 64, "64 Hours"));
                ParamValues.Add(new ParamValue(1220, 65, "65 Hours"));
                ParamValues.Add(new ParamValue(1220, 66, "66 Hours"));
                ParamValues.Add(new ParamValue(1220, 67, "67 Hours"));
                ParamValues.Add(new ParamValue(1220, 68, "68 Hours"));
                ParamValues.Add(new ParamValue(1220, 69, "69 Hours"));
                ParamValues.Add(new ParamValue(1220, 70, "70 Hours"));
                ParamValues.Add(new ParamValue(1220, 71, "71 Hours"));
                // The table ends at 72. Larger codes are unlabelled.
                ParamValues.Add(new ParamValue(1220, 72, "72 Hours"));

                #endregion

                #region Project - "PT Micro #1 - Remote (R)" DCN - 2280

                //Heater Off Temp.
                ParamValues.Add(new ParamValue(1223, 0, "OFF")); // OFF
                // Same five states as parameter 1218, but this parameter is gated by option 387
                // instead of 386.
                ParamValues.Add(new ParamValue(1223, 1, "Delay")); // Delay
                ParamValues.Add(new ParamValue(1223, 2, "User")); // User
                ParamValues.Add(new ParamValue(1223, 3, "Test")); // Test
                ParamValues.Add(new ParamValue(1223, 4, "GasLimit")); // GasLimit

                //Fixed Exhaust Rate
                ParamValues.Add(new ParamValue(1224, 0, "0 CMH")); // 0
                // Unlike 1219, this table includes 25 and 75 CMH, so position and code stay in
                // step: position n is n × 5 CMH, and position 44 is 220.
                ParamValues.Add(new ParamValue(1224, 5, "5 CMH")); // 1
                ParamValues.Add(new ParamValue(1224, 10, "10 CMH")); // 2
                ParamValues.Add(new ParamValue(1224, 15, "15 CMH")); // 3
                ParamValues.Add(new ParamValue(1224, 20, "20 CMH")); // 4
                ParamValues.Add(new ParamValue(1224, 25, "25 CMH")); // 5
                ParamValues.Add(new ParamValue(1224, 30, "30 CMH")); // 6
                ParamValues.Add(new ParamValue(1224, 35, "35 CMH")); // 7
                ParamValues.Add(new ParamValue(1224, 40, "40 CMH")); // 8
                ParamValues.Add(new ParamValue(1224, 45, "45 CMH")); // 9
                ParamValues.Add(new ParamValue(1224, 50, "50 CMH")); // 10
                ParamValues.Add(new ParamValue(1224, 55, "55 CMH")); // 11
                ParamValues.Add(new ParamValue(1224, 60, "60 CMH")); // 12
                ParamValues.Add(new ParamValue(1224, 65, "65 CMH")); // 13
                ParamValues.Add(new ParamValue(1224, 70, "70 CMH")); // 14
                ParamValues.Add(new ParamValue(1224, 75, "75 CMH")); // 15
                ParamValues.Add(new ParamValue(1224, 80, "80 CMH")); // 16
                ParamValues.Add(new ParamValue(1224, 85, "85 CMH")); // 17
                ParamValues.Add(new ParamValue(1224, 90, "90 CMH")); // 18
                ParamValues.Add(new ParamValue(1224, 95, "95 CMH")); // 19
                ParamValues.Add(new ParamValue(1224, 100, "100 CMH")); // 20
                ParamValues.Add(new ParamValue(1224, 105, "105 CMH")); // 21
                ParamValues.Add(new ParamValue(1224, 110, "110 CMH")); // 22
                ParamValues.Add(new ParamValue(1224, 115, "115 CMH")); // 23
                ParamValues.Add(new ParamValue(1224, 120, "120 CMH")); // 24
                ParamValues.Add(new ParamValue(1224, 125, "125 CMH")); // 25
                ParamValues.Add(new ParamValue(1224, 130, "130 CMH")); // 26
                ParamValues.Add(new ParamValue(1224, 135, "135 CMH")); // 27
                ParamValues.Add(new ParamValue(1224, 140, "140 CMH")); // 28
                ParamValues.Add(new ParamValue(1224, 145, "145 CMH")); // 29
                ParamValues.Add(new ParamValue(1224, 150, "150 CMH")); // 30
                ParamValues.Add(new ParamValue(1224, 155, "155 CMH")); // 31
                ParamValues.Add(new ParamValue(1224, 160, "160 CMH")); // 32
                ParamValues.Add(new ParamValue(1224, 165, "165 CMH")); // 33
                ParamValues.Add(new ParamValue(1224, 170, "170 CMH")); // 34
                ParamValues.Add(new ParamValue(1224, 175, "175 CMH")); // 35
                ParamValues.Add(new ParamValue(1224, 180, "180 CMH")); // 36
                ParamValues.Add(new ParamValue(1224, 185, "185 CMH")); // 37
                ParamValues.Add(new ParamValue(1224, 190, "190 CMH")); // 38
                ParamValues.Add(new ParamValue(1224, 195, "195 CMH")); // 39
                ParamValues.Add(new ParamValue(1224, 200, "200 CMH")); // 40
                ParamValues.Add(new ParamValue(1224, 205, "205 CMH")); // 41
                ParamValues.Add(new ParamValue(1224, 210, "210 CMH")); // 42
                ParamValues.Add(new ParamValue(1224, 215, "215 CMH")); // 43
                // 45 entries in all, codes 0 to 220 in steps of 5.
                ParamValues.Add(new ParamValue(1224, 220, "220 CMH")); // 44

                //Deliver Time
                ParamValues.Add(new ParamValue(1225, 1, "1 Hours"));
                // Same hours table as parameter 1220, gated by option 387 at setting 1 or 2.
                ParamValues.Add(new ParamValue(1225, 2, "2 Hours"));
                ParamValues.Add(new ParamValue(1225, 3, "3 Hours"));
                ParamValues.Add(new ParamValue(1225, 4, "4 Hours"));
                ParamValues.Add(new ParamValue(1225, 5, "5 Hours"));
                ParamValues.Add(new ParamValue(1225, 6, "6 Hours"));
                ParamValues.Add(new ParamValue(1225, 7, "7 Hours"));
                ParamValues.Add(new ParamValue(1225, 8, "8 Hours"));
                ParamValues.Add(new ParamValue(1225, 9, "9 Hours"));
                ParamValues.Add(new ParamValue(1225, 10, "10 Hours"));
                ParamValues.Add(new ParamValue(1225, 11, "11 Hours"));
                ParamValues.Add(new ParamValue(1225, 12, "12 Hours"));
                ParamValues.Add(new ParamValue(1225, 13, "13 Hours"));
                ParamValues.Add(new ParamValue(1225, 14, "14 Hours"));
                ParamValues.Add(new ParamValue(1225, 15, "15 Hours"));
                ParamValues.Add(new ParamValue(1225, 16, "16 Hours"));
                ParamValues.Add(new ParamValue(1225, 17, "17 Hours"));
                ParamValues.Add(new ParamValue(1225, 18, "18 Hours"));
                ParamValues.Add(new ParamValue(1225, 19, "19 Hours"));
                ParamValues.Add(new ParamValue(1225, 20, "20 Hours"));
                ParamValues.Add(new ParamValue(1225, 21, "21 Hours"));
                ParamValues.Add(new ParamValue(1225, 22, "22 Hours"));
                ParamValues.Add(new ParamValue(1225, 23, "23 Hours"));
                ParamValues.Add(new ParamValue(1225, 24, "24 Hours"));
                ParamValues.Add(new ParamValue(1225, 25, "25 Hours"));
                ParamValues.Add(new ParamValue(1225, 26, "26 Hours"));
                ParamValues.Add(new ParamValue(1225, 27, "27 Hours"));
                ParamValues.Add(new ParamValue(1225, 28, "28 Hours"));
                ParamValues.Add(new ParamValue(1225, 29, "29 Hours"));
                ParamValues.Add(new ParamValue(1225, 30, "30 Hours"));
                ParamValues.Add(new ParamValue(1225, 31, "31 Hours"));
                ParamValues.Add(new ParamValue(1225, 32, "32 Hours"));
                ParamValues.Add(new ParamValue(1225, 33, "33 Hours"));
                ParamValues.Add(new ParamValue(1225, 34, "34 Hours"));
                ParamValues.Add(new ParamValue(1225, 35, "35 Hours"));
                ParamValues.Add(new ParamValue(1225, 36, "36 Hours"));
                ParamValues.Add(new ParamValue(1225, 37, "37 Hours"));
                ParamValues.Add(new ParamValue(1225, 38, "38 Hours"));
                ParamValues.Add(new ParamValue(1225, 39, "39 Hours"));
                ParamValues.Add(new ParamValue(1225, 40, "40 Hours"));
                ParamValues.Add(new ParamValue(1225, 41, "41 Hours"));
                ParamValues.Add(new ParamValue(1225, 42, "42 Hours"));
                ParamValues.Add(new ParamValue(1225, 43, "43 Hours"));
                ParamValues.Add(new ParamValue(1225, 44, "44 Hours"));
                ParamValues.Add(new ParamValue(1225, 45, "45 Hours"));
                ParamValues.Add(new ParamValue(1225, 46, "46 Hours"));
                ParamValues.Add(new ParamValue(1225, 47, "47 Hours"));
                ParamValues.Add(new ParamValue(1225, 48, "48 Hours"));
                ParamValues.Add(new ParamValue(1225, 49, "49 Hours"));
                ParamValues.Add(new ParamValue(1225, 50, "50 Hours"));
                ParamValues.Add(new ParamValue(1225, 51, "51 Hours"));
                ParamValues.Add(new ParamValue(1225, 52, "52 Hours"));
                ParamValues.Add(new ParamValue(1225, 53, "53 Hours"));
                ParamValues.Add(new ParamValue(1225, 54, "54 Hours"));
                ParamValues.Add(new ParamValue(1225, 55, "55 Hours"));
                ParamValues.Add(new ParamValue(1225, 56, "56 Hours"));
                ParamValues.Add(new ParamValue(1225, 57, "57 Hours"));
                ParamValues.Add(new ParamValue(1225, 58, "58 Hours"));
                ParamValues.Add(new ParamValue(1225, 59, "59 Hours"));
                ParamValues.Add(new ParamValue(1225, 60, "60 Hours"));
                ParamValues.Add(new ParamValue(1225, 61, "61 Hours"));
                ParamValues.Add(new ParamValue(1225, 62, "62 Hours"));
                ParamValues.Add(new ParamValue(1225, 63, "63 Hours"));
                ParamValues.Add(new ParamValue(1225, 64, "64 Hours"));
                ParamValues.Add(new ParamValue(1225, 65, "65 Hours"));
                ParamValues.Add(new ParamValue(1225, 66, "66 Hours"));
                ParamValues.Add(new ParamValue(1225, 67, "67 Hours"));
                ParamValues.Add(new ParamValue(1225, 68, "68 Hours"));
                ParamValues.Add(new ParamValue(1225, 69, "69 Hours"));
                ParamValues.Add(new ParamValue(1225, 70, "70 Hours"));
                ParamValues.Add(new ParamValue(1225, 71, "71 Hours"));
                ParamValues.Add(new ParamValue(1225, 72, "72 Hours"));

                //Temperature Measurements
                ParamValues.Add(new ParamValue(1228, 0, "C")); // Celsius
                // Code 0 is shown while option 383 is at setting 0 or 2, and code 1 while it is at
                // 0 or 1. At setting 0 both codes are offered.
                ParamValues.Add(new ParamValue(1228, 1, "F")); // Fahrenheit

                //Temperature Measurements
                ParamValues.Add(new ParamValue(1229, 0, "C")); // Celsius
                // Same codes as 1228, but the lockouts use option 384: setting 2 leaves only code
                // 0 and setting 1 only code 1.
                ParamValues.Add(new ParamValue(1229, 1, "F")); // Fahrenheit

                //Echo Thermistor
                ParamValues.Add(new ParamValue(1230, 0, "OFF")); // N
                // OFF and ON are stored as codes 0 and 1, which the trailing N and Y also note.
                // Parameter 1230 is shown while option 390 is at setting 1, 2 or 3.
                ParamValues.Add(new ParamValue(1230, 1, "ON")); // Y

                //Controlling Thermistor
                ParamValues.Add(new ParamValue(1232, 0, "OFF")); // N
                // Parameter 1232 is shown while option 385 is at setting 1, 2 or 3.
                ParamValues.Add(new ParamValue(1232, 1, "ON")); // Y

                //Collector Fan Speed
                ParamValues.Add(new ParamValue(1233, 0, "0%"));
                // The percentage equals the code, from 0 to 19 inclusive: twenty entries.
                ParamValues.Add(new ParamValue(1233, 1, "1%"));
                ParamValues.Add(new ParamValue(1233, 2, "2%"));
                ParamValues.Add(new ParamValue(1233, 3, "3%"));
                ParamValues.Add(new ParamValue(1233, 4, "4%"));
                ParamValues.Add(new ParamValue(1233, 5, "5%"));
                ParamValues.Add(new ParamValue(1233, 6, "6%"));
                ParamValues.Add(new ParamValue(1233, 7, "7%"));
                ParamValues.Add(new ParamValue(1233, 8, "8%"));
                ParamValues.Add(new ParamValue(1233, 9, "9%"));
                ParamValues.Add(new ParamValue(1233, 10, "10%"));
                ParamValues.Add(new ParamValue(1233, 11, "11%"));
                ParamValues.Add(new ParamValue(1233, 12, "12%"));
                ParamValues.Add(new ParamValue(1233, 13, "13%"));
                ParamValues.Add(new ParamValue(1233, 14, "14%"));
                ParamValues.Add(new ParamValue(1233, 15, "15%"));
                ParamValues.Add(new ParamValue(1233, 16, "16%"));
                ParamValues.Add(new ParamValue(1233, 17, "17%"));
                ParamValues.Add(new ParamValue(1233, 18, "18%"));
                ParamValues.Add(new ParamValue(1233, 19, "19%"));

                //Configurable Fan Speed
                ParamValues.Add(new ParamValue(1234, 2, "2%"));
                // Starts at 2 rather than 0 and runs to 21. Codes 0 and 1 therefore have no label
                // for this parameter.
                ParamValues.Add(new ParamValue(1234, 3, "3%"));
                ParamValues.Add(new ParamValue(1234, 4, "4%"));
                ParamValues.Add(new ParamValue(1234, 5, "5%"));
                ParamValues.Add(new ParamValue(1234, 6, "6%"));
                ParamValues.Add(new ParamValue(1234, 7, "7%"));
                ParamValues.Add(new ParamValue(1234, 8, "8%"));
                ParamValues.Add(new ParamValue(1234, 9, "9%"));
                ParamValues.Add(new ParamValue(1234, 10, "10%"));
                ParamValues.Add(new ParamValue(1234, 11, "11%"));
                ParamValues.Add(new ParamValue(1234, 12, "12%"));
                ParamValues.Add(new ParamValue(1234, 13, "13%"));
                ParamValues.Add(new ParamValue(1234, 14, "14%"));
                ParamValues.Add(new ParamValue(1234, 15, "15%"));
                ParamValues.Add(new ParamValue(1234, 16, "16%"));
                ParamValues.Add(new ParamValue(1234, 17, "17%"));
                ParamValues.Add(new ParamValue(1234, 18, "18%"));
                ParamValues.Add(new ParamValue(1234, 19, "19%"));
                ParamValues.Add(new ParamValue(1234, 20, "20%"));
                ParamValues.Add(new ParamValue(1234, 21, "21%"));

                //Critical Fan Speed
                ParamValues.Add(new ParamValue(1235, 0, "0%"));
                // Codes 0 to 19, with the percentage equal to the code, as for 1233.
                ParamValues.Add(new ParamValue(1235, 1, "1%"));
                ParamValues.Add(new ParamValue(1235, 2, "2%"));
                ParamValues.Add(new ParamValue(1235, 3, "3%"));
                ParamValues.Add(new ParamValue(1235, 4, "4%"));
                ParamValues.Add(new ParamValue(1235, 5, "5%"));
                ParamValues.Add(new ParamValue(1235, 6, "6%"));
                ParamValues.Add(new ParamValue(1235, 7, "7%"));
                ParamValues.Add(new ParamValue(1235, 8, "8%"));
                ParamValues.Add(new ParamValue(1235, 9, "9%"));
                ParamValues.Add(new ParamValue(1235, 10, "10%"));
                ParamValues.Add(new ParamValue(1235, 11, "11%"));
                ParamValues.Add(new ParamValue(1235, 12, "12%"));
                ParamValues.Add(new ParamValue(1235, 13, "13%"));
                ParamValues.Add(new ParamValue(1235, 14, "14%"));
                ParamValues.Add(new ParamValue(1235, 15, "15%"));
                ParamValues.Add(new ParamValue(1235, 16, "16%"));
                ParamValues.Add(new ParamValue(1235, 17, "17%"));
                ParamValues.Add(new ParamValue(1235, 18, "18%"));
                ParamValues.Add(new ParamValue(1235, 19, "19%"));

                //Critical Fan Speed
                ParamValues.Add(new ParamValue(1236, 2, "2%"));
                // Codes 2 to 21, as for 1234. Codes 0 and 1 are unlabelled here.
                ParamValues.Add(new ParamValue(1236, 3, "3%"));
                ParamValues.Add(new ParamValue(1236, 4, "4%"));
                ParamValues.Add(new ParamValue(1236, 5, "5%"));
                ParamValues.Add(new ParamValue(1236, 6, "6%"));
                ParamValues.Add(new ParamValue(1236, 7, "7%"));
                ParamValues.Add(new ParamValue(1236, 8, "8%"));
                ParamValues.Add(new ParamValue(1236, 9, "9%"));
                ParamValues.Add(new ParamValue(1236, 10, "10%"));
                ParamValues.Add(new ParamValue(1236, 11, "11%"));
                ParamValues.Add(new ParamValue(1236, 12, "12%"));
                ParamValues.Add(new ParamValue(1236, 13, "13%"));
                ParamValues.Add(new ParamValue(1236, 14, "14%"));
                ParamValues.Add(new ParamValue(1236, 15, "15%"));
                ParamValues.Add(new ParamValue(1236, 16, "16%"));
                ParamValues.Add(new ParamValue(1236, 17, "17%"));
                ParamValues.Add(new ParamValue(1236, 18, "18%"));
                ParamValues.Add(new ParamValue(1236, 19, "19%"));
                ParamValues.Add(new ParamValue(1236, 20, "20%"));
                ParamValues.Add(new ParamValue(1236, 21, "21%"));


                //Loss of Flow Options
                ParamValues.Add(new ParamValue(2414, 0, "BOTH"));
                // Three text choices coded 0 to 2. InitializeDependencies defines no lockouts for
                // 2414, so this parameter and its values are never hidden by dependencies.
                ParamValues.Add(new ParamValue(2414, 1, "CFM"));
                ParamValues.Add(new ParamValue(2414, 2, "CMH"));

                //Evacuation
                ParamValues.Add(new ParamValue(2419, 0, "OFF")); // OFF
                // Two codes, 0 and 1, with no lockouts defined for 2419.
                ParamValues.Add(new ParamValue(2419, 1, "durIA"));

                //Reset Lockout
                ParamValues.Add(new ParamValue(2420, 0, "OFF")); // OFF
                // Parameter 2420 uses the same two codes and labels as 2419 and also has no
                // lockouts.
                ParamValues.Add(new ParamValue(2420, 1, "durIA"));

                #endregion

                #region Project - "PT Micro #1 - Release" DCN - 2288

                //Defrost Interval
                ParamValues.Add(new ParamValue(4977, 0, "3 Hours")); //3
                // Same nine interval codes as parameter 190, and InitializeDependencies gives them
                // the same value lockouts.
                ParamValues.Add(new ParamValue(4977, 1, "6 Hours")); //6
                ParamValues.Add(new ParamValue(4977, 2, "9 Hours")); //9
                ParamValues.Add(new ParamValue(4977, 3, "12 Hours")); //12
                ParamValues.Add(new ParamValue(4977, 4, "24 Hours")); //24
                ParamValues.Add(new ParamValue(4977, 5, "OFF")); //OFF

                //Templates with EAZI-DEF are new and need an add Auto and Auto Plus option              
                ParamValues.Add(new ParamValue(4977, 6, "AUTO"));
                ParamValues.Add(new ParamValue(4977, 7, "PuLS"));
                ParamValues.Add(new ParamValue(4977, 8, "AUTO2"));

                //Temperature Measurements
                ParamValues.Add(new ParamValue(4978, 0, "C")); // Celsius
                // Parameter 4978 has value lockouts on option 384 identical to those of 1229.
                ParamValues.Add(new ParamValue(4978, 1, "F")); // Fahrenheit

                //Cool Unit
                ParamValues.Add(new ParamValue(4979, 0, "Evap Fan Only")); // Evaporator Only
                // Only codes 0 and 1 exist here, labelled with the states that are codes 2 and 3
                // under parameter 192. The same meaning therefore has a different code depending
                // on the parameter.
                ParamValues.Add(new ParamValue(4979, 1, "Full System Shutdown")); // Full System Shutdown

                //Quick Pull Down
                ParamValues.Add(new ParamValue(4980, 0, "+/- .5C/0.9F")); // +/- .5 C
                // Same four bands and codes as parameter 193.
                ParamValues.Add(new ParamValue(4980, 1, "+/- 1C/1.8F")); // +/- 1.0 C
                ParamValues.Add(new ParamValue(4980, 2, "+/- 1.5C/2.7F")); // +/- 1.5 C
                ParamValues.Add(new ParamValue(4980, 3, "+/- 2.0C/3.6F")); // +/- 2.0 C

                //Restart Delay
                ParamValues.Add(new ParamValue(4981, 0, "0 Secs")); //0
                // Codes 0 to 7, in 3-second steps up to 21.
                ParamValues.Add(new ParamValue(4981, 1, "3 Secs")); //3
                ParamValues.Add(new ParamValue(4981, 2, "6 Secs")); //6
                ParamValues.Add(new ParamValue(4981, 3, "9 Secs")); //9
                ParamValues.Add(new ParamValue(4981, 4, "12 Secs")); //12
                ParamValues.Add(new ParamValue(4981, 5, "15 Secs")); //15
                ParamValues.Add(new ParamValue(4981, 6, "18 Secs")); //18
                ParamValues.Add(new ParamValue(4981, 7, "21 Secs")); //21


                //Current Limit Set Point
                ParamValues.Add(new ParamValue(4982, 0, "15/30 Amps")); // 15/30 Amps
                // The same seven current-limit codes. Codes 5 and 6 are shown only while option
                // 377 is at setting 1.
                ParamValues.Add(new ParamValue(4982, 1, "17/34 Amps")); // 17/34 Amps
                ParamValues.Add(new ParamValue(4982, 2, "19/38 Amps")); // 19/38 Amps
                ParamValues.Add(new ParamValue(4982, 3, "21/42 Amps")); // 21/42 Amps
                ParamValues.Add(new ParamValue(4982, 4, "23/46 Amps")); // 23/46 Amps
                ParamValues.Add(new ParamValue(4982, 5, "13.5/27 Amps")); // 13.5/27 Amps
                ParamValues.Add(new ParamValue(4982, 6, "18/36 Amps")); // 18/36 Amps


                //Manual High Speed Evap Fan
                ParamValues.Add(new ParamValue(4983, 0, "OFF")); // OFF
                // Code 1 carries a different label than under 129 and 196, although the code
                // number is the same.
                ParamValues.Add(new ParamValue(4983, 1, "Test"));
                ParamValues.Add(new ParamValue(4983, 65, "65%")); // 65%
                ParamValues.Add(new ParamValue(4983, 66, "66%")); // 66%
                ParamValues.Add(new ParamValue(4983, 67, "67%")); // 67%
                ParamValues.Add(new ParamValue(4983, 68, "68%")); // 68%
                ParamValues.Add(new ParamValue(4983, 69, "69%")); // 69%
                ParamValues.Add(new ParamValue(4983, 70, "70%")); // 70%
                ParamValues.Add(new ParamValue(4983, 71, "71%")); // 71%
                ParamValues.Add(new ParamValue(4983, 72, "72%")); // 72%
                ParamValues.Add(new ParamValue(4983, 73, "73%")); // 73%
                ParamValues.Add(new ParamValue(4983, 74, "74%")); // 74%
                ParamValues.Add(new ParamValue(4983, 75, "75%")); // 75%
                ParamValues.Add(new ParamValue(4983, 76, "76%")); // 76%
                ParamValues.Add(new ParamValue(4983, 77, "77%")); // 77%
                ParamValues.Add(new ParamValue(4983, 78, "78%")); // 78%
                ParamValues.Add(new ParamValue(4983, 79, "79%")); // 79%
                ParamValues.Add(new ParamValue(4983, 80, "80%")); // 80%
                ParamValues.Add(new ParamValue(4983, 81, "81%")); // 81%
                ParamValues.Add(new ParamValue(4983, 82, "82%")); // 82%
                ParamValues.Add(new ParamValue(4983, 83, "83%")); // 83%
                ParamValues.Add(new ParamValue(4983, 84, "84%")); // 84%
                ParamValues.Add(new ParamValue(4983, 85, "85%")); // 85%
                ParamValues.Add(new ParamValue(4983, 86, "86%")); // 86%
                ParamValues.Add(new ParamValue(4983, 87, "87%")); // 87%
                ParamValues.Add(new ParamValue(4983, 88, "88%")); // 88%
                ParamValues.Add(new ParamValue(4983, 89, "89%")); // 89%
                ParamValues.Add(new ParamValue(4983, 90, "90%")); // 90%
                ParamValues.Add(new ParamValue(4983, 91, "91%")); // 91%
                ParamValues.Add(new ParamValue(4983, 92, "92%")); // 92%
                ParamValues.Add(new ParamValue(4983, 93, "93%")); // 93%
                ParamValues.Add(new ParamValue(4983, 94, "94%")); // 94%
                ParamValues.Add(new ParamValue(4983, 95, "95%")); // 95%
                // Code 101 has only the option 370 lockout, so it appears only while that option
                // is at setting 1.
                ParamValues.Add(new ParamValue(4983, 101, "htESt")); // HUM TEST


                //High Speed Evap Fan
                ParamValues.Add(new ParamValue(4984, 0, "OFF")); // OFF
                // Shown while option 356 is at setting 1, 2 or 3. That is one more accepted
                // setting than parameter 197 has.
                ParamValues.Add(new ParamValue(4984, 1, "ON")); // ON


                //Hot Gas Valve Selection
                ParamValues.Add(new ParamValue(4985, 0, "NOR")); // NOR
                // Parameter 4985 needs option 363 at setting 1.
                ParamValues.Add(new ParamValue(4985, 1, "BULB")); // BULB

                //Buzzer Alert Level
                ParamValues.Add(new ParamValue(4986, 0, "ALT")); // ALT
                // Parameter 4986 needs option 363 at setting 1, as does 4987, which has no value
                // table.
                ParamValues.Add(new ParamValue(4986, 1, "LOW")); // LOW
                ParamValues.Add(new ParamValue(4986, 2, "HIGH")); // HIGH


                //Heater Off Temp.
                ParamValues.Add(new ParamValue(1218, 0, "OFF")); //OFF
                ParamValues.Add(new ParamValue(1218, 1, "Delay")); //Delay
                ParamValues.Add(new ParamValue(1218, 2, "User")); //User
                ParamValues.Add(new ParamValue(1218, 3, "Test")); //Test
                ParamValues.Add(new ParamValue(1218, 4, "GasLimit")); //GasLimit

                //Fixed Exhaust Rate
                ParamValues.Add(new ParamValue(1219, 0, "0 CMH")); // 0
                ParamValues.Add(new ParamValue(1219, 5, "5 CMH")); // 1
                ParamValues.Add(new ParamValue(1219, 10, "10 CMH")); // 2
                ParamValues.Add(new ParamValue(1219, 15, "15 CMH")); // 3
                ParamValues.Add(new ParamValue(1219, 20, "20 CMH")); // 4
                ParamValues.Add(new ParamValue(1219, 30, "30 CMH")); // 5
                ParamValues.Add(new ParamValue(1219, 35, "35 CMH")); // 6
                ParamValues.Add(new ParamValue(1219, 40, "40 CMH")); // 7
                ParamValues.Add(new ParamValue(1219, 45, "45 CMH")); // 8
                ParamValues.Add(new ParamValue(1219, 50, "50 CMH")); // 9
                ParamValues.Add(new ParamValue(1219, 55, "55 CMH")); // 10
                ParamValues.Add(new ParamValue(1219, 60, "60 CMH")); // 11
                ParamValues.Add(new ParamValue(1219, 65, "65 CMH")); // 12
                ParamValues.Add(new ParamValue(1219, 70, "70 CMH")); // 13
                ParamValues.Add(new ParamValue(1219, 80, "80 CMH")); // 14
                ParamValues.Add(new ParamValue(1219, 85, "85 CMH")); // 15
                ParamValues.Add(new ParamValue(1219, 90, "90 CMH")); // 16
                ParamValues.Add(new ParamValue(1219, 95, "95 CMH")); // 17
                ParamValues.Add(new ParamValue(1219, 100, "100 CMH")); // 18
                ParamValues.Add(new ParamValue(1219, 105, "105 CMH")); // 19
                ParamValues.Add(new ParamValue(1219, 110, "110 CMH")); // 20
                ParamValues.Add(new ParamValue(1219, 115, "115 CMH")); // 21
                ParamValues.Add(new ParamValue(1219, 120, "120 CMH")); // 22
                ParamValues.Add(new ParamValue(1219, 125, "125 CMH")); // 23
                ParamValues.Add(new ParamValue(1219, 130, "130 CMH")); // 24
                ParamValues.Add(new ParamValue(1219, 135, "135 CMH")); // 25
                ParamValues.Add(new ParamValue(1219, 140, "140 CMH")); // 26
                ParamValues.Add(new ParamValue(1219, 145, "145 CMH")); // 27
                ParamValues.Add(new ParamValue(1219, 150, "150 CMH")); // 28
                ParamValues.Add(new ParamValue(1219, 155, "155 CMH")); // 29
                ParamValues.Add(new ParamValue(1219, 160, "160 CMH")); // 30
                ParamValues.Add(new ParamValue(1219, 165, "165 CMH")); // 31
                ParamValues.Add(new ParamValue(1219, 170, "170 CMH")); // 32
                ParamValues.Add(new ParamValue(1219, 175, "175 CMH")); // 33
                ParamValues.Add(new ParamValue(1219, 180, "180 CMH")); // 34
                ParamValues.Add(new ParamValue(1219, 185, "185 CMH")); // 35
                ParamValues.Add(new ParamValue(1219, 190, "190 CMH")); // 36
                ParamValues.Add(new ParamValue(1219, 195, "195 CMH")); // 37
                ParamValues.Add(new ParamValue(1219, 200, "200 CMH")); // 38
                ParamValues.Add(new ParamValue(1219, 205, "205 CMH")); // 39
                ParamValues.Add(new ParamValue(1219, 210, "210 CMH")); // 40
                ParamValues.Add(new ParamValue(1219, 215, "215 CMH")); // 41
                ParamValues.Add(new ParamValue(1219, 220, "220 CMH")); // 42

                //Deliver Time
                ParamValues.Add(new ParamValue(1220, 1, "1 Hours"));
                ParamValues.Add(new ParamValue(1220, 2, "2 Hours"));
                ParamValues.Add(new ParamValue(1220, 3, "3 Hours"));
                ParamValues.Add(new ParamValue(1220, 4, "4 Hours"));
                ParamValues.Add(new ParamValue(1220, 5, "5 Hours"));
                ParamValues.Add(new ParamValue(1220, 6, "6 Hours"));
                ParamValues.Add(new ParamValue(1220, 7, "7 Hours"));
                ParamValues.Add(new ParamValue(1220, 8, "8 Hours"));
                ParamValues.Add(new ParamValue(1220, 9, "9 Hours"));
                ParamValues.Add(new ParamValue(1220, 10, "10 Hours"));
                ParamValues.Add(new ParamValue(1220, 11, "11 Hours"));
                ParamValues.Add(new ParamValue(1220, 12, "12 Hours"));
                ParamValues.Add(new ParamValue(1220, 13, "13 Hours"));
                ParamValues.Add(new ParamValue(1220, 14, "14 Hours"));
                ParamValues.Add(new ParamValue(1220, 15, "15 Hours"));
                ParamValues.Add(new ParamValue(1220, 16, "16 Hours"));
                ParamValues.Add(new ParamValue(1220, 17, "17 Hours"));
                ParamValues.Add(new ParamValue(1220, 18, "18 Hours"));
                ParamValues.Add(new ParamValue(1220, 19, "19 Hours"));
                ParamValues.Add(new ParamValue(1220, 20, "20 Hours"));
                ParamValues.Add(new ParamValue(1220, 21, "21 Hours"));
                ParamValues.Add(new ParamValue(1220, 22, "22 Hours"));
                ParamValues.Add(new ParamValue(1220, 23, "23 Hours"));
                ParamValues.Add(new ParamValue(1220, 24, "24 Hours"));
                ParamValues.Add(new ParamValue(1220, 25, "25 Hours"));
                ParamValues.Add(new ParamValue(1220, 26, "26 Hours"));
                ParamValues.Add(new ParamValue(1220, 27, "27 Hours"));
                ParamValues.Add(new ParamValue(1220, 28, "28 Hours"));
                ParamValues.Add(new ParamValue(1220, 29, "29 Hours"));
                ParamValues.Add(new ParamValue(1220, 30, "30 Hours"));
                ParamValues.Add(new ParamValue(1220, 31, "31 Hours"));
                ParamValues.Add(new ParamValue(1220, 32, "32 Hours"));
                ParamValues.Add(new ParamValue(1220, 33, "33 Hours"));
                ParamValues.Add(new ParamValue(1220, 34, "34 Hours"));
                ParamValues.Add(new ParamValue(1220, 35, "35 Hours"));
                ParamValues.Add(new ParamValue(1220, 36, "36 Hours"));
                ParamValues.Add(new ParamValue(1220, 37, "37 Hours"));
                ParamValues.Add(new ParamValue(1220, 38, "38 Hours"));
                ParamValues.Add(new ParamValue(1220, 39, "39 Hours"));
                ParamValues.Add(new ParamValue(1220, 40, "40 Hours"));
                ParamValues.Add(new ParamValue(1220, 41, "41 Hours"));
                ParamValues.Add(new ParamValue(1220, 42, "42 Hours"));
                ParamValues.Add(new ParamValue(1220, 43, "43 Hours"));
                ParamValues.Add(new ParamValue(1220, 44, "44 Hours"));
                ParamValues.Add(new ParamValue(1220, 45, "45 Hours"));
                ParamValues.Add(new ParamValue(1220, 46, "46 Hours"));
                ParamValues.Add(new ParamValue(1220, 47, "47 Hours"));
                ParamValues.Add(new ParamValue(1220, 48, "48 Hours"));
                ParamValues.Add(new ParamValue(1220, 49, "49 Hours"));
                ParamValues.Add(new ParamValue(1220, 50, "50 Hours"));
                ParamValues.Add(new ParamValue(1220, 51, "51 Hours"));
                ParamValues.Add(new ParamValue(1220, 52, "52 Hours"));
                ParamValues.Add(new ParamValue(1220, 53, "53 Hours"));
                ParamValues.Add(new ParamValue(1220, 54, "54 Hours"));
                ParamValues.Add(new ParamValue(1220, 55, "55 Hours"));
                ParamValues.Add(new ParamValue(1220, 56, "56 Hours"));
                ParamValues.Add(new ParamValue(1220, 57, "57 Hours"));
                ParamValues.Add(new ParamValue(1220, 58, "58 Hours"));
                ParamValues.Add(new ParamValue(1220, 59, "59 Hours"));
                ParamValues.Add(new ParamValue(1220, 60, "60 Hours"));
                ParamValues.Add(new ParamValue(1220, 61, "61 Hours"));
                ParamValues.Add(new ParamValue(1220, 62, "62 Hours"));
                ParamValues.Add(new ParamValue(1220, 63, "63 Hours"));
                ParamValues.Add(new ParamValue(1220, 64, "64 Hours"));
                ParamValues.Add(new ParamValue(1220, 65, "65 Hours"));
                ParamValues.Add(new ParamValue(1220, 66, "66 Hours"));
                ParamValues.Add(new ParamValue(1220, 67, "67 Hours"));
                ParamValues.Add(new ParamValue(1220, 68, "68 Hours"));
                ParamValues.Add(new ParamValue(1220, 69, "69 Hours"));
                ParamValues.Add(new ParamValue(1220, 70, "70 Hours"));
                ParamValues.Add(new ParamValue(1220, 71, "71 Hours"));
                ParamValues.Add(new ParamValue(1220, 72, "72 Hours"));

                //Heater Off Temp.
                ParamValues.Add(new ParamValue(5029, 0, "OFF")); // OFF
                // Same five states as 1223, gated by option 387 at setting 1 or 2.
                ParamValues.Add(new ParamValue(5029, 1, "Delay")); // Delay
                ParamValues.Add(new ParamValue(5029, 2, "User")); // User
                ParamValues.Add(new ParamValue(5029, 3, "Test")); // Test
                ParamValues.Add(new ParamValue(5029, 4, "GasLimit")); // GasLimit

                //Fixed Exhaust Rate
                ParamValues.Add(new ParamValue(5030, 0, "0 CMH")); // 0
                // Codes 0 to 220 in steps of 5, including 25 and 75 as in 1224. Position n is
                // therefore code n × 5.
                ParamValues.Add(new ParamValue(5030, 5, "5 CMH")); // 1
                ParamValues.Add(new ParamValue(5030, 10, "10 CMH")); // 2
                ParamValues.Add(new ParamValue(5030, 15, "15 CMH")); // 3
                ParamValues.Add(new ParamValue(5030, 20, "20 CMH")); // 4
                ParamValues.Add(new ParamValue(5030, 25, "25 CMH")); // 5
                ParamValues.Add(new ParamValue(5030, 30, "30 CMH")); // 6
                ParamValues.Add(new ParamValue(5030, 35, "35 CMH")); // 7
                ParamValues.Add(new ParamValue(5030, 40, "40 CMH")); // 8
                ParamValues.Add(new ParamValue(5030, 45, "45 CMH")); // 9
                ParamValues.Add(new ParamValue(5030, 50, "50 CMH")); // 10
                ParamValues.Add(new ParamValue(5030, 55, "55 CMH")); // 11
                ParamValues.Add(new ParamValue(5030, 60, "60 CMH")); // 12
                ParamValues.Add(new ParamValue(5030, 65, "65 CMH")); // 13
                ParamValues.Add(new ParamValue(5030, 70, "70 CMH")); // 14
                ParamValues.Add(new ParamValue(5030, 75, "75 CMH")); // 15
                ParamValues.Add(new ParamValue(5030, 80, "80 CMH")); // 16
                ParamValues.Add(new ParamValue(5030, 85, "85 CMH")); // 17
                ParamValues.Add(new ParamValue(5030, 90, "90 CMH")); // 18
                ParamValues.Add(new ParamValue(5030, 95, "95 CMH")); // 19
                ParamValues.Add(new ParamValue(5030, 100, "100 CMH")); // 20
                ParamValues.Add(new ParamValue(5030, 105, "105 CMH")); // 21
                ParamValues.Add(new ParamValue(5030, 110, "110 CMH")); // 22
                ParamValues.Add(new ParamValue(5030, 115, "115 CMH")); // 23
                ParamValues.Add(new ParamValue(5030, 120, "120 CMH")); // 24
                ParamValues.Add(new ParamValue(5030, 125, "125 CMH")); // 25
                ParamValues.Add(new ParamValue(5030, 130, "130 CMH")); // 26
                ParamValues.Add(new ParamValue(5030, 135, "135 CMH")); // 27
                ParamValues.Add(new ParamValue(5030, 140, "140 CMH")); // 28
                ParamValues.Add(new ParamValue(5030, 145, "145 CMH")); // 29
                ParamValues.Add(new ParamValue(5030, 150, "150 CMH")); // 30
                ParamValues.Add(new ParamValue(5030, 155, "155 CMH")); // 31
                ParamValues.Add(new ParamValue(5030, 160, "160 CMH")); // 32
                ParamValues.Add(new ParamValue(5030, 165, "165 CMH")); // 33
                ParamValues.Add(new ParamValue(5030, 170, "170 CMH")); // 34
                ParamValues.Add(new ParamValue(5030, 175, "175 CMH")); // 35
                ParamValues.Add(new ParamValue(5030, 180, "180 CMH")); // 36
                ParamValues.Add(new ParamValue(5030, 185, "185 CMH")); // 37
                ParamValues.Add(new ParamValue(5030, 190, "190 CMH")); // 38
                ParamValues.Add(new ParamValue(5030, 195, "195 CMH")); // 39
                ParamValues.Add(new ParamValue(5030, 200, "200 CMH")); // 40
                ParamValues.Add(new ParamValue(5030, 205, "205 CMH")); // 41
                ParamValues.Add(new ParamValue(5030, 210, "210 CMH")); // 42
                ParamValues.Add(new ParamValue(5030, 215, "215 CMH")); // 43
                ParamValues.Add(new ParamValue(5030, 220, "220 CMH")); // 44

                //Deliver Time
                ParamValues.Add(new ParamValue(5031, 1, "1 Hours"));
                // Hours 1 to 72 with no code 0, gated by option 387 like 1225.
                ParamValues.Add(new ParamValue(5031, 2, "2 Hours"));
                ParamValues.Add(new ParamValue(5031, 3, "3 Hours"));
                ParamValues.Add(new ParamValue(5031, 4, "4 Hours"));
                ParamValues.Add(new ParamValue(5031, 5, "5 Hours"));
                ParamValues.Add(new ParamValue(5031, 6, "6 Hours"));
                ParamValues.Add(new ParamValue(5031, 7, "7 Hours"));
                ParamValues.Add(new ParamValue(5031, 8, "8 Hours"));
                ParamValues.Add(new ParamValue(5031, 9, "9 Hours"));
                ParamValues.Add(new ParamValue(5031, 10, "10 Hours"));
                ParamValues.Add(new ParamValue(5031, 11, "11 Hours"));
                ParamValues.Add(new ParamValue(5031, 12, "12 Hours"));
                ParamValues.Add(new ParamValue(5031, 13, "13 Hours"));
                ParamValues.Add(new ParamValue(5031, 14, "14 Hours"));
                ParamValues.Add(new ParamValue(5031, 15, "15 Hours"));
                ParamValues.Add(new ParamValue(5031, 16, "16 Hours"));
                ParamValues.Add(new ParamValue(5031, 17, "17 Hours"));
                ParamValues.Add(new ParamValue(5031, 18, "18 Hours"));
                ParamValues.Add(new ParamValue(5031, 19, "19 Hours"));
                ParamValues.Add(new ParamValue(5031, 20, "20 Hours"));
                ParamValues.Add(new ParamValue(5031, 21, "21 Hours"));
                ParamValues.Add(new ParamValue(5031, 22, "22 Hours"));
                ParamValues.Add(new ParamValue(5031, 23, "23 Hours"));
                ParamValues.Add(new ParamValue(5031, 24, "24 Hours"));
                ParamValues.Add(new ParamValue(5031, 25, "25 Hours"));
                ParamValues.Add(new ParamValue(5031, 26, "26 Hours"));
                ParamValues.Add(new ParamValue(5031, 27, "27 Hours"));
                ParamValues.Add(new ParamValue(5031, 28, "28 Hours"));
                ParamValues.Add(new ParamValue(5031, 29, "29 Hours"));
                ParamValues.Add(new ParamValue(5031, 30, "30 Hours"));
                ParamValues.Add(new ParamValue(5031, 31, "31 Hours"));
                ParamValues.Add(new ParamValue(5031, 32, "32 Hours"));
                ParamValues.Add(new ParamValue(5031, 33, "33 Hours"));
                ParamValues.Add(new ParamValue(5031, 34, "34 Hours"));
                ParamValues.Add(new ParamValue(5031, 35, "35 Hours"));
                ParamValues.Add(new ParamValue(5031, 36, "36 Hours"));
                ParamValues.Add(new ParamValue(5031, 37, "37 Hours"));
                ParamValues.Add(new ParamValue(5031, 38, "38 Hours"));
                ParamValues.Add(new ParamValue(5031, 39, "39 Hours"));
                ParamValues.Add(new ParamValue(5031, 40, "40 Hours"));
                ParamValues.Add(new ParamValue(5031, 41, "41 Hours"));
                ParamValues.Add(new ParamValue(5031, 42, "42 Hours"));
                ParamValues.Add(new ParamValue(5031, 43, "43 Hours"));
                ParamValues.Add(new ParamValue(5031, 44, "44 Hours"));
                ParamValues.Add(new ParamValue(5031, 45, "45 Hours"));
                ParamValues.Add(new ParamValue(5031, 46, "46 Hours"));
                ParamValues.Add(new ParamValue(5031, 47, "47 Hours"));
                ParamValues.Add(new ParamValue(5031, 48, "48 Hours"));
                ParamValues.Add(new ParamValue(5031, 49, "49 Hours"));
                ParamValues.Add(new ParamValue(5031, 50, "50 Hours"));
                ParamValues.Add(new ParamValue(5031, 51, "51 Hours"));
                ParamValues.Add(new ParamValue(5031, 52, "52 Hours"));
                ParamValues.Add(new ParamValue(5031, 53, "53 Hours"));
                ParamValues.Add(new ParamValue(5031, 54, "54 Hours"));
                ParamValues.Add(new ParamValue(5031, 55, "55 Hours"));
                ParamValues.Add(new ParamValue(5031, 56, "56 Hours"));
                ParamValues.Add(new ParamValue(5031, 57, "57 Hours"));
                ParamValues.Add(new ParamValue(5031, 58, "58 Hours"));
                ParamValues.Add(new ParamValue(5031, 59, "59 Hours"));
                ParamValues.Add(new ParamValue(5031, 60, "60 Hours"));
                ParamValues.Add(new ParamValue(5031, 61, "61 Hours"));
                ParamValues.Add(new ParamValue(5031, 62, "62 Hours"));
                ParamValues.Add(new ParamValue(5031, 63, "63 Hours"));
                ParamValues.Add(new ParamValue(5031, 64, "64 Hours"));
                ParamValues.Add(new ParamValue(5031, 65, "65 Hours"));
                ParamValues.Add(new ParamValue(5031, 66, "66 Hours"));
                ParamValues.Add(new ParamValue(5031, 67, "67 Hours"));
                ParamValues.Add(new ParamValue(5031, 68, "68 Hours"));
                ParamValues.Add(new ParamValue(5031, 69, "69 Hours"));
                ParamValues.Add(new ParamValue(5031, 70, "70 Hours"));
                ParamValues.Add(new ParamValue(5031, 71, "71 Hours"));
                ParamValues.Add(new ParamValue(5031, 72, "72 Hours"));

                //Collector Fan Speed
                ParamValues.Add(new ParamValue(5034, 0, "0%"));
                // Twenty codes, 0 to 19, with the percentage equal to the code.
                ParamValues.Add(new ParamValue(5034, 1, "1%"));
                ParamValues.Add(new ParamValue(5034, 2, "2%"));
                ParamValues.Add(new ParamValue(5034, 3, "3%"));
                ParamValues.Add(new ParamValue(5034, 4, "4%"));
                ParamValues.Add(new ParamValue(5034, 5, "5%"));
                ParamValues.Add(new ParamValue(5034, 6, "6%"));
                ParamValues.Add(new ParamValue(5034, 7, "7%"));
                ParamValues.Add(new ParamValue(5034, 8, "8%"));
                ParamValues.Add(new ParamValue(5034, 9, "9%"));
                ParamValues.Add(new ParamValue(5034, 10, "10%"));
                ParamValues.Add(new ParamValue(5034, 11, "11%"));
                ParamValues.Add(new ParamValue(5034, 12, "12%"));
                ParamValues.Add(new ParamValue(5034, 13, "13%"));
                ParamValues.Add(new ParamValue(5034, 14, "14%"));
                ParamValues.Add(new ParamValue(5034, 15, "15%"));
                ParamValues.Add(new ParamValue(5034, 16, "16%"));
                ParamValues.Add(new ParamValue(5034, 17, "17%"));
                ParamValues.Add(new ParamValue(5034, 18, "18%"));
                ParamValues.Add(new ParamValue(5034, 19, "19%"));

                //Configurable Fan Speed
                ParamValues.Add(new ParamValue(5035, 2, "2%"));
                // Codes 2 to 21 with 0 and 1 absent, as for 1234.
                ParamValues.Add(new ParamValue(5035, 3, "3%"));
                ParamValues.Add(new ParamValue(5035, 4, "4%"));
                ParamValues.Add(new ParamValue(5035, 5, "5%"));
                ParamValues.Add(new ParamValue(5035, 6, "6%"));
                ParamValues.Add(new ParamValue(5035, 7, "7%"));
                ParamValues.Add(new ParamValue(5035, 8, "8%"));
                ParamValues.Add(new ParamValue(5035, 9, "9%"));
                ParamValues.Add(new ParamValue(5035, 10, "10%"));
                ParamValues.Add(new ParamValue(5035, 11, "11%"));
                ParamValues.Add(new ParamValue(5035, 12, "12%"));
                ParamValues.Add(new ParamValue(5035, 13, "13%"));
                ParamValues.Add(new ParamValue(5035, 14, "14%"));
                ParamValues.Add(new ParamValue(5035, 15, "15%"));
                ParamValues.Add(new ParamValue(5035, 16, "16%"));
                ParamValues.Add(new ParamValue(5035, 17, "17%"));
                ParamValues.Add(new ParamValue(5035, 18, "18%"));
                ParamValues.Add(new ParamValue(5035, 19, "19%"));
                ParamValues.Add(new ParamValue(5035, 20, "20%"));
                ParamValues.Add(new ParamValue(5035, 21, "21%"));

                //Loss of Flow Options
                ParamValues.Add(new ParamValue(5171, 0, "BOTH"));
                // Same three choices as 2414, coded 0 to 2.
                ParamValues.Add(new ParamValue(5171, 1, "CFM"));
                ParamValues.Add(new ParamValue(5171, 2, "CMH"));

                //Evacuation
                ParamValues.Add(new ParamValue(5173, 0, "OFF")); // OFF
                // Codes 0 and 1 as for 2419.
                ParamValues.Add(new ParamValue(5173, 1, "durIA"));


                //Echo Thermistor
                ParamValues.Add(new ParamValue(5298, 0, "OFF")); // N
                // Parameter 5298 is shown only while option 1039 is at setting 2.
                ParamValues.Add(new ParamValue(5298, 1, "ON")); // Y

                #endregion

                // A failed or skipped attribute filter can leave this field null. Replacing it
                // with an empty list lets the loop run zero times, so InitializeParam completes
                // with no parameters instead of throwing.
                if (ControllerParamAttributes == null)
                {
                    ControllerParamAttributes = new List<MLAttribute>();
                }
                // One ControllerParameter per attribute, in the attribute list's order. That order
                // is also the one Read and Write use.
                foreach (MLAttribute attr in ControllerParamAttributes)
                {
                    // The attribute's AttributeAutoNum is both the id passed here and the key the
                    // lockout tables are matched on below.
                    ControllerParameter para = new ControllerParameter(
                       attr.AttributeAutoNum
                       , attr.AttributeName
                       , attr
                       , ""
                       );
                    // Collects this attribute's parameter lockouts by AttributeAutoNum. The
                    // system-type test looks at the attribute, not the entry, so it passes for
                    // every attribute the constructor kept while CommonData.SysType is unchanged.
                    // An empty result makes ResolveDependencies treat the parameter as always
                    // shown.
                    para.DependentParams = ParamDependencies.FindAll(item => item.AttributeId == attr.AttributeAutoNum && attr.SystemType == CommonData.SysType);
                    // Same matching for value lockouts. A parameter that gets none keeps its
                    // values' IsOptionVisible flags untouched during resolution.
                    para.DependentValues = ValueDependencies.FindAll(item => item.AttributeId == attr.AttributeAutoNum && attr.SystemType == CommonData.SysType);

                    // Appended without any check for an existing entry of the same attribute.
                    ControlerParameters.Add(para);
                }

                // Reached only if every Add and every parameter construction succeeded.
                MessageLogger.LogMessage("End of InitializeParam..");
            }
            catch (Exception ex)
            {
                // Every failure, including a NullReferenceException from lists the constructor
                // never created, surfaces as OnLineProcessingException with code 0 and the full
                // exception text.
                throw new OnLineProcessingException(0, ex.ToString(), LoggingType.DatasetCorruption);
            }
        }

        /// <summary>
        /// Rebuilds both lockout tables from scratch. A ParamDependency lists a parameter number,
        /// an option reference and one setting of that option; a ParamValueDependency also names
        /// the coded value it governs. Several entries for one parameter or value are alternatives,
        /// so any one matching setting shows it. This must run after the constructor and before
        /// InitializeParam, because InitializeParam copies matching entries into each parameter and
        /// later changes here do not reach parameters that already exist.
        /// </summary>
        public static void InitializeDependencies()
        {
            // There is no try block here. An exception propagates straight to the caller, leaving
            // the tables partly filled.
            MessageLogger.LogMessage("Start of InitializeDependencies..");
            // New lists replace the constructor's. Parameters built before this call keep the old,
            // empty lockout lists.
            ValueDependencies = new List<ParamValueDependency>();
            ParamDependencies = new List<ParamDependency>();

            ///***************Parameter Dependency**********************************
            //*********************************************************************

            //High Speed Evap Fan
            ParamDependencies.Add(new ParamDependency(23, 158, 1));
            // Two entries on the same option make parameter 23 visible while option 158 is at
            // setting 1 or at setting 2. Any other setting, or option 158 missing from the
            // configuration read, hides it.
            ParamDependencies.Add(new ParamDependency(23, 158, 2));

            //Hot Gas Valve Selection
            ParamDependencies.Add(new ParamDependency(24, 164, 1));

            //Buzzer Alert Level
            ParamDependencies.Add(new ParamDependency(25, 164, 1));

            // Parameter 26 has no value table in InitializeParam but still gets a lockout. It is
            // visible only with option 164 at setting 1.
            ParamDependencies.Add(new ParamDependency(26, 164, 1));

            //High Speed Evap Fan
            ParamDependencies.Add(new ParamDependency(131, 114, 1));
            // Parameter 131 is shown at option 114 settings 1 or 2, mirroring parameter 23's pair
            // on option 158.
            ParamDependencies.Add(new ParamDependency(131, 114, 2));

            //Hot Gas Valve Selection
            ParamDependencies.Add(new ParamDependency(132, 121, 1));

            //Buzzer Alert Level
            ParamDependencies.Add(new ParamDependency(133, 121, 1));

            // Parameter 134, like 26, has a lockout on option 121 but no value table.
            ParamDependencies.Add(new ParamDependency(134, 121, 1));

            //High Speed Evap Fan
            ParamDependencies.Add(new ParamDependency(197, 356, 1));
            // Parameter 197 uses option 356 at setting 1 or 2.
            ParamDependencies.Add(new ParamDependency(197, 356, 2));

            //Hot Gas Valve Selection
            ParamDependencies.Add(new ParamDependency(198, 363, 1));

            //Buzzer Alert Level
            ParamDependencies.Add(new ParamDependency(199, 363, 1));

            // Parameter 200 shares option 363 at setting 1 with 198 and 199.
            ParamDependencies.Add(new ParamDependency(200, 363, 1));

            // Setting 0 is a valid enabling setting. Parameter 2415 is shown only while option 720
            // is at 0, the same condition that shows code 7 of parameter 123.
            ParamDependencies.Add(new ParamDependency(2415, 720, 0));

            //Echo Thermistor
            ParamDependencies.Add(new ParamDependency(5298, 1039, 2));

            //Heater Off Temp
            ParamDependencies.Add(new ParamDependency(1218, 386, 1));
            // Parameters 1218 to 1221 share option 386 and are each shown at setting 1 or 2. With
            // option 386 at 0 all four are hidden.
            ParamDependencies.Add(new ParamDependency(1218, 386, 2));

            //Fixed Exhaust Rate
            ParamDependencies.Add(new ParamDependency(1219, 386, 1));
            // Parameter 1219 follows the same option 386 pair as 1218.
            ParamDependencies.Add(new ParamDependency(1219, 386, 2));

            //Deliver Time
            ParamDependencies.Add(new ParamDependency(1220, 386, 1));
            // Parameter 1220 follows the same option 386 pair.
            ParamDependencies.Add(new ParamDependency(1220, 386, 2));

            //Defrost Sensor Calibration
            ParamDependencies.Add(new ParamDependency(1221, 386, 1));
            // Parameter 1221 has no value table, but its visibility is still gated by option 386.
            ParamDependencies.Add(new ParamDependency(1221, 386, 2));

            //Backup Fan Speed
            ParamDependencies.Add(new ParamDependency(1222, 390, 3));

            //Heater Off Temp
            ParamDependencies.Add(new ParamDependency(1223, 387, 1));
            // Parameters 1223 to 1226 use option 387 the way 1218 to 1221 use option 386.
            ParamDependencies.Add(new ParamDependency(1223, 387, 2));

            //Fixed Exhaust Rate
            ParamDependencies.Add(new ParamDependency(1224, 387, 1));
            // Parameter 1224 is gated by option 387 at setting 1 or 2.
            ParamDependencies.Add(new ParamDependency(1224, 387, 2));

            //Deliver Time
            ParamDependencies.Add(new ParamDependency(1225, 387, 1));
            // Parameter 1225 is gated by option 387 at setting 1 or 2.
            ParamDependencies.Add(new ParamDependency(1225, 387, 2));

            ParamDependencies.Add(new ParamDependency(1226, 387, 1));
            // Parameter 1226 follows the same option 387 pair without a value table.
            ParamDependencies.Add(new ParamDependency(1226, 387, 2));

            // Parameter 1227 needs option 385 at exactly setting 3; settings 1 and 2 hide it.
            ParamDependencies.Add(new ParamDependency(1227, 385, 3));

            //Echo Thermistor
            ParamDependencies.Add(new ParamDependency(1230, 390, 1));
            ParamDependencies.Add(new ParamDependency(1230, 390, 2));
            // Three entries accept settings 1, 2 and 3 of option 390. Only other settings of that
            // option, or its absence, hide parameter 1230.
            ParamDependencies.Add(new ParamDependency(1230, 390, 3));

            //Controlling Thermistor
            ParamDependencies.Add(new ParamDependency(1232, 385, 1));
            ParamDependencies.Add(new ParamDependency(1232, 385, 2));
            // Parameter 1232 accepts settings 1 to 3 of option 385. Parameter 1227 accepts only
            // setting 3 of the same option.
            ParamDependencies.Add(new ParamDependency(1232, 385, 3));

            // Parameter 2416 is shown only with option 721 at 0, the same option that code 7 of
            // 190 and 4977 depends on.
            ParamDependencies.Add(new ParamDependency(2416, 721, 0));

            //Echo Thermistor
            ParamDependencies.Add(new ParamDependency(5298, 1039, 2));

            //High Speed Evap Fan
            ParamDependencies.Add(new ParamDependency(4984, 356, 1));
            ParamDependencies.Add(new ParamDependency(4984, 356, 2));
            // The third entry adds setting 3 for parameter 4984, so it stays visible in one more
            // case than parameter 197.
            ParamDependencies.Add(new ParamDependency(4984, 356, 3));

            //Hot Gas Valve Selection
            ParamDependencies.Add(new ParamDependency(4985, 363, 1));

            //Buzzer Alert Level
            ParamDependencies.Add(new ParamDependency(4986, 363, 1));

            // Parameter 4987 has no value table but is gated by option 363 at setting 1.
            ParamDependencies.Add(new ParamDependency(4987, 363, 1));

            //Heater Off Temp
            ParamDependencies.Add(new ParamDependency(5029, 387, 1));
            // Parameter 5029 uses option 387 at setting 1 or 2, like 1223.
            ParamDependencies.Add(new ParamDependency(5029, 387, 2));

            //Backup Fan Speed
            ParamDependencies.Add(new ParamDependency(5033, 385, 3));

            //Fixed Exhaust Rate
            ParamDependencies.Add(new ParamDependency(5030, 387, 1));
            // Parameter 5030 follows the same option 387 pair.
            ParamDependencies.Add(new ParamDependency(5030, 387, 2));

            //Deliver Time
            ParamDependencies.Add(new ParamDependency(5031, 387, 1));
            // Parameter 5031 follows the same option 387 pair.
            ParamDependencies.Add(new ParamDependency(5031, 387, 2));

            ParamDependencies.Add(new ParamDependency(5032, 387, 1));
            // Parameter 5032 has no value table and is gated by option 387 at 1 or 2.
            ParamDependencies.Add(new ParamDependency(5032, 387, 2));

            // Parameter 5172 is shown only while option 721 is at setting 0.
            ParamDependencies.Add(new ParamDependency(5172, 721, 0));

            ///***************Parameter Values Dependency***************************
            ///*********************************************************************

            //Defrost Interval
            ValueDependencies.Add(new ParamValueDependency(16, 5, 147, 1));

            //Manual High Speed Evap Fan
            ValueDependencies.Add(new ParamValueDependency(22, 0, 140, 0));
            // Every listed code of parameter 22 except 101 requires option 140 at setting 0. Code
            // 101 has no entry, so it stays visible whatever option 140 holds.
            ValueDependencies.Add(new ParamValueDependency(22, 65, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 66, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 67, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 68, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 69, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 70, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 71, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 72, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 73, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 74, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 75, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 76, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 77, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 78, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 79, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 80, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 81, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 82, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 83, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 84, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 85, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 86, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 87, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 88, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 89, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 90, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 91, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 92, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 93, 140, 0));
            ValueDependencies.Add(new ParamValueDependency(22, 94, 140, 0));
            // This is the last code of 22 given an entry. With option 140 at setting 1, every code
            // except 101 is hidden.
            ValueDependencies.Add(new ParamValueDependency(22, 95, 140, 0));

            //Defrost Interval
            ValueDependencies.Add(new ParamValueDependency(123, 0, 394, 0));
            // Codes 0 to 4 of parameter 123 are shown only while option 394 is at setting 0.
            ValueDependencies.Add(new ParamValueDependency(123, 1, 394, 0));
            ValueDependencies.Add(new ParamValueDependency(123, 2, 394, 0));
            ValueDependencies.Add(new ParamValueDependency(123, 3, 394, 0));
            ValueDependencies.Add(new ParamValueDependency(123, 4, 394, 0));
            // Code 5 depends on option 103 at setting 1, a different option from its neighbours.
            // With option 394 at 0 but option 103 at 0, code 5 is hidden while codes 0 to 4 are
            // shown.
            ValueDependencies.Add(new ParamValueDependency(123, 5, 103, 1));
            ValueDependencies.Add(new ParamValueDependency(123, 6, 394, 0));
            // Code 6 has two entries on option 394, so it shows at setting 0 or 1, while codes 0
            // to 4 show only at 0.
            ValueDependencies.Add(new ParamValueDependency(123, 6, 394, 1));
            // Code 7 depends on option 720 at setting 0.
            ValueDependencies.Add(new ParamValueDependency(123, 7, 720, 0));

            //Current Limit Set Point
            ValueDependencies.Add(new ParamValueDependency(128, 5, 132, 1));
            // Codes 0 to 4 of parameter 128 have no entries and are shown whenever values are
            // resolved. Only codes 5 and 6 need option 132 at setting 1.
            ValueDependencies.Add(new ParamValueDependency(128, 6, 132, 1));

            //Manual High Speed Evap Fan
            ValueDependencies.Add(new ParamValueDependency(129, 0, 96, 0));
            // Each code of parameter 129 except 101 has two alternatives: it is visible if option
            // 96 is at 0 or option 128 is at 1. For example, option 96 at 2 with option 128 at 1
            // shows code 65 through the second entry, while option 96 at 2 with option 128 at 0
            // hides it.
            ValueDependencies.Add(new ParamValueDependency(129, 0, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 1, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 1, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 65, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 65, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 66, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 66, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 67, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 67, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 68, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 68, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 69, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 69, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 70, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 70, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 71, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 71, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 72, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 72, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 73, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 73, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 74, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 74, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 75, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 75, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 76, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 76, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 77, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 77, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 78, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 78, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 79, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 79, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 80, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 80, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 81, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 81, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 82, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 82, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 83, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 83, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 84, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 84, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 85, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 85, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 86, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 86, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 87, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 87, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 88, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 88, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 89, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 89, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 90, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 90, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 91, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 91, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 92, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 92, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 93, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 93, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 94, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 94, 128, 1));
            ValueDependencies.Add(new ParamValueDependency(129, 95, 96, 0));
            ValueDependencies.Add(new ParamValueDependency(129, 95, 128, 1));
            // Code 101 has only the option 128 entry, so option 96 at 0 alone does not show it.
            ValueDependencies.Add(new ParamValueDependency(129, 101, 128, 1));

            //Defrost Interval
            ValueDependencies.Add(new ParamValueDependency(190, 0, 395, 0));
            // Same shape as parameter 123's table, but on options 395, 345 and 721.
            ValueDependencies.Add(new ParamValueDependency(190, 1, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(190, 2, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(190, 3, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(190, 4, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(190, 5, 345, 1));
            ValueDependencies.Add(new ParamValueDependency(190, 6, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(190, 6, 395, 1));
            ValueDependencies.Add(new ParamValueDependency(190, 7, 721, 0));
            // Code 8 is the only code tied to option 1040, and it needs setting 1.
            ValueDependencies.Add(new ParamValueDependency(190, 8, 1040, 1));

            //Current Limit Set Point
            ValueDependencies.Add(new ParamValueDependency(195, 5, 377, 1));
            // Codes 5 and 6 of parameter 195 need option 377 at setting 1.
            ValueDependencies.Add(new ParamValueDependency(195, 6, 377, 1));

            //Manual High Speed Evap Fan
            ValueDependencies.Add(new ParamValueDependency(196, 0, 338, 0));
            // Mirrors parameter 129's pairs, using options 338 and 370.
            ValueDependencies.Add(new ParamValueDependency(196, 0, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 1, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 1, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 65, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 65, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 66, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 66, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 67, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 67, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 68, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 68, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 69, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 69, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 70, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 70, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 71, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 71, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 72, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 72, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 73, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 73, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 74, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 74, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 75, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 75, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 76, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 76, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 77, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 77, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 78, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 78, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 79, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 79, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 80, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 80, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 81, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 81, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 82, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 82, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 83, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 83, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 84, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 84, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 85, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 85, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 86, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 86, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 87, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 87, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 88, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 88, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 89, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 89, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 90, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 90, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 91, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 91, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 92, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 92, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 93, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 93, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 94, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 94, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(196, 95, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(196, 95, 370, 1));
            // Code 101 again depends only on the second option, 370 at setting 1.
            ValueDependencies.Add(new ParamValueDependency(196, 101, 370, 1));

            //Temperature Measurements
            ValueDependencies.Add(new ParamValueDependency(1228, 0, 383, 0));
            // Codes 0 and 1 share option 383 at setting 0. Setting 2 leaves only code 0 and
            // setting 1 only code 1, so with option 383 at 1 the Celsius code is hidden.
            ValueDependencies.Add(new ParamValueDependency(1228, 0, 383, 2));
            ValueDependencies.Add(new ParamValueDependency(1228, 1, 383, 0));
            ValueDependencies.Add(new ParamValueDependency(1228, 1, 383, 1));

            //Temperature Measurements
            ValueDependencies.Add(new ParamValueDependency(1229, 0, 384, 0));
            // Same pattern on option 384 for parameter 1229.
            ValueDependencies.Add(new ParamValueDependency(1229, 0, 384, 2));
            ValueDependencies.Add(new ParamValueDependency(1229, 1, 384, 0));
            ValueDependencies.Add(new ParamValueDependency(1229, 1, 384, 1));

            //Defrost Interval
            ValueDependencies.Add(new ParamValueDependency(4977, 0, 395, 0));
            // Identical table to parameter 190's, filed under 4977.
            ValueDependencies.Add(new ParamValueDependency(4977, 1, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 2, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 3, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 4, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 5, 345, 1));
            ValueDependencies.Add(new ParamValueDependency(4977, 6, 395, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 6, 395, 1));
            ValueDependencies.Add(new ParamValueDependency(4977, 7, 721, 0));
            ValueDependencies.Add(new ParamValueDependency(4977, 8, 1040, 1));

            //Temperature Measurements
            ValueDependencies.Add(new ParamValueDependency(4978, 0, 384, 0));
            // Parameter 4978 is gated by option 384 exactly like 1229.
            ValueDependencies.Add(new ParamValueDependency(4978, 0, 384, 2));
            ValueDependencies.Add(new ParamValueDependency(4978, 1, 384, 0));
            ValueDependencies.Add(new ParamValueDependency(4978, 1, 384, 1));

            //Current Limit Set Point
            ValueDependencies.Add(new ParamValueDependency(4982, 5, 377, 1));
            // Codes 5 and 6 of parameter 4982 need option 377 at setting 1.
            ValueDependencies.Add(new ParamValueDependency(4982, 6, 377, 1));

            //Manual High Speed Evap Fan
            ValueDependencies.Add(new ParamValueDependency(4983, 0, 338, 0));
            // Parameter 4983 repeats parameter 196's pairs on options 338 and 370.
            ValueDependencies.Add(new ParamValueDependency(4983, 0, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 1, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 1, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 65, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 65, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 66, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 66, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 67, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 67, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 68, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 68, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 69, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 69, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 70, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 70, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 71, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 71, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 72, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 72, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 73, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 73, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 74, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 74, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 75, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 75, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 76, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 76, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 77, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 77, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 78, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 78, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 79, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 79, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 80, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 80, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 81, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 81, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 82, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 82, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 83, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 83, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 84, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 84, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 85, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 85, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 86, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 86, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 87, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 87, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 88, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 88, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 89, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 89, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 90, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 90, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 91, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 91, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 92, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 92, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 93, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 93, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 94, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 94, 370, 1));
            ValueDependencies.Add(new ParamValueDependency(4983, 95, 338, 0));
            ValueDependencies.Add(new ParamValueDependency(4983, 95, 370, 1));
            // Code 101 of 4983 has only the option 370 entry.
            ValueDependencies.Add(new ParamValueDependency(4983, 101, 370, 1));

            // Like the start message, this is logged only if every Add succeeded.
            MessageLogger.LogMessage("End of InitializeDependencies..");
        }

        /// <summary>
        /// Reads every parameter and the current configuration options, then resolves
        /// which parameters and values are visible.
        /// </summary>
        /// <returns>True if the read succeeded.</returns>
        public async Task<bool> Read()
        {
            // Parameters are read one at a time in list order before the configuration is fetched,
            // and resolution needs both, so it runs last. If any step throws, later parameters are
            // not read, ControlerConfigOptions keeps the previous read if the throw came before
            // its assignment, and the method logs and returns false.
            try
            {
                // Set before the reads begin. It is not changed again on success or on failure in
                // this method.
                CommonData.CommunicationMessage = DravoVio.Common.Resources.MessageResource.Status_RetrievingData;
                // Each read is awaited before the next starts, so one slow parameter delays all
                // that follow it.
                foreach (ControllerParameter param in ControlerParameters)
                {
                    //await read data from each parameter
                    await param.Read();
                }

                // A null request is passed to ReadCurrentModel. Its result is dereferenced
                // directly, so a null model would throw into the catch and Read would return
                // false.
                ControllerConfigurationModel request = null;
                // Replaces the shared static list, so every instance resolves against these
                // options from now on.
                ControlerConfigOptions = (await cfgData.ReadCurrentModel(request)).ConfigOptions;

                // Needs both the fresh controller values from the loop and the options just
                // assigned; running it earlier would resolve against stale or empty options.
                ResolveDependencies();
            }
            catch (Exception ex)
            {
                // The failure is logged, but CommunicationMessage still holds the retrieving
                // status set above.
                MessageLogger.HandleException(ex);
                return false;
            }
            // Reached only when every parameter read, the configuration read and the resolution
            // all completed.
            return true;
        }

        /// <summary>
        /// Returns true when option 44 or option 47 has any nonzero selected setting code, and
        /// false when neither is in the current list. Options are matched by OptionID here, whereas
        /// ResolveDependencies matches lockouts by OptionRefNumber.
        /// </summary>
        private bool IsAutoFreshEnabled()
        {
            //The option to use fresh air must be enabled in the configuration in order for the controller
            //to lock out the evaporator blower high speed when the fresh damper is open

            bool isAutofreshEnabled = false;

            // Defaults to false, so an absent option 47 counts as off.
            bool isAutofreshwithOperatingModeEnabled = false;
            ConfigOption option = null;
            ConfigOption option2 = null;

            // Find returns null for an absent option. A found option must have a SelectedSetting,
            // or the checks below throw.
            option = ControlerConfigOptions.Find(item => item.OptionID == 44);
            option2 = ControlerConfigOptions.Find(item => item.OptionID == 47);

            if (option != null)
            {
                // Any nonzero code counts as enabled, so settings 1 and 2 both turn this on.
                isAutofreshEnabled = option.SelectedSetting.SettingCode != 0;
            }

            if (option2 != null)
            {
                isAutofreshwithOperatingModeEnabled = option2.SelectedSetting.SettingCode != 0;
            }

            // Either option alone is enough. For example, option 44 at 0 and option 47 at 2 gives
            // true.
            return isAutofreshEnabled || isAutofreshwithOperatingModeEnabled;
        }

        /// <summary>
        /// True only when option 56 has setting code exactly 1. A setting of 2 counts as off here,
        /// unlike the nonzero test in IsAutoFreshEnabled.
        /// </summary>
        private bool IsTXVBoostCircuitIn()
        {
            bool isTXVBoostCircuitEnabled = false;
            ConfigOption option = null;

            // Looked up by OptionID, the same key IsAutoFreshEnabled uses.
            option = ControlerConfigOptions.Find(item => item.OptionID == 56);

            if (option != null)
            {
                isTXVBoostCircuitEnabled = option.SelectedSetting.SettingCode == 1;
            }
            // False also when option 56 is missing from the current configuration.
            return isTXVBoostCircuitEnabled;
        }

        /// <summary>
        /// Sets IsVisible on each parameter and IsOptionVisible on its coded values from the
        /// current configuration options. A parameter is hidden when it has lockouts and none
        /// matches, or when a fixed attribute override turns it off. Values are resolved only for
        /// parameters that have value lockouts and a controller value. It depends on Read having
        /// filled ControlerConfigOptions and each parameter's values.
        /// </summary>
        private void ResolveDependencies()
        {
            // Set to -1 per parameter before its lockouts are examined.
            int configOptionNo = 0;
            ConfigOption option = null;
            bool showParameter = false;
            bool showValue = false;
            // Both flags are computed once before the loop, because they depend only on the
            // configuration options, not on the parameter.
            bool isAutoFreshEnabled = IsAutoFreshEnabled();
            // Feeds the override for attribute 780 below.
            bool showCoolingOption = this.IsTXVBoostCircuitIn();

            //Default all items to visible
            foreach (ControllerParameter param in ControlerParameters)
            {
                // Starts from visible, so only the overrides and the final AND with showParameter
                // can hide a parameter.
                param.IsVisible = true;

                //Set visible if no Parameter lockout dependencies found
                //Resolve Parameters 
                configOptionNo = -1;
                // Reset per parameter, so the previous parameter's option cannot decide this one.
                option = null;

                // No lockouts means shown regardless of configuration.
                if (param.DependentParams.Count == 0)
                {
                    // Still subject to the attribute overrides further down.
                    showParameter = true;
                }
                else
                {
                    // With lockouts, the parameter starts hidden and becomes visible only through
                    // a matching option.
                    showParameter = false;
                    //Hide parameters if disabling param is found
                    foreach (ParamDependency item in param.DependentParams)
                    {
                        // Each entry names the option to look up, and entries are tried in the
                        // order InitializeDependencies added them.
                        configOptionNo = item.EnablingConfigOption;
                        // A negative reference skips the lookup, leaving option as set by this
                        // parameter's previous entry, or null for the first entry.
                        if (configOptionNo >= 0)
                        {
                            // Options are matched on OptionRefNumber. Find returns null if the
                            // configuration read did not include this option, which keeps the
                            // parameter hidden unless another entry's option is found.
                            option = ControlerConfigOptions.Find(item2 => item2.OptionRefNumber == configOptionNo);
                            
                        }

                        // When the option is missing, showParameter keeps its current value, which
                        // is false until a match is found.
                        if (option != null)
                        {
                            // Compares the option's selected setting against the settings of all
                            // this parameter's entries, not only the entries naming this option.
                            // For example, parameter 1218 with entries (386, 1) and (386, 2) and
                            // option 386 at 2 matches the second entry and is shown; at 0 no entry
                            // matches and it stays hidden.
                            showParameter = param.DependentParams.Find(item1 => (item1.EnablingConfigOptionSetting == option.SelectedSetting.SettingCode)) == null ? false : true;
                        }

                        if (showParameter)
                        {
                            // The first match wins, and the remaining entries are not examined.
                            break;
                        }
                    }
                }

                //Resolve parameter values
                //Find a matching value lockout using the current value the controller stores
                if (param.DependentValues.Count > 0 && param.ControllerValue != null)
                {
                    // Each code in param.Values gets its own decision, made only from the lockouts
                    // that name that code.
                    foreach (ParamValue val in param.Values)
                    {
                        // Tracks whether this code has any lockout at all, to tell a locked code
                        // with no matching option from a code that is not locked.
                        bool wasLockoutFoundForSendValue = false;
                        // Reset for every code, so one code's result never carries into the next.
                        showValue = false;
                        // Only lockouts for this value's code are considered. A code listed twice,
                        // such as code 6 of 123, is tried against each entry in turn.
                        foreach (ParamValueDependency valueDependency in param.DependentValues.FindAll(item => (item.SendValue == val.SendValue)))
                        {
                            if (valueDependency.SendValue == Convert.ToInt32(val.SendValue))
                            {
                                //Find if the Send Value has matching Lockout found
                                wasLockoutFoundForSendValue = true;

                                //Find if the value needs to be hidden
                                option = ControlerConfigOptions.Find(item => item.OptionRefNumber == valueDependency.EnablingConfigOption);

                                // Skipped when the option is missing, so a value whose options are
                                // all absent stays hidden.
                                if (option != null && !showValue)
                                {
                                    // Exact equality with the entry's setting. For code 6 of
                                    // parameter 123 with option 394 at 1, the first entry fails
                                    // and the second sets showValue true.
                                    showValue = option.SelectedSetting.SettingCode == valueDependency.EnablingConfigOptionSetting;

                                    if (showValue)
                                    {
                                        // Stops at the first matching lockout for this code.
                                        break;
                                    }
                                }
                            }
                        }

                        //if no lockout found for this Send Value, also make it visible
                        if (!wasLockoutFoundForSendValue)
                        {
                            // Codes without any lockout, such as code 101 of parameter 22, are
                            // shown whenever values are resolved.
                            showValue = true;
                        }

                        // Written for every code in param.Values, whether hidden or shown.
                        val.IsOptionVisible = showValue;
                    }
                }
                else
                {
                    // Without value lockouts or a controller value, the values' IsOptionVisible
                    // flags keep whatever they held before.
                    showValue = true;
                }
                //Evap Fan Button Visible
                if (param.ControllerAttribute.AttributeID == 105 || param.ControllerAttribute.AttributeID == 106  ||
                    param.ControllerAttribute.AttributeID == 107 || param.ControllerAttribute.AttributeID == 108)
                {
                    // These checks use ControllerAttribute.AttributeID, not the AttributeAutoNum
                    // that the lockout tables are keyed on. Attributes 105 to 108 follow the
                    // IsAutoFreshEnabled result.
                    param.IsVisible = isAutoFreshEnabled;
                }
                //Compressor1 Start Current Limit
                if (param.ControllerAttribute.AttributeID == 778 )  
                {
                    // Attribute 778 also follows IsAutoFreshEnabled, replacing the visible default
                    // set at the top of the loop.
                    param.IsVisible = isAutoFreshEnabled;
                }
                //For TXV Boost Circuit Option
                if (param.ControllerAttribute.AttributeID == 780)
                {
                    // Attribute 780 is shown only while option 56 is at setting 1.
                    param.IsVisible = showCoolingOption;
                }

                // An override can only hide a parameter. A parameter whose lockouts do not match
                // stays hidden even when its override says visible; for example, attribute 780
                // with option 56 at 1 but showParameter false ends up hidden.
                param.IsVisible = param.IsVisible && showParameter;
                // NewSendValue is dereferenced for this log line, so every parameter must have one
                // after Read. A null there throws out of this method, and Read returns false.
                MessageLogger.LogMessage(string.Format("{0} : {1}  Visible : ({2}) Value {3}", param.ParamName, param.DisplayText, param.IsVisible, param.NewSendValue.SendValue));
            }
        }

        /// <summary>
        /// Writes each visible parameter in list order, then commits the data cache once and
        /// reports the outcome through CommunicationMessage and the return value. Hidden parameters
        /// are skipped entirely, so the visibility from the last Read decides what is sent.
        /// </summary>
        public async Task<bool> Write()
        {
            // Stays false unless the commit reports success, including when an exception is
            // caught.
            bool rv = false;
            try
            {
                
                // Logged before any write, so the log shows the attempt even if the first write
                // throws.
                MessageLogger.LogMessage("Writing Controller Params..");
                foreach (ControllerParameter param in ControlerParameters)
                {
                    // Relies on IsVisible from the most recent ResolveDependencies; without a
                    // prior Read, whatever IsVisible holds since construction decides.
                    if (param.IsVisible)
                    {
                        // Writes are awaited one at a time. A throw stops the loop, skips the
                        // commit and lands in the catch, so nothing is committed by this call.
                        await param.Write(); //will cause error if validation of send value fails
                    }
                }

                StatusCodes status = StatusCodes.Success;
                // The commit runs once, after all parameter writes. Only StatusCodes.Success
                // counts as success.
                status = await DravoVio.DomainObjects.TBCache.DataCache.CommitCache();
                if (status == StatusCodes.Success)
                {
                    // On success the status text and the true result are set together.
                    CommonData.CommunicationMessage = DravoVio.Common.Resources.MessageResource.CP_ControllerParametersSendSuccessMessage;
                    rv = true;

                }
                else
                {
                    // Any status other than Success gives the error message and a false result.
                    CommonData.CommunicationMessage = DravoVio.Common.Resources.MessageResource.CP_ControllerParametersErrorMessage;
                }
                // Logs the raw commit status whether it succeeded or not.
                MessageLogger.LogMessage(string.Format("Writing Controller Params Status :{0}", status));
            }
            catch (Exception ex)
            {
                // The exception is logged, rv stays false, and CommunicationMessage is left as it
                // was before Write.
                MessageLogger.HandleException(ex);
            }
            // The result is true only when every visible parameter was written and the cache
            // commit returned Success.
            return rv;
        }
    }
}
