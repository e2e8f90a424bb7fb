/*
 * Sensor record carrying a name, a text value, an integer value and an on/off flag.
 */
namespace DravoVio.Model
{
    public class SensorInformation
    {
        public string SensorName { get; set; }
        public string SensorValue { get; set; }

        public int Value { get; set; }

        public bool SwitchValue { get; set; }
    }
}
