namespace DravoVio.Common
{
    /// <summary>
    /// Source of an attribute or alarm. DC, NO_SRC (controller) and CA carry the MLComponents
    /// values (0, 1, 2) that CommonData.GetVerToSysTypeAndRel compares them with.
    /// </summary>
    public enum AttrSRC
    {
        DC = MLComponents.COMP_DC,
        NO_SRC = MLComponents.COMP_CONT,
        CA = MLComponents.COMP_CA,
        ReportEditor,
        BaseTable,
        SetTable,
        ClsagiTable,
        ECC,
        LIVE,
        FLASH,
        UCDR,
        Both,
        CACTRL,
        ControlledAtmosphere,
        Value,
        User,
        Sensors,
        Device,
        None,
        ACTIVE_SNAPSHOT,
        UNDEFINED,
    }
}
