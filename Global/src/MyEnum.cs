namespace Global
{
    /// <summary>
    /// Named values for the GPIO calls; the sibling forms pass the same numbers as literals.
    /// </summary>
    public class MyEnum
    {
        /// <summary>
        /// Beam positions for GPIO.MoveTo: Normal is the 0.2 mm path, Normal_0 the 1.0 mm path,
        /// Normal_1 the cuvette and High_Conc the 0.05 mm path.
        /// </summary>
        public enum BeamStatus
        {
            Normal = 2,
            Normal_0 = 1,
            Normal_1 = 9,
            High_Conc = 5
        }

        public enum StirSpeed
        {
            OFF = 0,
            LOW = 1,
            HIGH = 2
        }
    }
}
