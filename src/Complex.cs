namespace Agilent.TMFramework
{
	/// <summary>
	/// A complex number with a real and an imaginary part, both double precision.
	/// </summary>
	public struct Complex
	{
		/// <summary> the real part </summary>
		private double m_real;
		/// <summary> the imaginary part </summary>
		private double m_imaginary;

		/// <summary>
		/// Initializes a Complex with the given real part and no imaginary part.
		/// </summary>
		/// <param name="real">The real part.</param>
		public Complex(double real) : this(real, 0.0)
		{
		}

		/// <summary>
		/// Initializes a Complex with the given real and imaginary parts.
		/// </summary>
		/// <param name="real">The real part.</param>
		/// <param name="imaginary">The imaginary part.</param>
		public Complex(double real, double imaginary)
		{
			m_real = real;
			m_imaginary = imaginary;
		}

		/// <summary>
		/// Gets or sets the real part.
		/// </summary>
		public double Real
		{
			get
			{
				return m_real;
			}
			set
			{
				m_real = value;
			}
		}

		/// <summary>
		/// Gets or sets the imaginary part.
		/// </summary>
		public double Imaginary
		{
			get
			{
				return m_imaginary;
			}
			set
			{
				m_imaginary = value;
			}
		}

		/// <summary>
		/// Returns true if either part of c is infinite.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		public static bool IsInfinity(Complex c)
		{
			return double.IsInfinity(c.m_real) || double.IsInfinity(c.m_imaginary);
		}

		/// <summary>
		/// Returns true if either part of c is not a number.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		public static bool IsNaN(Complex c)
		{
			return double.IsNaN(c.m_real) || double.IsNaN(c.m_imaginary);
		}

		/// <summary>
		/// Converts a real value to a Complex with no imaginary part.
		/// </summary>
		/// <param name="d">The real value.</param>
		public static implicit operator Complex(double d)
		{
			return new Complex(d);
		}

		/// <summary>
		/// Returns the negation of c.
		/// </summary>
		public static Complex operator -(Complex c)
		{
			return new Complex(-c.m_real, -c.m_imaginary);
		}

		/// <summary>
		/// Returns the sum of c1 and c2.
		/// </summary>
		public static Complex operator +(Complex c1, Complex c2)
		{
			return new Complex(c1.m_real + c2.m_real, c1.m_imaginary + c2.m_imaginary);
		}

		/// <summary>
		/// Returns the difference of c1 and c2.
		/// </summary>
		public static Complex operator -(Complex c1, Complex c2)
		{
			return new Complex(c1.m_real - c2.m_real, c1.m_imaginary - c2.m_imaginary);
		}

		/// <summary>
		/// Returns the product of c1 and c2.
		/// </summary>
		public static Complex operator *(Complex c1, Complex c2)
		{
			return new Complex(
				c1.m_real*c2.m_real - c1.m_imaginary*c2.m_imaginary,
				c1.m_real*c2.m_imaginary + c1.m_imaginary*c2.m_real);
		}

		/// <summary>
		/// Returns the quotient of c1 and c2.
		/// </summary>
		public static Complex operator /(Complex c1, Complex c2)
		{
			double denominator = c2.m_real*c2.m_real + c2.m_imaginary*c2.m_imaginary;
			return new Complex(
				(c1.m_real*c2.m_real + c1.m_imaginary*c2.m_imaginary)/denominator,
				(c1.m_imaginary*c2.m_real - c1.m_real*c2.m_imaginary)/denominator);
		}
	}
}
