namespace DravoVio.Common
{
    /// <summary>
    /// Coverts temperature values between Celsius and Farenheit
    /// </summary>
    public static class TemperatureConverter
    {
        #region Public Methods
        public static double ConvertCelsiusToFahrenheit(double c)
        {
            // 1.8 is 9/5, e.g. 100 °C gives 212 °F.
            return 1.8 * c + 32;
        }

        public static double ConvertFahrenheitToCelsius(double f)
        {
            // This constant is 5/9, e.g. 212 °F gives 100 °C. Round trips can differ in the last
            // digits.
            return 0.5555555555555556 * (f - 32); 
        }
        #endregion


    }
}
