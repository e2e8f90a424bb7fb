/*
 * Holds one controller configuration variable as a name and value string pair.
 */
namespace DravoVio.Model
{
    public class ControllerConfigVariable
    {
        public string VariableName { get; set; }

        public string VariableValue { get; set; }
    }
}
