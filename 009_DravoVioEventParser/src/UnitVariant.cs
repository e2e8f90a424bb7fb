namespace DravoVio.EventParser
{
    /// <summary>
    /// Unit variant of a trip-wise test instance, as byte 4 of event 124 gives it; DL is the
    /// default of the trip-wise report.
    /// </summary>
    public enum UnitVariant
    {
        DL,
        NGenV,
        Tordatra,
        ChillerH,
        ChillerM,
        Container_Non_PTI,
        Transport_AWG,
    }
}
