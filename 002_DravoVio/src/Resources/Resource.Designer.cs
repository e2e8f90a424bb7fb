namespace DravoVio.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DravoVio.Resources.Resource", global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(Resource)).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DC_Alarms {
            get {
                return ResourceManager.GetString("DC_Alarms", resourceCulture);
            }
        }
        
        internal static string DC_Cargo {
            get {
                return ResourceManager.GetString("DC_Cargo", resourceCulture);
            }
        }
        
        internal static string DC_ConfigOption {
            get {
                return ResourceManager.GetString("DC_ConfigOption", resourceCulture);
            }
        }
        
        internal static string DC_ControllerOption {
            get {
                return ResourceManager.GetString("DC_ControllerOption", resourceCulture);
            }
        }
        
        internal static string DC_CtrlSampleType {
            get {
                return ResourceManager.GetString("DC_CtrlSampleType", resourceCulture);
            }
        }
        
        internal static string DC_CustomConfiguration {
            get {
                return ResourceManager.GetString("DC_CustomConfiguration", resourceCulture);
            }
        }
        
        internal static string DC_DataCorderOption {
            get {
                return ResourceManager.GetString("DC_DataCorderOption", resourceCulture);
            }
        }
        
        internal static string DC_DCSampleType {
            get {
                return ResourceManager.GetString("DC_DCSampleType", resourceCulture);
            }
        }
        
        internal static string DC_LoggingInterval {
            get {
                return ResourceManager.GetString("DC_LoggingInterval", resourceCulture);
            }
        }
        
        internal static string DC_Resolution {
            get {
                return ResourceManager.GetString("DC_Resolution", resourceCulture);
            }
        }
        
        internal static string DC_SampleType {
            get {
                return ResourceManager.GetString("DC_SampleType", resourceCulture);
            }
        }
        
        internal static string DC_SampleTypeSelection {
            get {
                return ResourceManager.GetString("DC_SampleTypeSelection", resourceCulture);
            }
        }

        internal static string DC_Save {
            get {
                return ResourceManager.GetString("DC_Save", resourceCulture);
            }
        }

        internal static string DC_SendButton {
            get {
                return ResourceManager.GetString("DC_SendButton", resourceCulture);
            }
        }
        internal static string DC_SysInfo {
            get {
                return ResourceManager.GetString("DC_SysInfo", resourceCulture);
            }
        }
        internal static string DC_USDA1 {
            get {
                return ResourceManager.GetString("DC_USDA1", resourceCulture);
            }
        }
        internal static string DC_USDA2 {
            get {
                return ResourceManager.GetString("DC_USDA2", resourceCulture);
            }
        }
        internal static string DC_USDA3 {
            get {
                return ResourceManager.GetString("DC_USDA3", resourceCulture);
            }
        }
        internal static string DM_BrowseFolder {
            get {
                return ResourceManager.GetString("DM_BrowseFolder", resourceCulture);
            }
        }
        internal static string DM_Cancel {
            get {
                return ResourceManager.GetString("DM_Cancel", resourceCulture);
            }
        }
        internal static string DM_Close {
            get {
                return ResourceManager.GetString("DM_Close", resourceCulture);
            }
        }
        internal static string DM_ContainerId {
            get {
                return ResourceManager.GetString("DM_ContainerId", resourceCulture);
            }
        }
        internal static string DM_CSV_Cancel {
            get {
                return ResourceManager.GetString("DM_CSV_Cancel", resourceCulture);
            }
        }
        internal static string DM_CSV_Ok {
            get {
                return ResourceManager.GetString("DM_CSV_Ok", resourceCulture);
            }
        }
        internal static string DM_CSV_SortBy {
            get {
                return ResourceManager.GetString("DM_CSV_SortBy", resourceCulture);
            }
        }
        internal static string DM_CSV_SortOrder {
            get {
                return ResourceManager.GetString("DM_CSV_SortOrder", resourceCulture);
            }
        }
        internal static string DM_CSV_SpecifySortingCriteriaTitle {
            get {
                return ResourceManager.GetString("DM_CSV_SpecifySortingCriteriaTitle", resourceCulture);
            }
        }
        internal static string DM_CSV_ThenBy {
            get {
                return ResourceManager.GetString("DM_CSV_ThenBy", resourceCulture);
            }
        }
        internal static string DM_Delete {
            get {
                return ResourceManager.GetString("DM_Delete", resourceCulture);
            }
        }
        internal static string DM_Details {
            get {
                return ResourceManager.GetString("DM_Details", resourceCulture);
            }
        }
        internal static string DM_Download {
            get {
                return ResourceManager.GetString("DM_Download", resourceCulture);
            }
        }
        internal static string DM_FI_Cancel {
            get {
                return ResourceManager.GetString("DM_FI_Cancel", resourceCulture);
            }
        }
        internal static string DM_FI_FileImport {
            get {
                return ResourceManager.GetString("DM_FI_FileImport", resourceCulture);
            }
        }
        internal static string DM_FI_Ok {
            get {
                return ResourceManager.GetString("DM_FI_Ok", resourceCulture);
            }
        }
        internal static string DM_FileName {
            get {
                return ResourceManager.GetString("DM_FileName", resourceCulture);
            }
        }
        internal static string DM_FileNameCol {
            get {
                return ResourceManager.GetString("DM_FileNameCol", resourceCulture);
            }
        }
        internal static string DM_FIR_FileImportResult {
            get {
                return ResourceManager.GetString("DM_FIR_FileImportResult", resourceCulture);
            }
        }
        internal static string DM_FIR_FileName {
            get {
                return ResourceManager.GetString("DM_FIR_FileName", resourceCulture);
            }
        }
        internal static string DM_FIR_Followingfileswerenotimported {
            get {
                return ResourceManager.GetString("DM_FIR_Followingfileswerenotimported", resourceCulture);
            }
        }
        internal static string DM_FIR_FullPath {
            get {
                return ResourceManager.GetString("DM_FIR_FullPath", resourceCulture);
            }
        }
        internal static string DM_FIR_ImportStatus {
            get {
                return ResourceManager.GetString("DM_FIR_ImportStatus", resourceCulture);
            }
        }
        internal static string DM_FIR_OK {
            get {
                return ResourceManager.GetString("DM_FIR_OK", resourceCulture);
            }
        }
        internal static string DM_FirstRecord {
            get {
                return ResourceManager.GetString("DM_FirstRecord", resourceCulture);
            }
        }
        internal static string DM_Folder {
            get {
                return ResourceManager.GetString("DM_Folder", resourceCulture);
            }
        }
        internal static string DM_Import {
            get {
                return ResourceManager.GetString("DM_Import", resourceCulture);
            }
        }
        internal static string DM_LastRecord {
            get {
                return ResourceManager.GetString("DM_LastRecord", resourceCulture);
            }
        }
        internal static string DM_ListofFiles {
            get {
                return ResourceManager.GetString("DM_ListofFiles", resourceCulture);
            }
        }
        internal static string DM_Ok {
            get {
                return ResourceManager.GetString("DM_Ok", resourceCulture);
            }
        }
        internal static string DM_Search {
            get {
                return ResourceManager.GetString("DM_Search", resourceCulture);
            }
        }
        internal static string DM_Select {
            get {
                return ResourceManager.GetString("DM_Select", resourceCulture);
            }
        }
        internal static string DM_SFI_Folders {
            get {
                return ResourceManager.GetString("DM_SFI_Folders", resourceCulture);
            }
        }
        internal static string DM_SFI_Listfliesoftype {
            get {
                return ResourceManager.GetString("DM_SFI_Listfliesoftype", resourceCulture);
            }
        }
        internal static string DM_SFI_Network {
            get {
                return ResourceManager.GetString("DM_SFI_Network", resourceCulture);
            }
        }
        internal static string DM_SFI_SelectFilestoImportTitle {
            get {
                return ResourceManager.GetString("DM_SFI_SelectFilestoImportTitle", resourceCulture);
            }
        }
        internal static string DM_SSC_Cancel {
            get {
                return ResourceManager.GetString("DM_SSC_Cancel", resourceCulture);
            }
        }
        internal static string DM_SSC_Ok {
            get {
                return ResourceManager.GetString("DM_SSC_Ok", resourceCulture);
            }
        }
        internal static string DM_SSC_Searchformatchingthefollowingcriteria {
            get {
                return ResourceManager.GetString("DM_SSC_Searchformatchingthefollowingcriteria", resourceCulture);
            }
        }
        internal static string DM_SSC_SpeciySearchCriteria {
            get {
                return ResourceManager.GetString("DM_SSC_SpeciySearchCriteria", resourceCulture);
            }
        }
        internal static string DM_Title {
            get {
                return ResourceManager.GetString("DM_Title", resourceCulture);
            }
        }
        internal static string DM_VFD_Bytes {
            get {
                return ResourceManager.GetString("DM_VFD_Bytes", resourceCulture);
            }
        }
        internal static string DM_VFD_Close {
            get {
                return ResourceManager.GetString("DM_VFD_Close", resourceCulture);
            }
        }
        internal static string DM_VFD_ContainerId {
            get {
                return ResourceManager.GetString("DM_VFD_ContainerId", resourceCulture);
            }
        }
        internal static string DM_VFD_ControllerSerial {
            get {
                return ResourceManager.GetString("DM_VFD_ControllerSerial", resourceCulture);
            }
        }
        internal static string DM_VFD_ControllerVersion {
            get {
                return ResourceManager.GetString("DM_VFD_ControllerVersion", resourceCulture);
            }
        }
        internal static string DM_VFD_DataCorderSerial {
            get {
                return ResourceManager.GetString("DM_VFD_DataCorderSerial", resourceCulture);
            }
        }
        internal static string DM_VFD_DCVersion {
            get {
                return ResourceManager.GetString("DM_VFD_DCVersion", resourceCulture);
            }
        }
        internal static string DM_VFD_DownloadDate {
            get {
                return ResourceManager.GetString("DM_VFD_DownloadDate", resourceCulture);
            }
        }
        internal static string DM_VFD_DownloadedBy {
            get {
                return ResourceManager.GetString("DM_VFD_DownloadedBy", resourceCulture);
            }
        }
        internal static string DM_VFD_FileInformation {
            get {
                return ResourceManager.GetString("DM_VFD_FileInformation", resourceCulture);
            }
        }
        internal static string DM_VFD_FileSize {
            get {
                return ResourceManager.GetString("DM_VFD_FileSize", resourceCulture);
            }
        }
        internal static string DM_VFD_FirstRecord {
            get {
                return ResourceManager.GetString("DM_VFD_FirstRecord", resourceCulture);
            }
        }
        internal static string DM_VFD_FullPath {
            get {
                return ResourceManager.GetString("DM_VFD_FullPath", resourceCulture);
            }
        }
        internal static string DM_VFD_HeaderInformation {
            get {
                return ResourceManager.GetString("DM_VFD_HeaderInformation", resourceCulture);
            }
        }
        internal static string DM_VFD_ImportDate {
            get {
                return ResourceManager.GetString("DM_VFD_ImportDate", resourceCulture);
            }
        }
        internal static string DM_VFD_InterrogationComment {
            get {
                return ResourceManager.GetString("DM_VFD_InterrogationComment", resourceCulture);
            }
        }
        internal static string DM_VFD_LastRecord {
            get {
                return ResourceManager.GetString("DM_VFD_LastRecord", resourceCulture);
            }
        }
        internal static string DM_VFD_SystemType {
            get {
                return ResourceManager.GetString("DM_VFD_SystemType", resourceCulture);
            }
        }
        internal static string DM_VFD_TripStart {
            get {
                return ResourceManager.GetString("DM_VFD_TripStart", resourceCulture);
            }
        }
        internal static string DM_VFD_ViewData {
            get {
                return ResourceManager.GetString("DM_VFD_ViewData", resourceCulture);
            }
        }
        internal static string DM_ViewData {
            get {
                return ResourceManager.GetString("DM_ViewData", resourceCulture);
            }
        }
        internal static string DMG_CSV_Ascending {
            get {
                return ResourceManager.GetString("DMG_CSV_Ascending", resourceCulture);
            }
        }
        internal static string DMG_CSV_Descending {
            get {
                return ResourceManager.GetString("DMG_CSV_Descending", resourceCulture);
            }
        }
        internal static string IN_AllData {
            get {
                return ResourceManager.GetString("IN_AllData", resourceCulture);
            }
        }
        internal static string IN_Cancel {
            get {
                return ResourceManager.GetString("IN_Cancel", resourceCulture);
            }
        }
        internal static string IN_ContainerId {
            get {
                return ResourceManager.GetString("IN_ContainerId", resourceCulture);
            }
        }
        internal static string IN_ControllerInfo {
            get {
                return ResourceManager.GetString("IN_ControllerInfo", resourceCulture);
            }
        }
        internal static string IN_ControlMode {
            get {
                return ResourceManager.GetString("IN_ControlMode", resourceCulture);
            }
        }
        internal static string IN_EndDate {
            get {
                return ResourceManager.GetString("IN_EndDate", resourceCulture);
            }
        }
        internal static string IN_Extract30days {
            get {
                return ResourceManager.GetString("IN_Extract30days", resourceCulture);
            }
        }
        internal static string IN_ExtractDateRange {
            get {
                return ResourceManager.GetString("IN_ExtractDateRange", resourceCulture);
            }
        }
        internal static string IN_FirstRecord {
            get {
                return ResourceManager.GetString("IN_FirstRecord", resourceCulture);
            }
        }
        internal static string IN_GetTrips {
            get {
                return ResourceManager.GetString("IN_GetTrips", resourceCulture);
            }
        }
        internal static string IN_NoOfRecords {
            get {
                return ResourceManager.GetString("IN_NoOfRecords", resourceCulture);
            }
        }
        internal static string IN_NoOfSensors {
            get {
                return ResourceManager.GetString("IN_NoOfSensors", resourceCulture);
            }
        }
        internal static string IN_RecorderInfo {
            get {
                return ResourceManager.GetString("IN_RecorderInfo", resourceCulture);
            }
        }
        internal static string IN_RecordingInterval {
            get {
                return ResourceManager.GetString("IN_RecordingInterval", resourceCulture);
            }
        }
        internal static string IN_ReturnTemp {
            get {
                return ResourceManager.GetString("IN_ReturnTemp", resourceCulture);
            }
        }
        internal static string IN_SelectInterrogationType {
            get {
                return ResourceManager.GetString("IN_SelectInterrogationType", resourceCulture);
            }
        }
        internal static string IN_SerialNo {
            get {
                return ResourceManager.GetString("IN_SerialNo", resourceCulture);
            }
        }
        internal static string IN_Setpoint {
            get {
                return ResourceManager.GetString("IN_Setpoint", resourceCulture);
            }
        }
        internal static string IN_Start {
            get {
                return ResourceManager.GetString("IN_Start", resourceCulture);
            }
        }
        internal static string IN_StartDate {
            get {
                return ResourceManager.GetString("IN_StartDate", resourceCulture);
            }
        }
        internal static string IN_Stop {
            get {
                return ResourceManager.GetString("IN_Stop", resourceCulture);
            }
        }
        internal static string IN_SupplyTemp {
            get {
                return ResourceManager.GetString("IN_SupplyTemp", resourceCulture);
            }
        }
        internal static string IN_SWRev {
            get {
                return ResourceManager.GetString("IN_SWRev", resourceCulture);
            }
        }
        internal static string IN_Title {
            get {
                return ResourceManager.GetString("IN_Title", resourceCulture);
            }
        }
        internal static string IN_TripStart {
            get {
                return ResourceManager.GetString("IN_TripStart", resourceCulture);
            }
        }
        internal static string IN_ViewDataCheck {
            get {
                return ResourceManager.GetString("IN_ViewDataCheck", resourceCulture);
            }
        }
        internal static string ISO_AirExchangeSetpoint {
            get {
                return ResourceManager.GetString("ISO_AirExchangeSetpoint", resourceCulture);
            }
        }
        internal static string ISO_Booking {
            get {
                return ResourceManager.GetString("ISO_Booking", resourceCulture);
            }
        }
        internal static string ISO_ContainerID {
            get {
                return ResourceManager.GetString("ISO_ContainerID", resourceCulture);
            }
        }
        internal static string ISO_Date {
            get {
                return ResourceManager.GetString("ISO_Date", resourceCulture);
            }
        }
        internal static string ISO_FinalDestination {
            get {
                return ResourceManager.GetString("ISO_FinalDestination", resourceCulture);
            }
        }
        internal static string ISO_HeaderCommentInformation {
            get {
                return ResourceManager.GetString("ISO_HeaderCommentInformation", resourceCulture);
            }
        }
        internal static string ISO_HumiditySetpoint {
            get {
                return ResourceManager.GetString("ISO_HumiditySetpoint", resourceCulture);
            }
        }
        internal static string ISO_IntermediateDestination {
            get {
                return ResourceManager.GetString("ISO_IntermediateDestination", resourceCulture);
            }
        }
        internal static string ISO_OperatorID {
            get {
                return ResourceManager.GetString("ISO_OperatorID", resourceCulture);
            }
        }
        internal static string ISO_Origin {
            get {
                return ResourceManager.GetString("ISO_Origin", resourceCulture);
            }
        }
        internal static string ISO_Product {
            get {
                return ResourceManager.GetString("ISO_Product", resourceCulture);
            }
        }
        internal static string ISO_Send {
            get {
                return ResourceManager.GetString("ISO_Send", resourceCulture);
            }
        }
        internal static string ISO_Shipper {
            get {
                return ResourceManager.GetString("ISO_Shipper", resourceCulture);
            }
        }
        internal static string ISO_TemperatureSepoint {
            get {
                return ResourceManager.GetString("ISO_TemperatureSepoint", resourceCulture);
            }
        }
        internal static string ISO_Time {
            get {
                return ResourceManager.GetString("ISO_Time", resourceCulture);
            }
        }
        internal static string ISO_Trip_Header {
            get {
                return ResourceManager.GetString("ISO_Trip_Header", resourceCulture);
            }
        }
        internal static string ISO_Trip_Header_Information {
            get {
                return ResourceManager.GetString("ISO_Trip_Header_Information", resourceCulture);
            }
        }
        internal static string ISO_VesselVoage {
            get {
                return ResourceManager.GetString("ISO_VesselVoage", resourceCulture);
            }
        }
        internal static string LP_AboutLabel {
            get {
                return ResourceManager.GetString("LP_AboutLabel", resourceCulture);
            }
        }
        internal static string LP_DataLINEConnectCaptionLabel {
            get {
                return ResourceManager.GetString("LP_DataLINEConnectCaptionLabel", resourceCulture);
            }
        }
        internal static string LP_DataLINEConnectLabel {
            get {
                return ResourceManager.GetString("LP_DataLINEConnectLabel", resourceCulture);
            }
        }
        internal static string LP_DataManagerLabel {
            get {
                return ResourceManager.GetString("LP_DataManagerLabel", resourceCulture);
            }
        }
        internal static string LP_DataReaderDataSetLabel {
            get {
                return ResourceManager.GetString("LP_DataReaderDataSetLabel", resourceCulture);
            }
        }
        internal static string LP_DataReaderDownloadLabel {
            get {
                return ResourceManager.GetString("LP_DataReaderDownloadLabel", resourceCulture);
            }
        }
        internal static string LP_InteroggatorLabel {
            get {
                return ResourceManager.GetString("LP_InteroggatorLabel", resourceCulture);
            }
        }
        internal static string LP_LaunchPadTitle {
            get {
                return ResourceManager.GetString("LP_LaunchPadTitle", resourceCulture);
            }
        }
        internal static string LP_MonitorLabel {
            get {
                return ResourceManager.GetString("LP_MonitorLabel", resourceCulture);
            }
        }
        internal static string LP_ProbeCalibrationLabel {
            get {
                return ResourceManager.GetString("LP_ProbeCalibrationLabel", resourceCulture);
            }
        }
        internal static string LP_ProgramOptionsLabel {
            get {
                return ResourceManager.GetString("LP_ProgramOptionsLabel", resourceCulture);
            }
        }
        internal static string LP_SettingsLabel {
            get {
                return ResourceManager.GetString("LP_SettingsLabel", resourceCulture);
            }
        }
        internal static string LP_StatusLabel {
            get {
                return ResourceManager.GetString("LP_StatusLabel", resourceCulture);
            }
        }
        internal static string LP_SystemToolsLabel {
            get {
                return ResourceManager.GetString("LP_SystemToolsLabel", resourceCulture);
            }
        }
        internal static string LP_ViewDataLabel {
            get {
                return ResourceManager.GetString("LP_ViewDataLabel", resourceCulture);
            }
        }
        internal static string MT_Miscellaneous {
            get {
                return ResourceManager.GetString("MT_Miscellaneous", resourceCulture);
            }
        }
        internal static string MT_Outputs {
            get {
                return ResourceManager.GetString("MT_Outputs", resourceCulture);
            }
        }
        internal static string MT_Sensors {
            get {
                return ResourceManager.GetString("MT_Sensors", resourceCulture);
            }
        }
        internal static string MT_Switches_Protectors {
            get {
                return ResourceManager.GetString("MT_Switches_Protectors", resourceCulture);
            }
        }
        internal static string PC_CalibrateColumn {
            get {
                return ResourceManager.GetString("PC_CalibrateColumn", resourceCulture);
            }
        }
        internal static string PC_CancelCalibration {
            get {
                return ResourceManager.GetString("PC_CancelCalibration", resourceCulture);
            }
        }
        internal static string PC_CargoSensor {
            get {
                return ResourceManager.GetString("PC_CargoSensor", resourceCulture);
            }
        }
        internal static string PC_ContainerID {
            get {
                return ResourceManager.GetString("PC_ContainerID", resourceCulture);
            }
        }
        internal static string PC_ControllerSerialNo {
            get {
                return ResourceManager.GetString("PC_ControllerSerialNo", resourceCulture);
            }
        }
        internal static string PC_CurrentProbeOffset {
            get {
                return ResourceManager.GetString("PC_CurrentProbeOffset", resourceCulture);
            }
        }
        internal static string PC_DataCorderDateTime {
            get {
                return ResourceManager.GetString("PC_DataCorderDateTime", resourceCulture);
            }
        }
        internal static string PC_DataCorderSerialNo {
            get {
                return ResourceManager.GetString("PC_DataCorderSerialNo", resourceCulture);
            }
        }
        internal static string PC_IceBathTemp {
            get {
                return ResourceManager.GetString("PC_IceBathTemp", resourceCulture);
            }
        }
        internal static string PC_OffsetColumn {
            get {
                return ResourceManager.GetString("PC_OffsetColumn", resourceCulture);
            }
        }
        internal static string PC_ProbeCalibrationTitle {
            get {
                return ResourceManager.GetString("PC_ProbeCalibrationTitle", resourceCulture);
            }
        }
        internal static string PC_ProbeColumn {
            get {
                return ResourceManager.GetString("PC_ProbeColumn", resourceCulture);
            }
        }
        internal static string PC_ResultsColumn {
            get {
                return ResourceManager.GetString("PC_ResultsColumn", resourceCulture);
            }
        }
        internal static string PC_Select_CalibrationType {
            get {
                return ResourceManager.GetString("PC_Select_CalibrationType", resourceCulture);
            }
        }
        internal static string PC_StartCalibration {
            get {
                return ResourceManager.GetString("PC_StartCalibration", resourceCulture);
            }
        }
        internal static string PC_UnCalibrateColumn {
            get {
                return ResourceManager.GetString("PC_UnCalibrateColumn", resourceCulture);
            }
        }
        internal static string PC_USDAProbe1Sensor {
            get {
                return ResourceManager.GetString("PC_USDAProbe1Sensor", resourceCulture);
            }
        }
        internal static string PC_USDAProbe2Sensor {
            get {
                return ResourceManager.GetString("PC_USDAProbe2Sensor", resourceCulture);
            }
        }
        internal static string PC_USDAProbe3Sensor {
            get {
                return ResourceManager.GetString("PC_USDAProbe3Sensor", resourceCulture);
            }
        }
        internal static string PO_Connect {
            get {
                return ResourceManager.GetString("PO_Connect", resourceCulture);
            }
        }
        internal static string PO_DateFormat {
            get {
                return ResourceManager.GetString("PO_DateFormat", resourceCulture);
            }
        }
        internal static string PO_DLInfoLine {
            get {
                return ResourceManager.GetString("PO_DLInfoLine", resourceCulture);
            }
        }
        internal static string PO_Header {
            get {
                return ResourceManager.GetString("PO_Header", resourceCulture);
            }
        }
        internal static string PO_Login {
            get {
                return ResourceManager.GetString("PO_Login", resourceCulture);
            }
        }
        internal static string PO_Pressure {
            get {
                return ResourceManager.GetString("PO_Pressure", resourceCulture);
            }
        }
        
        internal static string PO_Save {
            get {
                return ResourceManager.GetString("PO_Save", resourceCulture);
            }
        }
        internal static string PO_Scan {
            get {
                return ResourceManager.GetString("PO_Scan", resourceCulture);
            }
        }
        internal static string PO_SSID {
            get {
                return ResourceManager.GetString("PO_SSID", resourceCulture);
            }
        }
        internal static string PO_Temperature {
            get {
                return ResourceManager.GetString("PO_Temperature", resourceCulture);
            }
        }
        internal static string PO_WifiLoginText {
            get {
                return ResourceManager.GetString("PO_WifiLoginText", resourceCulture);
            }
        }
        internal static string PO_WifiPassword {
            get {
                return ResourceManager.GetString("PO_WifiPassword", resourceCulture);
            }
        }
        internal static string PO_WifiUserName {
            get {
                return ResourceManager.GetString("PO_WifiUserName", resourceCulture);
            }
        }
        internal static string RP_MP_FileName {
            get {
                return ResourceManager.GetString("RP_MP_FileName", resourceCulture);
            }
        }
        internal static string RP_MP_ReportType {
            get {
                return ResourceManager.GetString("RP_MP_ReportType", resourceCulture);
            }
        }
        internal static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        internal static string ST_CCT_AvailableConfiguration {
            get {
                return ResourceManager.GetString("ST_CCT_AvailableConfiguration", resourceCulture);
            }
        }
        internal static string ST_CCT_CURRENTCONFIGURATION {
            get {
                return ResourceManager.GetString("ST_CCT_CURRENTCONFIGURATION", resourceCulture);
            }
        }
        internal static string ST_CCT_FixedVariables {
            get {
                return ResourceManager.GetString("ST_CCT_FixedVariables", resourceCulture);
            }
        }
        internal static string ST_CCT_ModelNumber {
            get {
                return ResourceManager.GetString("ST_CCT_ModelNumber", resourceCulture);
            }
        }
        internal static string ST_CCT_SaveConfiguration {
            get {
                return ResourceManager.GetString("ST_CCT_SaveConfiguration", resourceCulture);
            }
        }
        internal static string ST_CCT_SelectableFixedVariables {
            get {
                return ResourceManager.GetString("ST_CCT_SelectableFixedVariables", resourceCulture);
            }
        }
        internal static string ST_CCT_SelectableVariables {
            get {
                return ResourceManager.GetString("ST_CCT_SelectableVariables", resourceCulture);
            }
        }
        internal static string ST_MT_CompressorHourMeter {
            get {
                return ResourceManager.GetString("ST_MT_CompressorHourMeter", resourceCulture);
            }
        }
        internal static string ST_MT_ContainerID {
            get {
                return ResourceManager.GetString("ST_MT_ContainerID", resourceCulture);
            }
        }
        internal static string ST_MT_Controller {
            get {
                return ResourceManager.GetString("ST_MT_Controller", resourceCulture);
            }
        }
        internal static string ST_MT_ControllerInformation {
            get {
                return ResourceManager.GetString("ST_MT_ControllerInformation", resourceCulture);
            }
        }
        internal static string ST_MT_CurrentConfiguration {
            get {
                return ResourceManager.GetString("ST_MT_CurrentConfiguration", resourceCulture);
            }
        }
        internal static string ST_MT_DataCorder {
            get {
                return ResourceManager.GetString("ST_MT_DataCorder", resourceCulture);
            }
        }
        internal static string ST_MT_DataCorderDate {
            get {
                return ResourceManager.GetString("ST_MT_DataCorderDate", resourceCulture);
            }
        }
        internal static string ST_MT_DataCorderTime {
            get {
                return ResourceManager.GetString("ST_MT_DataCorderTime", resourceCulture);
            }
        }
        internal static string ST_MT_Hours {
            get {
                return ResourceManager.GetString("ST_MT_Hours", resourceCulture);
            }
        }
        internal static string ST_MT_ISOTripHeader {
            get {
                return ResourceManager.GetString("ST_MT_ISOTripHeader", resourceCulture);
            }
        }
        internal static string ST_MT_LastTripStart {
            get {
                return ResourceManager.GetString("ST_MT_LastTripStart", resourceCulture);
            }
        }
        internal static string ST_MT_PCDateTime {
            get {
                return ResourceManager.GetString("ST_MT_PCDateTime", resourceCulture);
            }
        }
        internal static string ST_MT_RecordingInterval {
            get {
                return ResourceManager.GetString("ST_MT_RecordingInterval", resourceCulture);
            }
        }
        internal static string ST_MT_SendCommentWithNewTrip {
            get {
                return ResourceManager.GetString("ST_MT_SendCommentWithNewTrip", resourceCulture);
            }
        }
        internal static string ST_MT_SetPoint {
            get {
                return ResourceManager.GetString("ST_MT_SetPoint", resourceCulture);
            }
        }
        internal static string ST_MT_StartNewTrip {
            get {
                return ResourceManager.GetString("ST_MT_StartNewTrip", resourceCulture);
            }
        }
        internal static string ST_MT_TripComment {
            get {
                return ResourceManager.GetString("ST_MT_TripComment", resourceCulture);
            }
        }
        internal static string ST_MT_TripFunctions {
            get {
                return ResourceManager.GetString("ST_MT_TripFunctions", resourceCulture);
            }
        }
        internal static string ST_SyncTime {
            get {
                return ResourceManager.GetString("ST_SyncTime", resourceCulture);
            }
        }
    }
}
