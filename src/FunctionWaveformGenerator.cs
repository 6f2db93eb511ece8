namespace Agilent.TMFramework
{
    using System;
    using System.Drawing;
    using System.ComponentModel;

    /// <summary>
    /// Utility class that generates a function waveform.  The generator is capable of 
    /// producing a waveform using the specified type, frequency, amplitude, and other parameters.
    /// </summary>
    /// <remarks>
    /// <para>All functions are generated with a duty cycle of 50%.</para>
    /// <para>Conversion to integer or real numbers from the output of GenerateWaveform or 
    /// GenerateYData will depend on the range of values required by the instrument producing
    /// the waveform.</para>
    /// </remarks>
    [ToolboxBitmap(typeof(FunctionWaveformGenerator))]
    public sealed class FunctionWaveformGenerator : System.ComponentModel.Component
    {
        /// <summary> stores the number of points property </summary>
        private int m_numberOfPoints;
        /// <summary> stores the frequency property </summary>
        private double m_frequency;
        /// <summary> stores the amplitude property </summary>
        private double m_amplitude;
        /// <summary> stores the DC offset property </summary>
        private double m_dcOffset;
        /// <summary> stores the phase property </summary>
        private double m_phase;
        /// <summary> stores the start time </summary>
        private double m_startTime;
        /// <summary> stores the stop time </summary>
        private double m_stopTime;
        /// <summary> stores the function type property </summary>
        private FunctionType m_functionType;
        /// <summary> flag that indicates whether an exception will be thrown in a combination
        /// of parameters will cause Aliasing </summary>
        private bool m_exceptionOnAliasing = true;

        #region Constructors

        /// <summary>
        /// Defaults give 1024 points over 0.02 s, which is 51200 points per second. That is well
        /// above the 800 needed for 400 Hz, so the aliasing check in TimeBetweenPoints passes
        /// without any changes.
        /// </summary>
        public FunctionWaveformGenerator()
        {
            m_functionType = FunctionType.Sine;
            m_frequency = 400;
            m_phase = 0;
            m_amplitude = 1;
            m_dcOffset = 0;
            m_numberOfPoints = 1024;
            m_startTime = 0;
            m_stopTime = 0.02;
        }

        public FunctionWaveformGenerator(  FunctionType functionType,
                                            double frequency, 
                                            double phase,
                                            double amplitude,
                                            double dcOffset,
                                            int numberOfPoints,
                                            double startTime,
                                            double stopTime)
        {
            // Values go through the property setters, so frequency and point count are
            // range-checked here as well. A bad argument throws before the instance is usable.
            this.FunctionType = functionType;
            this.Frequency = frequency;
            this.Phase = phase;
            this.Amplitude = amplitude;
            this.DCOffset = dcOffset;
            this.NumberOfPoints = numberOfPoints;
            // StartTime has no setter check, so writing the field directly behaves the same as
            // going through the property.
            m_startTime = startTime;
            // StopTime is not compared with StartTime here; a span of zero or less is only
            // rejected when TimeBetweenPoints is read.
            this.StopTime = stopTime;
        }

        #endregion
#region Properties
        /// <summary>
        /// The start time of the waveform in seconds.
        /// </summary>
        /// <remarks>
        /// The default value is 0.
        /// </remarks>
        [Category("Waveform")]
        [Description("The start time of the waveform in seconds. The default is 0 seconds.")]
        public double StartTime 
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
            }
        }

        /// <summary>
        /// The stop time of the waveform in seconds.
        /// </summary>
        /// <remarks>
        /// The default value is 0.02.
        /// </remarks>
        [Category("Waveform")]
        [Description("The stop time of the waveform in seconds. The default is 0.02 seconds.")]
        public double StopTime 
        {
            get
            {
                return m_stopTime;
            }
            set
            {
                m_stopTime = value;
            }
        }

        /// <summary>
        /// The frequency of the waveform in hertz.
        /// </summary>
        /// <remarks>
        /// <para>The default value is 400.</para>
        /// <para>An exception will be raised when the waveform is generated if the number
        /// of points divided by the time span is less than twice the frequency and
        /// ExceptionOnAliasing is set.</para>
        /// </remarks>
        [Category("Waveform")]
        [Description("The frequency of the waveform in hertz. The default is 400 hertz.")]
        public double Frequency 
        {
            get
            {
                return m_frequency;
            }
            set
            {
                // Zero is rejected along with negative values.
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException(ResMgr.GetString("ArgEx_FrequencyInvalid"));
                }

                m_frequency = value;
            }
        }

        /// <summary>
        /// The offset of the waveform.
        /// </summary>
        /// <remarks>
        /// The default value is 0.
        /// </remarks>
        [Category("Waveform")]
        [Description("The offset of the waveform. The default is 0.")]
        public double DCOffset 
        {
            get
            {
                return m_dcOffset;
            }
            set
            {
                m_dcOffset = value;
            }
        }

        /// <summary>
        /// The amplitude of the waveform.
        /// </summary>
        /// <remarks>
        /// The default value is 1.
        /// </remarks>
        [Category("Waveform")]
        [Description("The amplitude of the waveform. The default is 1.")]
        public double Amplitude 
        {
            get
            {
                return m_amplitude;
            }
            set
            {
                m_amplitude = value;
            }
        }

        /// <summary>
        /// The number of data points in the waveform.
        /// </summary>
        /// <remarks>
        /// <para>The default value is 1024.</para>
        /// <para>Valid values are 1 to 1E6.</para>
        /// </remarks>
        [Category("Waveform")]
        [Description("The number of data points in the waveform.  Valid values are 1 to 1E6.  The default is 1024.")]
        public int NumberOfPoints 
        {
            get
            {
                return m_numberOfPoints;
            }
            set
            {
                // The int is compared against a double, so exactly 1,000,000 is accepted.
                if (value < 1 || value > 1e6)
                {
                    throw new ArgumentOutOfRangeException(ResMgr.GetString("ArgEx_NumberOfPointsInvalid"));
                }

                m_numberOfPoints = value;
            }
        }

        /// <summary>
        /// The phase of the waveform in radians.
        /// </summary>
        /// <remarks>
        /// The default value is 0.
        /// </remarks>
        [Category("Waveform")]
        [Description("The phase of the waveform in radians.")]
        public double Phase 
        {
            get
            {
                return m_phase;
            }
            set
            {
                m_phase = value;
            }
        }

        /// <summary>
        /// The type of waveform.
        /// Sine, Cosine, Square, Triangle, PositiveRamp, or NegativeRamp.
        /// </summary>
        /// <remarks>
        /// The default value is Sine.
        /// </remarks>
        [Category("Waveform")]
        [Description("The type of waveform.  Sine, Cosine, Square, Triangle, PositiveRamp, or NegativeRamp.")]
        public FunctionType FunctionType 
        {
            get
            {
                return m_functionType;
            }
            set
            {
                m_functionType = value;
            }
        }

        /// <summary>
        /// The time between points.
        /// </summary>
        [Browsable(false)]
        public double TimeBetweenPoints 
        {
            get
            {
                // Checked first, so the divisions below never see a zero or negative span.
                if (m_stopTime <= m_startTime)
                {
                    throw new InvalidOperationException(ResMgr.GetString("ArgEx_TimeSpanNegative"));
                }

                // The rate test divides NumberOfPoints, not NumberOfPoints - 1, by the span. With
                // the defaults, 1024 / 0.02 = 51200, which is at least 2 * 400. A single point
                // over 0.02 s gives 50 and throws unless ExceptionOnAliasing is false.
                if (ExceptionOnAliasing &&
                    NumberOfPoints / (StopTime - StartTime) < 2 * Frequency)
                {
                    throw new InvalidOperationException(ResMgr.GetString("ArgEx_Aliasing"));
                }

                if (m_numberOfPoints > 1)
                {
                    // N points divide the span into N - 1 gaps, so the last sample lands on
                    // StopTime. 0.02 s over 1024 points gives about 1.955e-5 s.
                    return (m_stopTime - m_startTime) / (m_numberOfPoints - 1);
                }
                else
                {
                    // If there is not more than one data point, then we cannot calculate a meaningful
                    // TimeBetweenPoints property.
                    return 0;	
                }
            }
        }

        /// <summary>
        /// Sets or gets whether an exception is to be thrown on a combination
        /// of parameters which will cause Aliasing.
        /// </summary>
        [DefaultValue(true)]
        [Category("Waveform")]
        [Browsable(true)]
        [Description("Enables an exception to be thrown on a combination of parameters which will cause Aliasing.")]
        public bool ExceptionOnAliasing
        {
            get
            {
                return m_exceptionOnAliasing;
            }
            set
            {
                m_exceptionOnAliasing = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generates a waveform using the properties of the instance.
        /// </summary>
        public Waveform GenerateWaveform()
        {
            // GenerateYData reads TimeBetweenPoints itself, so span and aliasing errors are raised
            // before any Waveform is built.
            double[] yData = GenerateYData();
            Waveform waveform = new Waveform(yData, m_startTime, TimeBetweenPoints);
            return waveform;
        }

        /// <summary>
        /// Generates an array of X axis values of length NumberOfPoints.
        /// <note> The first value is StartTime.  The time between values is calculated
        /// as (StopTime - StartTime) / (NumberOfPoints - 1).</note>
        /// </summary>
        public double[] GenerateXData()
        {
            // Read once before the loop, so the span and aliasing checks apply here too and run a
            // single time.
            double	timeBetweenPoints = TimeBetweenPoints;
            double[] result = new double[m_numberOfPoints];

            for (int index = 0; index < m_numberOfPoints; index++)
            {
                // Each time is computed from the index rather than by adding the step repeatedly,
                // so rounding error does not build up along the array.
                result[index] = m_startTime + (index * timeBetweenPoints);
            }

            return result;
        }

        /// <summary>
        /// Generates the Y axis values.
        /// </summary>
        /// <remarks>
        /// All functions are generated with a duty cycle of 50%.
        /// Sine y = amplitude * sin ( 2 * PI * frequency * time + phase  ) + dcOffset
        /// Cosine y = amplitude * cos ( 2 * PI * frequency * time + phase  ) + dcOffset
        /// Square y = amplitude * sign (sin ( 2 * PI * frequency * time + phase  ) ) + dcOffset
        /// Triangle y = amplitude * (2 / PI * argument), folded piecewise into the range -1 to 1,
        /// + dcOffset, where argument = ( 2 * PI * frequency * time + phase ) mod 2 * PI
        /// PositiveRamp y = amplitude * ( ( 2 * PI * frequency * time + phase + PI) / PI - 1 )
        /// + dcOffset NegativeRamp y = amplitude * (1 - (2 * PI * frequency * time + phase 
        /// + PI) / PI) + dcOffset
        /// </remarks>
        public double[] GenerateYData()
        {
            const double TWO_PI = 2.0 * System.Math.PI;
            // The switch has no default branch; a FunctionType value outside the listed cases
            // leaves every sample at 0.
            double[] result = new double[m_numberOfPoints];

            // Calculate the y-axis values.
            double	timeBetweenPoints = TimeBetweenPoints;

            switch (m_functionType)
            {
                    #region Sine
                case FunctionType.Sine:
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        // C# % keeps the sign of the dividend, so the argument can be negative for
                        // a negative time or phase. Sin and Cos have period 2π, so the value is
                        // unchanged.
                        double argument = (TWO_PI * m_frequency * time + m_phase) % TWO_PI;
                        result[index] = (m_amplitude * System.Math.Sin(argument)) + m_dcOffset;
                    }
                    break;
                #endregion
                    #region Cosine
                case FunctionType.Cosine:
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        double argument = (TWO_PI * m_frequency * time + m_phase) % TWO_PI;
                        result[index] = (m_amplitude * System.Math.Cos(argument)) + m_dcOffset;
                    }
                    break;
                #endregion
                    #region Square
                case FunctionType.Square:
                    // Adds whole periods to a negative phase. The square levels depend only on the
                    // sign of the sine, so the output does not change.
                    while (m_phase < 0)
                    {
                        m_phase += TWO_PI;
                    }
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        double argument = (TWO_PI * m_frequency * time + m_phase) % TWO_PI;
                        
                        // y = amplitude * sign (sin ( TWO_PI * frequency * time + phase  ) )
                        //      dcOffset.
                        if (System.Math.Sin(argument) >= 0)
                        {
                            // A sine of exactly zero counts as the high level, so a sample on a
                            // zero crossing gets +amplitude.
                            result[index] = m_amplitude + m_dcOffset;
                        }
                        else
                        {
                            result[index] = -m_amplitude + m_dcOffset;
                        }
                    }
                    break;
                #endregion
                    #region Triangle
                case FunctionType.Triangle:
                    double HALF_PI = System.Math.PI / 2.0;    
                    double THREE_HALF_PI = 3.0 * HALF_PI;

                    // Raising the phase keeps the remainder non-negative for non-negative times.
                    // The test on argument below handles negative start times.
                    while (m_phase < 0)
                    {
                        m_phase += TWO_PI;
                    }
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        double argument = (TWO_PI * m_frequency * time + m_phase) % TWO_PI;
                        // Shifting by 2π brings a negative remainder into 0 to 2π, which the three
                        // range tests below rely on.
                        if (argument < 0)
                        {
                            argument = argument + TWO_PI;
                        }
                        // There are three pieces over 0 to 2π. The wave rises from 0 to 1 up to
                        // π/2, falls from 1 to -1 up to 3π/2, then rises from -1 back to 0. At π
                        // the middle piece gives 2 - 2 = 0.
                        if (argument < HALF_PI)
                        {
                            result[index] = m_amplitude * (2.0 / System.Math.PI * argument) + m_dcOffset;
                        }
                        else if (argument > THREE_HALF_PI)
                        {
                            // At 3π/2 this gives -4 + 3 = -1, and at 2π it reaches 0, meeting the
                            // first piece.
                            result[index] = m_amplitude * (-4.0 + 2.0 / System.Math.PI * 
                                argument) + m_dcOffset;
                        }
                        else
                        {
                            result[index] = m_amplitude * (2 - ( 2.0 / System.Math.PI * argument)) 
                                + m_dcOffset;
                        }
                    }
                    break;
                #endregion
                    #region PositiveRamp
                case FunctionType.PositiveRamp:
                    //PositiveRamp y = amplitude * ( ( 2 * PI * frequency * time + phase + PI) / PI - 1 ) + dcOffset
                    while (m_phase < 0)
                    {
                        // Same phase adjustment as the triangle; the test on argument below still
                        // covers negative times.
                        m_phase += TWO_PI;
                    }
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        // Adding π puts time 0 with zero phase at the middle of the ramp: argument
                        // π gives π / π - 1 = 0. Over one period the output climbs from -1 toward
                        // +1, then drops back.
                        double argument = (TWO_PI * m_frequency * time + m_phase + System.Math.PI) % 
                            TWO_PI;
                        if (argument < 0)
                        {
                            argument = argument + TWO_PI;
                        }
                        result[index] = m_amplitude * (argument / System.Math.PI - 1) + m_dcOffset;
                    }
                    break;
                #endregion
                    #region NegativeRamp
                case FunctionType.NegativeRamp:
                    //NegativeRamp y = amplitude * (1 - (2 * PI * frequency * time + phase + PI) / PI) + dcOffset
                    while (m_phase < 0)
                    {
                        m_phase += TWO_PI;
                    }
                    for (int index = 0; index < m_numberOfPoints; index++)
                    {
                        // t = start time + index * time between data points (or simply Delta T).
                        double time = m_startTime + index * timeBetweenPoints;
                        double argument = (TWO_PI * m_frequency * time + m_phase + System.Math.PI) % 
                            TWO_PI;
                        if (argument < 0)
                        {
                            argument = argument + TWO_PI;
                        }
                        // 2 - argument / π - 1 equals 1 - argument / π. The output falls from +1
                        // at argument 0 toward -1, and argument π gives 0.
                        result[index] = m_amplitude * (2 - argument / System.Math.PI - 1) + m_dcOffset;
                    }
                    break;
                #endregion
            }
            return result;

        }		

        #endregion
    }

}
