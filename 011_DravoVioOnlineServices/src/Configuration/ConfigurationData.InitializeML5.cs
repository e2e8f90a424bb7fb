using TypeCodeMap = System.Collections.Generic.IDictionary<short, string>;
using ConfigSettingsMap = System.Collections.Generic.IDictionary<int, System.Collections.Generic.IList<int>>;
using ConfigOptionsSettingsMaskMap = System.Collections.Generic.IDictionary<int, System.Collections.Generic.List<string>>;
using ConfigOptionsWordMap = System.Collections.Generic.IDictionary<string, System.Collections.Generic.IDictionary<int, string>>;
using System.Collections.Generic;
using DravoVio.DataPlugin;
using System;
using DravoVio.Utilities;
using System.Linq;
using DravoVio.Common;
using System.IO;
using System.Threading.Tasks;


namespace DravoVio.OnlineServices.Configuration
{
    public partial class ConfigurationData
    {
        /// <summary>
        /// This method runs to completion before it returns, so the custom models from the file are
        /// appended before the caller moves on. A failed file read is logged by
        /// ReadCustomCTRLConfigsFromFile and adds no custom models.
        /// </summary>
        public void InitializeConfigurationForML5()
        {
            //Initialize DCsensor file 
            DCConfig.InitializeDCSensorConfig();
           
            // The null-conditional makes the test false when the table is null, because null
            // compared with 0 is false. So a null table is left as it is, and only an existing
            // empty table is replaced from the shared ConfigData store. The same rule holds for
            // each of the five checks below.
            if (ConfigOptionSettings?.Count == 0)
            {
                // This fill runs only when the local table is empty, so entries already loaded are
                // never overwritten by the shared store.
                ConfigOptionSettings = DravoVio.DataPlugin.ConfigData.Instance.ConfigOptionSettings;
            }
            // This fill is independent of the one above. Each table is checked and filled on its
            // own, so one can come from the shared store while another keeps its local contents.
            if (ConfigOptionSettingsMask?.Count == 0)
            {
                // This is the same empty-only fill, applied to the settings mask table.
                ConfigOptionSettingsMask = DravoVio.DataPlugin.ConfigData.Instance.ConfigOptionSettingsMask;
            }
            // This is the same empty-only fill, applied to the option word map.
            if (ConfigOptionWordMap?.Count == 0)
            {
                // The word map is taken whole from the shared store. Nothing is merged entry by
                // entry.
                ConfigOptionWordMap = DravoVio.DataPlugin.ConfigData.Instance.ConfigOptionWordMap;
            }
            // This is the same empty-only fill, applied to the option list.
            if (ConfigOptions?.Count == 0)
            {
                // The option list is taken whole from the shared store, in the same way as the
                // tables above.
                ConfigOptions = DravoVio.DataPlugin.ConfigData.Instance.ConfigOptions;
            }
            // This is the same empty-only fill, applied to the option dependencies.
            if (OptionDependencies?.Count == 0)
            {
                OptionDependencies = DravoVio.DataPlugin.ConfigData.Instance.OptionDependencies;
            }

            // Unlike the checks above, this one has no null-conditional, so CTRLConfigModels must
            // already exist before this point. The fixed list is added only when the list is
            // empty. Calling this method again therefore never adds the built-in models a second
            // time. Adding or removing a built-in entry changes the list only on a run that starts
            // empty. The built-in models are added before the file is read. Because of that order,
            // a custom model whose name matches a built-in one is skipped, so the file cannot
            // replace a built-in entry.
            if (CTRLConfigModels.Count == 0)
            {
                //custom
                CTRLConfigModels.Add(new ControllerConfigurationModel(118, 5, 0, "CUSTOM", 0, 0, 0, 0, 0, 0, 0, 0, 128));
                //cnt i21,i17
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61001, "69NT40-561-001", 34054, 24494, 16450, 1352, 6628, 16384, 0, 0, 256));
                //cnt i51
                CTRLConfigModels.Add(new ControllerConfigurationModel(93, 13, 61002, "69NT40-561-002", 34054, 22062, 576, 1024, 900, 0, 0, 0, 256));
                //aura7 i04
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61003, "69NT40-561-003", 34054, 5934, 576, 1032, 388, 0, 0, 0, 256));
                //atlass i60
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61004, "69NT40-561-004", 34054, 22062, 576, 1056, 388, 0, 0, 0, 256));
                //syxus i36 528e/528x
                CTRLConfigModels.Add(new ControllerConfigurationModel(122, 13, 61005, "69NT40-561-005", 34054, 14126, 16970, 3608, 452, 0, 0, 0, 256));
                //syxus i90
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61006, "69NT40-561-006", 34062, 22190, 586, 1024, 420, 0, 0, 0, 256));
                //cnt i51UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(93, 13, 61007, "69NT40-561-007", 34054, 22062, 576, 1024, 420, 0, 0, 0, 256));
                //atlass i60
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61008, "69NT40-561-008", 34054, 22062, 576, 1056, 932, 0, 0, 0, 256));
                //i20-i40  
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61009, "69NT40-561-009", 34054, 30254, 576, 1024, 452, 0, 0, 0, 256));
                //cnt i21,i17 UL
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61010, "69NT40-561-010", 34054, 24494, 16450, 1352, 6628, 16384, 0, 0, 256));
                //aura i04UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61011, "69NT40-561-011", 34054, 22062, 576, 1024, 420, 0, 0, 0, 256));
                //cnt i21,i17 UL
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61012, "69NT40-561-012", 34054, 24494, 16450, 1320, 6628, 16384, 0, 0, 256));
                //syxus i90
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61013, "69NT40-561-013", 34062, 22190, 586, 1024, 932, 0, 0, 0, 256));
                //atlass i60UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61014, "69NT40-561-014", 34054, 22062, 576, 1024, 932, 0, 0, 0, 256));
                //atlass i61
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61015, "69NT40-561-015", 34062, 22062, 576, 1024, 388, 0, 0, 0, 256));
                //atlass i80,i80n
                CTRLConfigModels.Add(new ControllerConfigurationModel(88, 13, 61016, "69NT40-561-016", 34054, 30510, 49738, 1024, 932, 0, 0, 0, 256));
                //i20-i40  
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61017, "69NT40-561-017", 34054, 30254, 576, 1024, 420, 0, 0, 0, 256));
                //i20-i40  
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61018, "69NT40-561-018", 34054, 30254, 576, 1024, 996, 0, 0, 0, 256));
                //atlass i61
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61019, "69NT40-561-019", 34054, 13870, 576, 1056, 388, 0, 0, 0, 256));
                //i20-i40  
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61020, "69NT40-561-020", 34054, 30254, 576, 1024, 420, 0, 0, 0, 256));
                //atlass i80,i80n
                CTRLConfigModels.Add(new ControllerConfigurationModel(88, 13, 61021, "69NT40-561-021", 34054, 30510, 49742, 1056, 388, 0, 0, 0, 256));
                //cor 114i
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61022, "69NT40-561-022", 34062, 22062, 576, 1024, 420, 512, 0, 0, 256));
                //syxus i90 528X
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61023, "69NT40-561-023", 34054, 14126, 16970, 3688, 452, 0, 0, 0, 256));
                //cnt i21,i17
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61024, "69NT40-561-024", 34054, 24494, 16450, 1352, 6628, 16384, 0, 0, 256));
                //i20-i40  
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61025, "69NT40-561-025", 34054, 30254, 576, 1024, 484, 0, 0, 0, 256));
                //atlass i80,i80n
                CTRLConfigModels.Add(new ControllerConfigurationModel(88, 13, 61026, "69NT40-561-026", 34054, 30510, 49742, 1024, 388, 0, 0, 0, 256));
                //atlass i80,i80n
                CTRLConfigModels.Add(new ControllerConfigurationModel(88, 13, 61027, "69NT40-561-027", 34054, 30510, 49742, 1792, 33156, 0, 0, 0, 256));
                //syxus i90 i42/i44
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61028, "69NT40-561-028", 34062, 22190, 586, 1024, 8612, 0, 0, 0, 256));
                //atlass i21/i17/i28
                CTRLConfigModels.Add(new ControllerConfigurationModel(119, 13, 61029, "69NT40-561-029", 34054, 5934, 64, 1032, 1988, 96, 0, 0, 256));
                //I Vision UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61030, "69NT40-561-030", 34054, 22062, 576, 1024, 484, 0, 0, 0, 256));
                //I Vision UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61031, "69NT40-561-031", 34054, 22062, 576, 1024, 996, 0, 0, 0, 256));
                //Syxus i90 NUC/UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61032, "69NT40-561-032", 34062, 22190, 586, 1024, 420, 0, 0, 0, 256));
                //Syxus i90 NUC/UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61033, "69NT40-561-033", 34062, 22190, 586, 1024, 932, 0, 0, 0, 256));
                //atlass i60UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61034, "69NT40-561-034", 34054, 22062, 576, 1024, 932, 0, 0, 0, 256));
                //cnt i18
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61035, "69NT40-561-035", 34054, 24494, 16450, 1288, 6628, 16384, 0, 0, 256));
                //cor 118i
                CTRLConfigModels.Add(new ControllerConfigurationModel(160, 13, 61036, "69NT40-561-036", 34062, 22190, 586, 1024, 420, 768, 0, 0, 256));
                //cor 218i
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 61037, "69NT40-561-037", 34054, 30254, 576, 1024, 420, 768, 10, 0, 256));
                //cor 218i
                CTRLConfigModels.Add(new ControllerConfigurationModel(158, 13, 61038, "69NT40-561-038", 34054, 22062, 576, 1024, 420, 768, 0, 0, 256));
                //cor 218i
                CTRLConfigModels.Add(new ControllerConfigurationModel(169, 13, 61039, "69NT40-561-039", 34062, 22062, 586, 1024, 420, 768, 10, 0, 256));
                //cor 218i
                CTRLConfigModels.Add(new ControllerConfigurationModel(158, 13, 61040, "69NT40-561-040", 34054, 22062, 576, 1024, 420, 768, 0, 0, 256));
                //cor 218i
                CTRLConfigModels.Add(new ControllerConfigurationModel(158, 13, 61041, "69NT40-561-041", 34054, 22062, 576, 1024, 420, 768, 0, 0, 256));
                //i20-i40 NUC
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61042, "69NT40-561-042", 34062, 5678, 586, 1024, 996, 16, 0, 0, 256));
                //i20-i40 NUC
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61043, "69NT40-561-043", 34054, 5678, 576, 1024, 996, 16, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61044, "69NT40-561-044", 34054, 22062, 576, 1024, 484, 512, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-200
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61200, "69NT40-561-200", 34054, 13870, 576, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-201
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61201, "69NT40-561-201", 34054, 13870, 576, 1056, 1932, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-202
                CTRLConfigModels.Add(new ControllerConfigurationModel(153, 13, 61202, "69NT40-561-202", 34062, 22062, 576, 1024, 1516, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-203
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61203, "69NT40-561-203", 34062, 22062, 576, 1024, 1452, 512, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-204
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61204, "69NT40-561-204", 34054, 5678, 576, 1024, 1964, 18, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-205
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61205, "69NT40-561-205", 34054, 30254, 576, 1024, 1516, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-206
                CTRLConfigModels.Add(new ControllerConfigurationModel(154, 13, 61206, "69NT40-561-206", 34054, 5678, 576, 1024, 1964, 20, 0, 0, 256));
                //i20-i40 NUC  - Model#69NT40-531-207
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61207, "69NT40-561-207", 34062, 22190, 586, 1024, 1964, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-208
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61208, "69NT40-561-208", 34054, 22190, 586, 1024, 1964, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-209
                CTRLConfigModels.Add(new ControllerConfigurationModel(154, 13, 61209, "69NT40-561-209", 34054, 22062, 576, 1024, 1452, 4, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-210
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61210, "69NT40-561-210", 34054, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-211
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61211, "69NT40-561-211", 34054, 22062, 576, 1024, 1516, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-212
                CTRLConfigModels.Add(new ControllerConfigurationModel(101, 13, 61212, "69NT40-561-212", 34062, 5678, 576, 1024, 1932, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-213
                CTRLConfigModels.Add(new ControllerConfigurationModel(93, 13, 61213, "69NT40-561-213", 34054, 5678, 576, 1024, 1932, 0, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-214
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61214, "69NT40-561-214", 34054, 5678, 586, 1024, 10188, 32, 0, 0, 256));
                //I Vison i18/i31 x4 UL
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61216, "69NT40-561-216", 34054, 24494, 16450, 1320, 6636, 16384, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-217
                CTRLConfigModels.Add(new ControllerConfigurationModel(154, 13, 61217, "69NT40-561-217", 34054, 22062, 576, 1024, 1516, 4, 0, 0, 256));
                //I Vison i18/i31 x3 UL
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61218, "69NT40-561-218", 34054, 24494, 16450, 1288, 6636, 16384, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-219
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61219, "69NT40-561-219", 34054, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-250
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61250, "69NT40-561-250", 34054, 13870, 576, 1024, 2028, 16, 0, 0, 256));
                //I Vison i18/i31 x4 UL
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61300, "69NT40-561-300", 34086, 24494, 16450, 1320, 6636, 16385, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-301
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61301, "69NT40-561-301", 34086, 5678, 576, 1024, 2028, 17, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-303
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61303, "69NT40-561-303", 34086, 5678, 576, 1024, 1996, 33, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-17/18/19 4 exv close, no deicing
                CTRLConfigModels.Add(new ControllerConfigurationModel(143, 13, 61304, "69NT40-561-304", 34086, 24494, 16450, 1320, 6636, 16389, 0, 0, 256));
                //i09 548/520 i Vision flow controlled t stat band
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61400, "69NT40-561-400", 34086, 5678, 576, 1024, 2028, 529, 0, 0, 256));
                //i09 548/520 i Vision flow controlled t stat band
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61401, "69NT40-561-401", 34086, 22190, 586, 1024, 9708, 513, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-215
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61215, "69NT40-561-215", 34054, 14126, 16970, 3624, 2028, 20, 0, 0, 256));
                //I Vison i18/i31 x4 close, no deicing Low EXV
                CTRLConfigModels.Add(new ControllerConfigurationModel(143, 13, 61220, "69NT40-561-220", 34054, 24494, 16450, 1288, 6636, 16388, 0, 0, 256));
                //I Vison i18/i31 x4 close, no deicing High EXV
                CTRLConfigModels.Add(new ControllerConfigurationModel(174, 13, 61221, "69NT40-561-221", 34054, 24494, 16450, 1320, 6636, 16388, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(93, 13, 61222, "69NT40-561-222", 34054, 5678, 586, 1024, 1964, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61223, "69NT40-561-223", 34062, 5678, 586, 1024, 1964, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61224, "69NT40-561-224", 34054, 14126, 16970, 3688, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61225, "69NT40-561-225", 34054, 5678, 586, 1024, 1964, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(63, 13, 61226, "69NT40-561-226", 34062, 5678, 586, 1024, 1964, 20, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(140, 13, 61227, "69NT40-561-227", 34062, 22062, 576, 1024, 1452, 4, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61229, "69NT40-561-229", 34054, 5678, 586, 1024, 1964, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61230, "69NT40-561-230", 34062, 22190, 586, 1024, 1964, 0, 0, 0, 256));
                //cor 218i - V3.19, CPPG-1 VSF12021045
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 61231, "69NT40-561-231", 34054, 22062, 576, 1024, 492, 768, 10, 0, 256));
                //cor 218i x4 - V3.19
                CTRLConfigModels.Add(new ControllerConfigurationModel(158, 13, 61232, "69NT40-561-232", 34054, 22062, 576, 1024, 1452, 768, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61233, "69NT40-561-233", 34054, 5678, 576, 1024, 2028, 528, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61234, "69NT40-561-234", 34062, 5678, 586, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(63, 13, 61235, "69NT40-561-235", 34062, 5678, 586, 1024, 2028, 20, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61236, "69NT40-561-236", 34054, 5678, 586, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC -
                CTRLConfigModels.Add(new ControllerConfigurationModel(162, 13, 61237, "69NT40-561-237", 34054, 22318, 16968, 1024, 492, 256, 0, 0, 256));
                //i20-i40 NUC -
                CTRLConfigModels.Add(new ControllerConfigurationModel(163, 13, 61238, "69NT40-561-238", 34054, 22318, 16968, 1024, 492, 260, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-251
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61251, "69NT40-561-251", 34054, 5678, 576, 1024, 2028, 2068, 0, 0, 256));
                //i20-i40 NUC UALPB- Model#69NT40-531-252
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61252, "69NT40-561-252", 34054, 13870, 576, 1056, 1996, 0, 0, 0, 256));
                //I Vison i18/i31 x4 High EXV
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61253, "69NT40-561-253", 34054, 24494, 16450, 1320, 6636, 16384, 0, 0, 256));
                //cor 218i - V3.19, CPPG-1 VSF12021045
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 61274, "69NT40-561-274", 34054, 22062, 576, 1024, 492, 768, 10, 0, 256));
                //I Vison i18/i31 x4 High EXV Heat Pump
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61305, "69NT40-561-305", 34086, 24494, 16450, 1320, 6636, 16385, 0, 0, 256));
                //i09 i Vision Flow Controlled
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61402, "69NT40-561-402", 34086, 5678, 576, 1024, 2028, 533, 0, 0, 256));
                //i09 Variable Air Volume
                CTRLConfigModels.Add(new ControllerConfigurationModel(153, 13, 61450, "69NT40-561-450", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61228, "69NT40-561-228", 34054, 5678, 576, 1056, 1932, 0, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61254, "69NT40-561-254", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //i09 548/520 i Vision flow controlled t stat band Hybrid
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61255, "69NT40-561-255", 34054, 14126, 16970, 3624, 2028, 2580, 8, 0, 256));
                //i20-i40 Hybrid AC NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61256, "69NT40-561-256", 34054, 5678, 576, 1024, 1996, 32, 0, 0, 256));
                //i20-i40 Hybrid HP NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(137, 13, 61257, "69NT40-561-257", 34062, 5678, 586, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB -
                CTRLConfigModels.Add(new ControllerConfigurationModel(138, 13, 61258, "69NT40-561-258", 34054, 5678, 576, 1024, 1996, 0, 0, 0, 256));
                //VAV Modulating Indoor Fan with Hybrid AC only
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61259, "69NT40-561-259", 34054, 5678, 576, 1056, 2028, 16, 0, 0, 256));
                //cor 518i - V3.19
                CTRLConfigModels.Add(new ControllerConfigurationModel(162, 13, 61260, "69NT40-561-260", 34054, 5934, 16970, 1024, 972, 288, 0, 0, 256));
                //atlass i60 Hybrid
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61261, "69NT40-561-261", 34054, 14126, 16970, 3688, 2028, 528, 8, 0, 256));
                //i20-i40 NUC UALPB VSBU/aura i30-i60
                CTRLConfigModels.Add(new ControllerConfigurationModel(61, 13, 61262, "69NT40-561-262", 34054, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61263, "69NT40-561-263", 34054, 5678, 586, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB VSBU/aura i30-i60
                CTRLConfigModels.Add(new ControllerConfigurationModel(59, 13, 61264, "69NT40-561-264", 34062, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //VAV w/ Puron (with Air Source Heat Pump + gas heat) - model# 69NT40-531-265 
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61265, "69NT40-561-265", 34054, 13870, 576, 1056, 1996, 0, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(58, 13, 61266, "69NT40-561-266", 34062, 5678, 576, 1024, 2028, 18, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(57, 13, 61267, "69NT40-561-267", 34054, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(138, 13, 61269, "69NT40-561-269", 34054, 5678, 576, 1024, 1996, 16, 0, 0, 256));
                //i20-i40 NUC UALPB  - Model#69NT40-531-270
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61270, "69NT40-561-270", 34054, 5678, 576, 1024, 1996, 544, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61271, "69NT40-561-271", 34054, 5678, 584, 1024, 1996, 32, 0, 0, 256));
                //i20-i40 NUC UALPB  - Model#69NT40-531-272
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61272, "69NT40-561-272", 34054, 5678, 586, 1024, 1996, 32, 0, 0, 256));
                //CNT i17/I18 co-axial
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61273, "69NT40-561-273", 34054, 5678, 576, 1024, 2028, 528, 0, 0, 256));
                //CNT i17/i18 co-axial cold climate heaps
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61275, "69NT40-561-275", 34054, 13870, 576, 1056, 1996, 512, 0, 0, 256));
                //cor 218i - High EXV - V3.19
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61276, "69NT40-561-276", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //cor 218i x3 - V3.19 -High EXV
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 61277, "69NT40-561-277", 34054, 22062, 576, 1056, 492, 768, 10, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-278
                CTRLConfigModels.Add(new ControllerConfigurationModel(58, 13, 61278, "69NT40-561-278", 34062, 5678, 576, 1024, 2028, 530, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-279
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61279, "69NT40-561-279", 34054, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //548 i09 with I Vision Control Band
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61306, "69NT40-561-306", 34086, 14126, 16970, 3624, 2028, 2581, 0, 0, 256));
                //PRM with I Vision Control sensor band - Open EXV - 1-stage gas heat
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61307, "69NT40-561-307", 34086, 5678, 576, 1056, 1996, 17, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-308
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61308, "69NT40-561-308", 34086, 14126, 16970, 3688, 2028, 529, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-309 ( IVUAL Software 69NT40-531-309 flow control I VISION CONTROL)
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61309, "69NT40-561-309", 34086, 22062, 576, 1024, 1516, 1, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-310 ( IVUAL Software 69NT40-531-310 flow control I VISION CONTROL)
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61310, "69NT40-561-310", 34086, 22062, 576, 1056, 1516, 1, 0, 0, 256));
                //Non-I VISION - offset temperature H5.1 Syxus 9x.x new 69NT40-531-403
                CTRLConfigModels.Add(new ControllerConfigurationModel(156, 13, 61403, "69NT40-561-403", 34086, 5934, 64, 1064, 1996, 865, 0, 0, 256));
                //aura i21/i17/i28 2-stage heat
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61451, "69NT40-561-451", 34054, 24494, 16450, 1320, 7660, 512, 0, 0, 256));
                //i20-i40 NUC UALPB - Model#69NT40-531-500
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61500, "69NT40-561-500", 34054, 13870, 576, 1024, 2028, 16, 0, 0, 256));
                //548 I Vision Control Band
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61501, "69NT40-561-501", 34054, 5678, 576, 1024, 2028, 2068, 0, 0, 256));
                //CNT I Vision Control Band
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61502, "69NT40-561-502", 34054, 14126, 16970, 3688, 2028, 528, 8, 0, 256));
                //PRM with I Vision Control Band
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61503, "69NT40-561-503", 34054, 5678, 576, 1024, 2028, 528, 0, 0, 256));
                //548 I Vision Control Band
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61504, "69NT40-561-504", 34054, 5678, 576, 1024, 2028, 2580, 0, 0, 256));
                //i17/i18/i21/i28 Gas/electric Two-stage heat
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61505, "69NT40-561-505", 34054, 24494, 16450, 1320, 6636, 16384, 0, 0, 256));
                //NUC UALPB VSBU CNM
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61506, "69NT40-561-506", 34054, 5678, 584, 1024, 1996, 32, 0, 0, 256));
                //i09 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61507, "69NT40-561-507", 34054, 5678, 576, 1024, 1996, 544, 0, 0, 256));
                //i09 NUC UALPB - Model#69NT40-531-508
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61508, "69NT40-561-508", 34054, 5934, 16970, 1024, 1996, 32, 0, 0, 256));
                //i09 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61509, "69NT40-561-509", 34054, 5678, 586, 1024, 1996, 32, 0, 0, 256));
                //NUC UALPB VSBU
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61510, "69NT40-561-510", 34054, 5678, 586, 1024, 2028, 16, 0, 0, 256));
                //cor ucb 518i - V3.19
                CTRLConfigModels.Add(new ControllerConfigurationModel(162, 13, 61511, "69NT40-561-511", 34054, 5934, 16970, 1056, 972, 928, 0, 0, 256));
                //advancedpack1 VAV Firmware
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 61512, "69NT40-561-512", 34054, 22062, 576, 1024, 492, 768, 10, 0, 256));
                //555 - V7.0
                CTRLConfigModels.Add(new ControllerConfigurationModel(162, 13, 61513, "69NT40-561-513", 34054, 5678, 576, 1024, 1996, 800, 0, 0, 256));
                //advanced pack system control S7.0
                CTRLConfigModels.Add(new ControllerConfigurationModel(165, 13, 61514, "69NT40-561-514", 34054, 22062, 576, 1024, 492, 2820, 10, 0, 256));
                //CNT i17/i18 co-axial
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61515, "69NT40-561-515", 34054, 5678, 576, 1024, 5612, 0, 0, 0, 256));
                //cor 218i x3 - V3.19a VSF Bi Directional Communication
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61516, "69NT40-561-516", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //SYXUS NUC UL new control band
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 61517, "69NT40-561-517", 34054, 5678, 592, 1024, 1516, 512, 0, 0, 256));
                //Non-I VISION - offset temperature H5.1 Syxus new.69NT40-561-518
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 61518, "69NT40-561-518", 34054, 5678, 576, 1056, 2028, 528, 0, 0, 256));
                //i20-i40 NUC UALAB
                CTRLConfigModels.Add(new ControllerConfigurationModel(67, 13, 61519, "69NT40-561-519", 34054, 5678, 586, 1024, 2028, 18, 0, 0, 256));
                //CNT i17/I18 co-axial cold climate heaps
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61550, "69NT40-561-550", 34054, 14126, 16970, 3688, 2028, 528, 0, 0, 256));
                //CNT i17/i18 co-axial
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61956, "69NT40-561-956", 34054, 7982, 16450, 1320, 1996, 16384, 0, 0, 256));
                //CNT i17/i18 co-axial
                CTRLConfigModels.Add(new ControllerConfigurationModel(64, 13, 61957, "69NT40-561-957", 34054, 24494, 16450, 1320, 6628, 16384, 0, 0, 256));
                //CNT i9 i Refrigeration System Control for Harsh Climates
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61958, "69NT40-561-958", 34054, 5678, 584, 1056, 5612, 0, 0, 0, 256));
                //CNT i9 i Refrigeration System Control for Harsh Climates
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61959, "69NT40-561-959", 34054, 5678, 584, 1024, 5612, 0, 0, 0, 256));
                //NUC UALAB  -Priority Staging model#69NT40-531-960
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 61960, "69NT40-561-960", 34054, 5678, 576, 1024, 1996, 0, 0, 0, 256));
                //I20-I40 HG 2 Stage
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61961, "69NT40-561-961", 34054, 30254, 576, 1024, 452, 512, 0, 0, 256));
                //i20-i40 NUC UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61962, "69NT40-561-962", 34054, 22062, 576, 1024, 420, 512, 0, 0, 256));
                //I Vision i18/i31 UALPB
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61963, "69NT40-561-963", 34054, 22062, 576, 1024, 996, 512, 0, 0, 256));
                //atlass i80,i80n new control band  69NT40-561-964
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61964, "69NT40-561-964", 34054, 5678, 576, 1024, 2028, 528, 0, 0, 256));
                //atlass i80,i80n new control band  69NT40-531-965
                CTRLConfigModels.Add(new ControllerConfigurationModel(153, 13, 61965, "69NT40-561-965", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //atlass i80,i80n new control band  69NT40-531-966
                CTRLConfigModels.Add(new ControllerConfigurationModel(74, 13, 61966, "69NT40-561-966", 34054, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //I20-I40 NUC UALPB VSBU CNM
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61967, "69NT40-561-967", 34054, 5678, 584, 1024, 1996, 544, 0, 0, 256));
                //NUC UALPB VSBU CNM 69NT40-561-968
                CTRLConfigModels.Add(new ControllerConfigurationModel(157, 13, 61968, "69NT40-561-968", 34054, 5678, 584, 1024, 1996, 544, 0, 0, 256));
                //cor 118i x3 - V3.19a VSF Bi Directional Communication/
                CTRLConfigModels.Add(new ControllerConfigurationModel(152, 13, 61950, "69NT40-561-950", 34062, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //69NT40-561-951
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61951, "69NT40-561-951", 34054, 5678, 576, 1024, 2028, 528, 0, 0, 256));
                //i20-i40 NUC UALPB 69NT40-561-952 w
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61952, "69NT40-561-952", 34054, 22062, 576, 1024, 484, 512, 0, 0, 256));
                //i20-i40 NUC UALPB 69NT40-561-953
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61953, "69NT40-561-953", 34054, 22062, 576, 1024, 1516, 512, 0, 0, 256));
                //i20-i40 NUC UALPB 69NT40-561-954
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61954, "69NT40-561-954", 34054, 22062, 576, 1024, 996, 512, 0, 0, 256));
                //i20-i40 NUC UALPB 69NT40-561-955
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 61955, "69NT40-561-955", 34086, 5678, 576, 1056, 1996, 529, 0, 0, 256));
                //atlass i60UAL
                CTRLConfigModels.Add(new ControllerConfigurationModel(117, 13, 65250, "69NT40-565-250", 34054, 5678, 576, 1024, 2028, 16, 0, 0, 256));
                //Legacy Greenspeed
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 71001, "69NT40-571-001", 34054, 5678, 576, 1056, 2028, 16, 0, 0, 256));
                //i09
                CTRLConfigModels.Add(new ControllerConfigurationModel(172, 13, 71100, "69NT40-571-100", 34054, 14126, 16970, 3168, 2028, 16, 0, 0, 256));
                //HC21-CPPF Split-System AC/HP with Greenspeed® Intelligence
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 71101, "69NT40-571-101", 34054, 13870, 576, 1024, 2028, 16, 0, 0, 256));
                //Day & Night i20-i40
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 71102, "69NT40-571-102", 34054, 14126, 16970, 3688, 2028, 528, 8, 0, 256));
                //Non-I Vision 548/520
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 71103, "69NT40-571-103", 34054, 5678, 576, 1024, 2028, 33296, 0, 0, 256));
                //CTY(Air Source Hybrid)
                CTRLConfigModels.Add(new ControllerConfigurationModel(166, 13, 71104, "69NT40-571-104", 34054, 22062, 576, 1024, 492, 768, 12, 0, 256));
                //Greenspeed Hybrid HP
                CTRLConfigModels.Add(new ControllerConfigurationModel(165, 13, 71105, "69NT40-571-105", 34054, 22062, 8768, 1024, 492, 33536, 12, 0, 256));
                //non i vision W48G
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 71106, "69NT40-571-106", 34054, 5678, 8768, 1024, 2028, 33296, 4, 0, 256));
                //non i vision W48M
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 71107, "69NT40-571-107", 34054, 5678, 8768, 1024, 2028, 33296, 16, 0, 256));
                //CSV (Air Source Hybrid)
                CTRLConfigModels.Add(new ControllerConfigurationModel(162, 13, 71108, "69NT40-571-108", 34054, 5678, 576, 1024, 2028, 784, 4, 0, 256));
                //DZT 218
                CTRLConfigModels.Add(new ControllerConfigurationModel(170, 13, 71109, "69NT40-571-109", 34054, 5678, 8770, 1056, 1996, 33568, 0, 0, 256));
                //Day & Night
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 71950, "69NT40-571-950", 34086, 5678, 576, 1056, 2028, 17, 0, 0, 256));
                //W39-W50 HP
                CTRLConfigModels.Add(new ControllerConfigurationModel(173, 13, 71951, "69NT40-571-951", 34086, 5678, 8768, 1056, 2028, 32785, 1, 0, 256));
                //p115- p1115- p1115x
                CTRLConfigModels.Add(new ControllerConfigurationModel(141, 13, 71952, "69NT40-571-952", 34054, 14126, 16970, 3688, 2028, 33296, 24, 0, 256));
                //69NT40-571-953 Dual Fuel Single Stage
                CTRLConfigModels.Add(new ControllerConfigurationModel(170, 13, 71953, "69NT40-571-953", 34054, 5678, 8768, 1024, 2028, 33552, 4, 0, 256));
            }

            // A null result from the read below means there are no custom models to add.
            List<ControllerConfigurationModel> customModels = null;

            //check if custom model config from file
            customModels = Task.Run(() => ReadCustomCTRLConfigsFromFile(Common.ConfigSource.File)).GetAwaiter().GetResult();

            // Both a null result and an empty list leave CTRLConfigModels unchanged.
            if (customModels != null)
            {
                // This loop runs on every call, not only on the first one. Matching by name is
                // what stops a repeated call from appending the same custom models again. The
                // lookup is a linear search over the whole list for each custom model.
                foreach (var customModel in customModels)
                {
                    // Dedupe any controller models already in local static list by matching the name - if a file in upper case exists this will fail and duplicate models will be added
                    if (CTRLConfigModels.Find(x => x.ModelName == customModel.ModelName) == null)
                    {
                        // Each model added here is part of the list searched for the next one. If
                        // the file holds two models with the same name, only the first is kept.
                        CTRLConfigModels.Add(customModel);
                    }
                }
            }

       
        }      
        

    }
}
