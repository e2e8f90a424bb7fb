namespace DravoVio.Common.Resources {
    using System;
    using System.Reflection;


    /// <summary>
    ///   Strongly-typed resource class for the messages, report captions, formats and settings-file
    ///   names that all parts share; the values are in MessageResource.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal MessageResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DravoVio.Common.Resources.MessageResource", typeof(MessageResource).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ChangesValidationMessage => ResourceManager.GetString("ChangesValidationMessage", resourceCulture);
        public static string CONFIG_DB_DATE => ResourceManager.GetString("CONFIG_DB_DATE", resourceCulture);
        public static string ControllerInformationSentMessage => ResourceManager.GetString("ControllerInformationSentMessage", resourceCulture);
        public static string CP_CCNErrorinitializingContainerInfoMessage => ResourceManager.GetString("CP_CCNErrorinitializingContainerInfoMessage", resourceCulture);
        public static string CP_CCNErrorMessage => ResourceManager.GetString("CP_CCNErrorMessage", resourceCulture);
        public static string CP_CCNErrorWrittingCPInfoMessage => ResourceManager.GetString("CP_CCNErrorWrittingCPInfoMessage", resourceCulture);
        public static string CP_Connected => ResourceManager.GetString("CP_Connected", resourceCulture);
        public static string CP_ControllerParametersErrorMessage => ResourceManager.GetString("CP_ControllerParametersErrorMessage", resourceCulture);
        public static string CP_ControllerParametersSendSuccessMessage => ResourceManager.GetString("CP_ControllerParametersSendSuccessMessage", resourceCulture);
        public static string CP_ErrorReadingCPMessage => ResourceManager.GetString("CP_ErrorReadingCPMessage", resourceCulture);
        public static string CP_ErrorWrittingCPMessage => ResourceManager.GetString("CP_ErrorWrittingCPMessage", resourceCulture);
        public static string CP_NotConnected => ResourceManager.GetString("CP_NotConnected", resourceCulture);
        public static string CP_UnknownErrorinitializingContainerInfoMessage => ResourceManager.GetString("CP_UnknownErrorinitializingContainerInfoMessage", resourceCulture);
        public static string CP_UnknownErrorMessage => ResourceManager.GetString("CP_UnknownErrorMessage", resourceCulture);
        public static string DataCorderDateTimeUpdatedMessage => ResourceManager.GetString("DataCorderDateTimeUpdatedMessage", resourceCulture);
        public static string DCX_UanbleToLoad => ResourceManager.GetString("DCX_UanbleToLoad", resourceCulture);
        public static string DM_DeleteWarningMessage => ResourceManager.GetString("DM_DeleteWarningMessage", resourceCulture);
        public static string DM_DoYouWantoOverWriteMessage => ResourceManager.GetString("DM_DoYouWantoOverWriteMessage", resourceCulture);
        public static string DM_FileName => ResourceManager.GetString("DM_FileName", resourceCulture);
        public static string DM_FileNameMessage => ResourceManager.GetString("DM_FileNameMessage", resourceCulture);
        public static string DM_NoSearchResultsFoundMessage => ResourceManager.GetString("DM_NoSearchResultsFoundMessage", resourceCulture);
        public static string DM_UnableShowDetailsForFileMessage => ResourceManager.GetString("DM_UnableShowDetailsForFileMessage", resourceCulture);
        public static string DM_UnableToLocateTheFileMessage => ResourceManager.GetString("DM_UnableToLocateTheFileMessage", resourceCulture);
        public static string DM_VFD_ViewFileDetails => ResourceManager.GetString("DM_VFD_ViewFileDetails", resourceCulture);
        public static string FIR_Followingfilesweresuccessfullydeleted => ResourceManager.GetString("FIR_Followingfilesweresuccessfullydeleted", resourceCulture);
        public static string FIR_Followingfilesweresuccessfullyimported => ResourceManager.GetString("FIR_Followingfilesweresuccessfullyimported", resourceCulture);
        public static string InvalidContainerIdMessage => ResourceManager.GetString("InvalidContainerIdMessage", resourceCulture);
        public static string ISOHeaderLenghtExceededMessage => ResourceManager.GetString("ISOHeaderLenghtExceededMessage", resourceCulture);
        public static string ISOHeaderSentSuccessMessage => ResourceManager.GetString("ISOHeaderSentSuccessMessage", resourceCulture);
        public static string MessageBoxTitle => ResourceManager.GetString("MessageBoxTitle", resourceCulture);
        public static string MLCNF_ConnectionLostWhileConnectingMessage => ResourceManager.GetString("MLCNF_ConnectionLostWhileConnectingMessage", resourceCulture);
        public static string MLCNF_ErrorWhileConnectingToRefrigirationUnitMessage => ResourceManager.GetString("MLCNF_ErrorWhileConnectingToRefrigirationUnitMessage", resourceCulture);
        public static string MLCNF_UnknownErrorMessage => ResourceManager.GetString("MLCNF_UnknownErrorMessage", resourceCulture);
        public static string MO_AnotherFileWithSameNameExistsMessage => ResourceManager.GetString("MO_AnotherFileWithSameNameExistsMessage", resourceCulture);
        public static string MO_CannotOverrideCAIsNotConnectedMessage => ResourceManager.GetString("MO_CannotOverrideCAIsNotConnectedMessage", resourceCulture);
        public static string MO_CanNotOverrideWhenCTRLNotConnected => ResourceManager.GetString("MO_CanNotOverrideWhenCTRLNotConnected", resourceCulture);
        public static string MO_CCNErrorinitializingContainerInfoMessage => ResourceManager.GetString("MO_CCNErrorinitializingContainerInfoMessage", resourceCulture);
        public static string MO_CCNErrorOverridingMonitorInfoMessage => ResourceManager.GetString("MO_CCNErrorOverridingMonitorInfoMessage", resourceCulture);
        public static string MO_CCNErrorReadingMonitorInfoMessage => ResourceManager.GetString("MO_CCNErrorReadingMonitorInfoMessage", resourceCulture);
        public static string MO_CCNErrorWritingMonitorSensorInfoMessage => ResourceManager.GetString("MO_CCNErrorWritingMonitorSensorInfoMessage", resourceCulture);
        public static string MO_NoVariablesWereSelectedMessage => ResourceManager.GetString("MO_NoVariablesWereSelectedMessage", resourceCulture);
        public static string MO_NumericValueMessage => ResourceManager.GetString("MO_NumericValueMessage", resourceCulture);
        public static string MO_PleaseEnterValidValueMessage => ResourceManager.GetString("MO_PleaseEnterValidValueMessage", resourceCulture);
        public static string MO_To => ResourceManager.GetString("MO_To", resourceCulture);
        public static string MO_ToOverrideTheVariableMessage => ResourceManager.GetString("MO_ToOverrideTheVariableMessage", resourceCulture);
        public static string MO_UnableToConnectCAControllerMessage => ResourceManager.GetString("MO_UnableToConnectCAControllerMessage", resourceCulture);
        public static string MO_UnknownErrorinitializingContainerInfoMessage => ResourceManager.GetString("MO_UnknownErrorinitializingContainerInfoMessage", resourceCulture);
        public static string MO_UnknownErrorOverridingMonitorInfoMessage => ResourceManager.GetString("MO_UnknownErrorOverridingMonitorInfoMessage", resourceCulture);
        public static string MO_UnknownErrorReadingMonitorInfoMessage => ResourceManager.GetString("MO_UnknownErrorReadingMonitorInfoMessage", resourceCulture);
        public static string MO_UnknownErrorWritingMonitorSensorInfoMessage => ResourceManager.GetString("MO_UnknownErrorWritingMonitorSensorInfoMessage", resourceCulture);
        public static string MO_WouldYouLikeToOverwriteMessage => ResourceManager.GetString("MO_WouldYouLikeToOverwriteMessage", resourceCulture);
        public static string PB_ICEBathMessage => ResourceManager.GetString("PB_ICEBathMessage", resourceCulture);
        public static string PC_CalibFailedMsg => ResourceManager.GetString("PC_CalibFailedMsg", resourceCulture);
        public static string PC_CalibSuccessMsg => ResourceManager.GetString("PC_CalibSuccessMsg", resourceCulture);
        public static string PC_ClibCancelledMsg => ResourceManager.GetString("PC_ClibCancelledMsg", resourceCulture);
        public static string PC_ClibCancelPromptMsg => ResourceManager.GetString("PC_ClibCancelPromptMsg", resourceCulture);
        public static string PC_InvalidBathTempMsg => ResourceManager.GetString("PC_InvalidBathTempMsg", resourceCulture);
        public static string PC_InvalidCargoOffsetMsg => ResourceManager.GetString("PC_InvalidCargoOffsetMsg", resourceCulture);
        public static string PC_InvalidUSDA1OffsetMsg => ResourceManager.GetString("PC_InvalidUSDA1OffsetMsg", resourceCulture);
        public static string PC_InvalidUSDA2OffsetMsg => ResourceManager.GetString("PC_InvalidUSDA2OffsetMsg", resourceCulture);
        public static string PC_InvalidUSDA3OffsetMsg => ResourceManager.GetString("PC_InvalidUSDA3OffsetMsg", resourceCulture);
        public static string PC_NoProbesSelectedMsg => ResourceManager.GetString("PC_NoProbesSelectedMsg", resourceCulture);
        public static string PO_DateFormat => ResourceManager.GetString("PO_DateFormat", resourceCulture);
        public static string PO_DateFormatDDMMYY => ResourceManager.GetString("PO_DateFormatDDMMYY", resourceCulture);
        public static string PO_DateFormatMMDDYY => ResourceManager.GetString("PO_DateFormatMMDDYY", resourceCulture);
        public static string PO_Pressure => ResourceManager.GetString("PO_Pressure", resourceCulture);
        public static string PO_PressureBar => ResourceManager.GetString("PO_PressureBar", resourceCulture);
        public static string PO_PressurePsi => ResourceManager.GetString("PO_PressurePsi", resourceCulture);
        public static string PO_Save => ResourceManager.GetString("PO_Save", resourceCulture);
        public static string PO_SelectedComportNotAvailableMessage => ResourceManager.GetString("PO_SelectedComportNotAvailableMessage", resourceCulture);
        public static string PO_SelectedComportNotAvailableStatusbarMessage => ResourceManager.GetString("PO_SelectedComportNotAvailableStatusbarMessage", resourceCulture);
        public static string PO_Temperature => ResourceManager.GetString("PO_Temperature", resourceCulture);
        public static string PO_TemperatureCentigrade => ResourceManager.GetString("PO_TemperatureCentigrade", resourceCulture);
        public static string PO_TemperatureFahrenheit => ResourceManager.GetString("PO_TemperatureFahrenheit", resourceCulture);
        public static string RefrigerationUnitIsNotAcceptingOverridesAtThisTime => ResourceManager.GetString("RefrigerationUnitIsNotAcceptingOverridesAtThisTime", resourceCulture);
        public static string Report_ALARM_HEADER => ResourceManager.GetString("Report_ALARM_HEADER", resourceCulture);
        public static string Report_COLD_TRTMNT_HDR1 => ResourceManager.GetString("Report_COLD_TRTMNT_HDR1", resourceCulture);
        public static string Report_COLD_TRTMNT_HDR2 => ResourceManager.GetString("Report_COLD_TRTMNT_HDR2", resourceCulture);
        public static string Report_COLD_TRTMNT_HDR3 => ResourceManager.GetString("Report_COLD_TRTMNT_HDR3", resourceCulture);
        public static string Report_DAILY_REC_SEPARATOR => ResourceManager.GetString("Report_DAILY_REC_SEPARATOR", resourceCulture);
        public static string Report_EVENT_DATA_HEADER => ResourceManager.GetString("Report_EVENT_DATA_HEADER", resourceCulture);
        public static string Report_HDR_CNTRLSERIAL => ResourceManager.GetString("Report_HDR_CNTRLSERIAL", resourceCulture);
        public static string Report_HDR_CNTRLSW => ResourceManager.GetString("Report_HDR_CNTRLSW", resourceCulture);
        public static string Report_HDR_DCSERIAL => ResourceManager.GetString("Report_HDR_DCSERIAL", resourceCulture);
        public static string Report_HDR_DCSW => ResourceManager.GetString("Report_HDR_DCSW", resourceCulture);
        public static string Report_HDR_EXTRD => ResourceManager.GetString("Report_HDR_EXTRD", resourceCulture);
        public static string Report_HDR_INTEROGATED => ResourceManager.GetString("Report_HDR_INTEROGATED", resourceCulture);
        public static string Report_HDR_PROBE => ResourceManager.GetString("Report_HDR_PROBE", resourceCulture);
        public static string Report_HDR_SYS => ResourceManager.GetString("Report_HDR_SYS", resourceCulture);
        public static string Report_HDR_TMPUNITS => ResourceManager.GetString("Report_HDR_TMPUNITS", resourceCulture);
        public static string Report_NO_EVENT_DATA => ResourceManager.GetString("Report_NO_EVENT_DATA", resourceCulture);
        public static string Report_NO_PRETRIP_DATA => ResourceManager.GetString("Report_NO_PRETRIP_DATA", resourceCulture);
        public static string Report_NO_SENSOR_DATA => ResourceManager.GetString("Report_NO_SENSOR_DATA", resourceCulture);
        public static string Report_SENSOR_CONFIG_HEADER => ResourceManager.GetString("Report_SENSOR_CONFIG_HEADER", resourceCulture);
        public static string Report_SENSOR_INTRVL => ResourceManager.GetString("Report_SENSOR_INTRVL", resourceCulture);
        public static string Report_SENSOR_LOGGED => ResourceManager.GetString("Report_SENSOR_LOGGED", resourceCulture);
        public static string Report_VIEW_DATA_DateRangeMessage => ResourceManager.GetString("Report_VIEW_DATA_DateRangeMessage", resourceCulture);
        public static string Report_VIEW_DATA_OnlyFiveSensorsMess => ResourceManager.GetString("Report_VIEW_DATA_OnlyFiveSensorsMess", resourceCulture);
        public static string Report_VIEW_DATA_ReportNotGeneratedMessage => ResourceManager.GetString("Report_VIEW_DATA_ReportNotGeneratedMessage", resourceCulture);
        public static string Report_VIEW_DATA_SelectSensorsMessage => ResourceManager.GetString("Report_VIEW_DATA_SelectSensorsMessage", resourceCulture);
        public static string Reports_VIEW_DATA_NoGraphData => ResourceManager.GetString("Reports_VIEW_DATA_NoGraphData", resourceCulture);
        public static string ST_CHMValidationMessage => ResourceManager.GetString("ST_CHMValidationMessage", resourceCulture);
        public static string ST_CRO_OEM_CFGNameDuplicateMsg => ResourceManager.GetString("ST_CRO_OEM_CFGNameDuplicateMsg", resourceCulture);
        public static string ST_CTRLCfgFailedMsg => ResourceManager.GetString("ST_CTRLCfgFailedMsg", resourceCulture);
        public static string ST_CTRLCfgSuccessMsg => ResourceManager.GetString("ST_CTRLCfgSuccessMsg", resourceCulture);
        public static string ST_CustomConfigSavedSuccessMessage => ResourceManager.GetString("ST_CustomConfigSavedSuccessMessage", resourceCulture);
        public static string ST_CustomNameDuplicateMsg => ResourceManager.GetString("ST_CustomNameDuplicateMsg", resourceCulture);
        public static string ST_DCCfgSuccessMsg => ResourceManager.GetString("ST_DCCfgSuccessMsg", resourceCulture);
        public static string ST_FaildToSaveCustomConfig => ResourceManager.GetString("ST_FaildToSaveCustomConfig", resourceCulture);
        public static string ST_InvalidSetpoint => ResourceManager.GetString("ST_InvalidSetpoint", resourceCulture);
        public static string ST_NoCTRLParamsMsg => ResourceManager.GetString("ST_NoCTRLParamsMsg", resourceCulture);
        public static string ST_SendingConfigToControllerMessage => ResourceManager.GetString("ST_SendingConfigToControllerMessage", resourceCulture);
        public static string ST_TripCommentWarning => ResourceManager.GetString("ST_TripCommentWarning", resourceCulture);
        public static string StartDateShouldBeSmallerMessage => ResourceManager.GetString("StartDateShouldBeSmallerMessage", resourceCulture);
        public static string Status_CTRLConfigSuccess => ResourceManager.GetString("Status_CTRLConfigSuccess", resourceCulture);
        public static string Status_LoadingApplicationData => ResourceManager.GetString("Status_LoadingApplicationData", resourceCulture);
        public static string Status_RetrievingData => ResourceManager.GetString("Status_RetrievingData", resourceCulture);
        public static string Status_SuccessfullyConnected => ResourceManager.GetString("Status_SuccessfullyConnected", resourceCulture);
        public static string Status_SystemTypeHasChanged => ResourceManager.GetString("Status_SystemTypeHasChanged", resourceCulture);
        public static string Status_TestingDevices => ResourceManager.GetString("Status_TestingDevices", resourceCulture);
        public static string Status_UnableToConnected => ResourceManager.GetString("Status_UnableToConnected", resourceCulture);
        public static string TripEventSuccessMessage => ResourceManager.GetString("TripEventSuccessMessage", resourceCulture);
        public static string UnableToSendISOHeaderMesseage => ResourceManager.GetString("UnableToSendISOHeaderMesseage", resourceCulture);
        public static string UnableToSendTripCommentMessage => ResourceManager.GetString("UnableToSendTripCommentMessage", resourceCulture);
        public static string UnableToStartTripMessage => ResourceManager.GetString("UnableToStartTripMessage", resourceCulture);
        public static string VD_Grid_Report_ALARM_HEADER => ResourceManager.GetString("VD_Grid_Report_ALARM_HEADER", resourceCulture);
        public static string VD_Report_DAILY_REC_SEPARATOR => ResourceManager.GetString("VD_Report_DAILY_REC_SEPARATOR", resourceCulture);
        public static string ViewData_COLDTRMNT_DATEFRMT => ResourceManager.GetString("ViewData_COLDTRMNT_DATEFRMT", resourceCulture);
        public static string ViewData_ColdTrmntIntialized => ResourceManager.GetString("ViewData_ColdTrmntIntialized", resourceCulture);
        public static string ViewData_DATEFORMAT => ResourceManager.GetString("ViewData_DATEFORMAT", resourceCulture);
        public static string ViewData_DATETIMEFORMAT => ResourceManager.GetString("ViewData_DATETIMEFORMAT", resourceCulture);
        public static string ViewData_Event20Text => ResourceManager.GetString("ViewData_Event20Text", resourceCulture);
        public static string ViewData_Event23FixedVarText => ResourceManager.GetString("ViewData_Event23FixedVarText", resourceCulture);
        public static string ViewData_Event23SelctecdText => ResourceManager.GetString("ViewData_Event23SelctecdText", resourceCulture);
        public static string ViewData_Event23Text => ResourceManager.GetString("ViewData_Event23Text", resourceCulture);
        public static string ViewData_EventReportTitle => ResourceManager.GetString("ViewData_EventReportTitle", resourceCulture);
        public static string ViewData_Header_AlarmSummry => ResourceManager.GetString("ViewData_Header_AlarmSummry", resourceCulture);
        public static string ViewData_Header_ColdTrmnt => ResourceManager.GetString("ViewData_Header_ColdTrmnt", resourceCulture);
        public static string ViewData_Header_TripWise => ResourceManager.GetString("ViewData_Header_TripWise", resourceCulture);
        public static string ViewData_HOURFORMAT => ResourceManager.GetString("ViewData_HOURFORMAT", resourceCulture);
        public static string ViewData_PretripsReportTitle => ResourceManager.GetString("ViewData_PretripsReportTitle", resourceCulture);
        public static string ViewData_RawDataReportTitle => ResourceManager.GetString("ViewData_RawDataReportTitle", resourceCulture);
        public static string ViewData_SenEventReportTitle => ResourceManager.GetString("ViewData_SenEventReportTitle", resourceCulture);
        public static string ViewData_SensorDataReportTitle => ResourceManager.GetString("ViewData_SensorDataReportTitle", resourceCulture);
        public static string ViewData_SensorExportHeading => ResourceManager.GetString("ViewData_SensorExportHeading", resourceCulture);
        public static string ViewData_SensorMessages => ResourceManager.GetString("ViewData_SensorMessages", resourceCulture);
        public static string ViewData_SensorReportTitle => ResourceManager.GetString("ViewData_SensorReportTitle", resourceCulture);
        public static string ViewData_SensorSPExportHeading => ResourceManager.GetString("ViewData_SensorSPExportHeading", resourceCulture);
        public static string ViewData_SensorTime => ResourceManager.GetString("ViewData_SensorTime", resourceCulture);
        public static string ViewData_Trip_Pretrip_Msg => ResourceManager.GetString("ViewData_Trip_Pretrip_Msg", resourceCulture);
        public static string ViewData_TripWise_Case13Present => ResourceManager.GetString("ViewData_TripWise_Case13Present", resourceCulture);
        public static string ViewData_TripWise_Date => ResourceManager.GetString("ViewData_TripWise_Date", resourceCulture);
        public static string ViewData_TripWise_DateFormat => ResourceManager.GetString("ViewData_TripWise_DateFormat", resourceCulture);
        public static string ViewData_TripWise_Delta => ResourceManager.GetString("ViewData_TripWise_Delta", resourceCulture);
        public static string ViewData_TripWise_Detected => ResourceManager.GetString("ViewData_TripWise_Detected", resourceCulture);
        public static string ViewData_TripWise_DTS => ResourceManager.GetString("ViewData_TripWise_DTS", resourceCulture);
        public static string ViewData_TripWise_Expirationdays => ResourceManager.GetString("ViewData_TripWise_Expirationdays", resourceCulture);
        public static string ViewData_TripWise_Expired => ResourceManager.GetString("ViewData_TripWise_Expired", resourceCulture);
        public static string ViewData_TripWise_Header_Gen => ResourceManager.GetString("ViewData_TripWise_Header_Gen", resourceCulture);
        public static string ViewData_TripWise_Header_Revision => ResourceManager.GetString("ViewData_TripWise_Header_Revision", resourceCulture);
        public static string ViewData_TripWise_Heading => ResourceManager.GetString("ViewData_TripWise_Heading", resourceCulture);
        public static string ViewData_TripWise_Incomplete => ResourceManager.GetString("ViewData_TripWise_Incomplete", resourceCulture);
        public static string ViewData_TripWise_Interval => ResourceManager.GetString("ViewData_TripWise_Interval", resourceCulture);
        public static string ViewData_TripWise_IntervalDateFormat => ResourceManager.GetString("ViewData_TripWise_IntervalDateFormat", resourceCulture);
        public static string ViewData_TripWise_Invalid => ResourceManager.GetString("ViewData_TripWise_Invalid", resourceCulture);
        public static string ViewData_TripWise_Missing => ResourceManager.GetString("ViewData_TripWise_Missing", resourceCulture);
        public static string ViewData_TripWise_None => ResourceManager.GetString("ViewData_TripWise_None", resourceCulture);
        public static string ViewData_TripWise_NotAvailable => ResourceManager.GetString("ViewData_TripWise_NotAvailable", resourceCulture);
        public static string ViewData_TripWise_NotPresent => ResourceManager.GetString("ViewData_TripWise_NotPresent", resourceCulture);
        public static string ViewData_TripWise_Present => ResourceManager.GetString("ViewData_TripWise_Present", resourceCulture);
        public static string ViewData_TripWise_RRS => ResourceManager.GetString("ViewData_TripWise_RRS", resourceCulture);
        public static string ViewData_TripWise_RTS => ResourceManager.GetString("ViewData_TripWise_RTS", resourceCulture);
        public static string ViewData_TripWise_SRS => ResourceManager.GetString("ViewData_TripWise_SRS", resourceCulture);
        public static string ViewData_TripWise_Status => ResourceManager.GetString("ViewData_TripWise_Status", resourceCulture);
        public static string ViewData_TripWise_STS => ResourceManager.GetString("ViewData_TripWise_STS", resourceCulture);
        public static string ViewData_TripWise_TestSummary => ResourceManager.GetString("ViewData_TripWise_TestSummary", resourceCulture);
        public static string ViewData_TripWise_UnitA => ResourceManager.GetString("ViewData_TripWise_UnitA", resourceCulture);
        public static string ViewData_TripWise_UnitDelta => ResourceManager.GetString("ViewData_TripWise_UnitDelta", resourceCulture);
    }
}
