namespace Agilent.TMFramework
{
    /// <summary>
    /// The types of function that the FunctionWaveformGenerator produces.
    /// </summary>
    public enum FunctionType
    {
        /// <summary> amplitude * sin(2 * PI * frequency * time + phase) + dcOffset </summary>
        Sine,
        /// <summary> amplitude * cos(2 * PI * frequency * time + phase) + dcOffset </summary>
        Cosine,
        /// <summary> a square wave with a duty cycle of 50% </summary>
        Square,
        /// <summary> a triangle wave </summary>
        Triangle,
        /// <summary> a ramp that rises from -amplitude to amplitude each period </summary>
        PositiveRamp,
        /// <summary> a ramp that falls from amplitude to -amplitude each period </summary>
        NegativeRamp
    }
}
