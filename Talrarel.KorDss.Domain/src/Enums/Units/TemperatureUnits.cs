namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TemperatureUnits
    {
        /// <summary>
        /// Degrees Celsius, the usual spelling. The same value as Celcius.
        /// </summary>
        Celsius = Celcius,

        /// <summary>
        /// Member name Celcius is spelled this way; renaming it breaks references and name-based
        /// serialisation.
        /// </summary>
        Celcius = 0,
        Fahrenheit = 1,
        Kelvin = 2
    }
}
