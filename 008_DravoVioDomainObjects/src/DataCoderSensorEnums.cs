namespace DravoVio.DomainObjects
{
    /// <summary>
    /// Caption indexes of the recorder sensor table: the sensor's group (Supply to Generic) and
    /// its measured kind (Temperature to CO2).
    /// </summary>
    public enum SensorCaptionIndex
    {
        INDEX_Supply = 0, INDEX_Return, INDEX_Mixed, INDEX_Pseudo, INDEX_Spare, INDEX_None, INDEX_Generic,
        INDEX_Temperature, INDEX_Humidity, INDEX_CO2,
    }

    /// <summary>
    /// Alarm logging of a recorder sensor: the two bits at the sensor's BitPosition in the local
    /// alarm flags.
    /// </summary>
    public enum AlarmLogging
    {
        No_Logging = 0,
        Warning_and_Critical = 3,
    }
}
