namespace Agilent.TMFramework
{
    /// <summary>
    /// Complex y data on an evenly spaced x axis, such as values at frequencies.
    /// </summary>
    public class Spectrum
    {
        /// <summary> stores the y data </summary>
        private Complex[] m_yData;
        /// <summary> stores the x value of the first point </summary>
        private double m_xStart;
        /// <summary> stores the x distance between points </summary>
        private double m_xIncrement;

        /// <summary>
        /// Initializes a spectrum from its y data and its x axis.
        /// </summary>
        /// <param name="yData">The y value of each point.</param>
        /// <param name="xStart">The x value of the first point.</param>
        /// <param name="xIncrement">The x distance between points.</param>
        public Spectrum(Complex[] yData, double xStart, double xIncrement)
        {
            m_yData = yData;
            m_xStart = xStart;
            m_xIncrement = xIncrement;
        }

        /// <summary>
        /// The number of points.
        /// </summary>
        public int Length
        {
            get
            {
                return m_yData.Length;
            }
        }

        /// <summary>
        /// Returns the y data.
        /// </summary>
        public Complex[] GetYData()
        {
            return m_yData;
        }

        /// <summary>
        /// Returns true if spectrum has the same length, x start and x increment as this one.
        /// </summary>
        /// <param name="spectrum">The spectrum to check.</param>
        public bool IsCompatible(Spectrum spectrum)
        {
            return Length == spectrum.Length && m_xStart == spectrum.m_xStart &&
                m_xIncrement == spectrum.m_xIncrement;
        }
    }
}
