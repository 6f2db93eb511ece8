namespace Agilent.TMFramework
{
    /// <summary>
    /// Real y data on an evenly spaced x axis, such as samples in time.
    /// </summary>
    public class Waveform
    {
        /// <summary> stores the y data </summary>
        private double[] m_yData;
        /// <summary> stores the x value of the first point </summary>
        private double m_xStart;
        /// <summary> stores the x distance between points </summary>
        private double m_xIncrement;

        /// <summary>
        /// Initializes a waveform from its y data and its x axis.
        /// </summary>
        /// <param name="yData">The y value of each point.</param>
        /// <param name="xStart">The x value of the first point.</param>
        /// <param name="xIncrement">The x distance between points.</param>
        public Waveform(double[] yData, double xStart, double xIncrement)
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
        public double[] GetYData()
        {
            return m_yData;
        }

        /// <summary>
        /// Returns true if waveform has the same length, x start and x increment as this one.
        /// </summary>
        /// <param name="waveform">The waveform to check.</param>
        public bool IsCompatible(Waveform waveform)
        {
            return Length == waveform.Length && m_xStart == waveform.m_xStart &&
                m_xIncrement == waveform.m_xIncrement;
        }
    }
}
