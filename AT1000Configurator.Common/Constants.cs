namespace AT1000Configurator.Common
{
    /// <summary>
    /// Values shared by the program and its libraries.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Window title; the program appends "Ver" and its version, so it ends with a space.
        /// </summary>
        public static readonly string MainTitle = "AT1000 Configurator ";

        /// <summary>
        /// Largest difference at which two doubles of a profile count as equal. The device reply
        /// is parsed as float, so a read-back differs from what was sent by up to about 1e-5.
        /// </summary>
        public static readonly double AllowedFloatError = 0.0001;
    }
}
