using System;

namespace Agilent.TMFramework
{
	/// <summary>
	/// Provides advanced math operators on double (real), Complex, and Waveform operands
	/// </summary>
	public sealed class EngMath
	{
		/// <summary>
		/// The constructor is private, so the class cannot be instantiated and only its static
		/// members are used.
		/// </summary>
		private EngMath()
		{}
		
		#region Constants
		
		/// <summary>
		/// I is the unit imaginary quantity: an arbitrary unit for imaginary values 
		/// analagous to the complex plane, in which the x axis is labeled "Real"
		/// and the y axis is labeled "Imaginary," and the purely imaginary numbers
		/// lie along the ordinate. Used in many electric engineering calculations.
		/// </summary>
		public static readonly Complex I = new Complex(0, 1);
 
		/// <summary>
		/// I is the unit imaginary quantity: an arbitrary unit for imaginary values 
		/// analagous to the complex plane, in which the x axis is labeled "Real"
		/// and the y axis is labeled "Imaginary," and the purely imaginary numbers
		/// lie along the ordinate.
		/// </summary>
		public static readonly Complex J = new Complex(0, 1);
 
		/// <summary>
		/// PI is the circumference of a circle divided by its diameter.
		/// </summary>
		public static readonly double PI = Math.PI;

		/// <summary>
		/// E is the natural base of logarithms.
		/// </summary>
		public static readonly double E = Math.E;

		#endregion

		#region Abs ( )

		/// <summary>
		/// Returns the absolute value of a Complex object.
		/// </summary>
		/// <param name="value">A Complex object.</param>
		/// <returns>A double precision value equal to the magnitude of the complex number defined by the real
		/// and imaginary parts.  That is, it returns
		///		sqrt(Real * Real + Imaginary * Imaginary)</returns>
		public static double Abs(Complex value)
		{
			return Magnitude(value);
		}
		
		/// <summary>
		/// Returns the absolute value of a decimal (i.e. 128-bit) number.
		/// </summary>
		/// <param name="value">A decimal number.</param>
		/// <returns>A decimal number, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static decimal Abs(decimal value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Returns the absolute value of a double precision (i.e. 64-bit real) number.
		/// </summary>
		/// <param name="value">A double precision number.</param>
		/// <returns>A double precision number, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static double Abs(double value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Returns the absolute value of a single precision (i.e. 32-bit floating point real) number.
		/// </summary>
		/// <param name="value">A single precision number.</param>
		/// <returns>A single precision number, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static float Abs(float value)
		{
			return Math.Abs(value);
		}
		
		/// <summary>
		/// Returns the absolute value of a long integer (i.e. a 64-bit signed integer).
		/// </summary>
		/// <param name="value">A long integer number.</param>
		/// <returns>A long integer, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static long Abs(long value)
		{
			return Math.Abs(value);
		}
		
		/// <summary>
		/// Returns the absolute value of a standard integer (i.e. a 32-bit signed integer).
		/// </summary>
		/// <param name="value">A standard integer number.</param>
		/// <returns>A standard integer, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static int Abs(int value)
		{
			// Math.Abs throws OverflowException for int.MinValue, whose positive counterpart does
			// not fit. The long, short and sbyte overloads behave the same for their minimum
			// values.
			return Math.Abs(value);
		}

		/// <summary>
		/// Returns the absolute value of a short integer (i.e. a 16-bit signed integer).
		/// </summary>
		/// <param name="value">A short integer number.</param>
		/// <returns>A short integer, x, such that -MaxValue <= x <= MaxValue.</returns>
		public static short Abs(short value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Returns the absolute value of a byte (i.e. 8-bit signed integer).
		/// </summary>
		/// <param name="value">A byte.</param>
		/// <returns>A byte, x, such that -MaxValue <= x <= MaxValue.</returns>
		[CLSCompliant(false)]
		public static sbyte Abs(sbyte value)
		{
			return Math.Abs(value);
		}
		#endregion
		#region Ceiling ( )

		/// <summary>
		/// Return the smallest Complex number not less than c.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to the mathematical ceiling value of c.</returns>
		public static Complex Ceiling(Complex c)
		{
			// Each part is rounded up on its own, so 1.2 - 1.5i becomes 2 - 1i.
			return new Complex(
				Math.Ceiling(c.Real),
				Math.Ceiling(c.Imaginary));
		}

		/// <summary>
		/// Return the smallest double not less than d.
		/// </summary>
		/// <param name="d">Any double(-precision) value.</param>
		/// <returns>A value equal to the mathematical ceiling value of d.</returns>
		public static double Ceiling(double d)
		{
			return Math.Ceiling(d);
		}

		#endregion
		#region Floor ( )

		/// <summary>
		/// Return the largest Complex number not greater than c.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to the mathematical floor value of c.</returns>
		public static Complex Floor(Complex c)
		{
			// Each part is rounded down on its own, so -1.5 + 2.5i becomes -2 + 2i.
			return new Complex(
				Math.Floor(c.Real),
				Math.Floor(c.Imaginary));
		}

		/// <summary>
		/// Return the largest double not greater than d.
		/// </summary>
		/// <param name="d">Any double(-precision) value.</param>
		/// <returns>A value equal to the mathematical floor value of d.</returns>
		public static double Floor(double d)
		{
			return Math.Floor(d);
		}

		#endregion
		#region Round ( )
    
		/// <summary>
		/// Returns the value nearest to c.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex.  Each part of the Complex is rounded according to IEEE754.</returns>
		public static Complex Round(Complex c)
		{
			// Math.Round without a MidpointRounding argument rounds halves to even, part by part,
			// so 2.5 + 3.5i becomes 2 + 4i.
			return new Complex(
				Math.Round(c.Real),
				Math.Round(c.Imaginary));
		}

		/// <summary>
		/// Returns the closest decimal representation of d.
		/// </summary>
		/// <param name="d">Any decimal value.</param>
		/// <param name="decimals">Specifies the number of decimal places to return.</param>
		/// <returns>A decimal.</returns>
		public static decimal Round(decimal d, int decimals)
		{
			// Math.Round throws ArgumentOutOfRangeException unless decimals is between 0 and 28.
			return Math.Round(d, decimals);
		}
		
		/// <summary>
		/// Returns the closest integral (i.e. whole number) decimal representation of d.
		/// </summary>
		/// <param name="d">Any decimal value.</param>
		/// <returns>A decimal.</returns>
		public static decimal Round(decimal d)
		{
			return Math.Round(d);
		}

		/// <summary>
		/// Returns the double that is closest to value.
		/// </summary>
		/// <param name="value">Any double value.</param>
		/// <param name="digits">Specifies the number of decimal places to return.</param>
		/// <returns>A double.</returns>
		public static double Round(double value, int digits)
		{
			// digits must be between 0 and 15 or Math.Round throws ArgumentOutOfRangeException.
			// Halves round to even, as far as the binary value is an exact half.
			return Math.Round(value, digits);
		}

		/// <summary>
		/// Returns the nearest integral value to the specified type.
		/// Values halfway between two integers round to the even one.
		/// </summary>
		/// <param name="a">The double-precision floating-point number.</param>
		/// <returns>The double-precision floating-point number, rounded to the 
		/// nearest integral value.</returns> 
		public static double Round(double a)
		{
			return Math.Round(a);
		}
		#endregion
		#region Sign ( )

		/// <summary>
		/// Returns the parameter divided by
		/// its magnitude, which has the effect of preserving the phase of the argument
		/// while normalizing its magnitude to 1.0.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to the parameter
		/// normalized to a magnitude of 1.0.</returns>
		public static Complex Sign(Complex c)
		{
			// Dividing by a purely real Complex scales both parts by 1/|c|, so 3 + 4i, magnitude
			// 5, gives 0.6 + 0.8i. For a zero input the divisor is zero, and the result is
			// whatever Complex division yields then.
			Complex cmag = new Complex(Abs(c), 0);
			return c / cmag;
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed decimal (1-dimensional real) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(decimal value)
		{
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed double (1-dimensional real) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(double value)
		{
			// Math.Sign throws ArithmeticException when value is NaN; the float overload behaves
			// the same.
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed float (1-dimensional real) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(float value)
		{
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed long integer (64-bit) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(long value)
		{
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed integer (32-bit) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(int value)
		{
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed short integer (16-bit) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		public static int Sign(short value)
		{
			return Math.Sign(value);
		}

		/// <summary>
		/// Returns an 32-bit signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument.
		/// </summary>
		/// <param name="value">Any signed byte wide integer (8-bit) value.</param>
		/// <returns>An signed integer value equal to -1, 0, or 1 representing
		/// the sign of the argument. 
		/// </returns>
		[CLSCompliant(false)]
		public static int Sign(sbyte value)
		{
			return Math.Sign(value);
		}
		#endregion

		#region Pow ( )

		/// <summary>
		/// Returns the evaluation of a complex number raised to a power.
		/// </summary>
		/// <param name="c1">The base complex number whose evaluation is to be raised to the power specified by c2.
		/// This value cannot be zero magnitude, since its logarithm is undefined.</param>
		/// <param name="c2">The complex power to which c1 is raised.</param>
		/// <returns>A Complex equal to c1 raised to the c2 power.
		/// In general the power has many complex values; for simplicity,
		/// this method returns only the principle instance, exp(c2 * log(c1)).</returns>
		public static Complex Pow(Complex c1, Complex c2)
		{
			// Pow is computed as exp(c2 * log(c1)). A zero-magnitude c1 makes Log return NaN
			// parts, which carry on through the product and Exp. Example Pow(i, 2): Log(i) = (0,
			// pi/2), doubled to (0, pi), so Exp gives about -1 + 1.2e-16i.
			Complex result = Log(c1);
		
			result *= c2;
			result = Exp(result);
			return result;
		}

		/// <summary>
		/// Returns the evaluation of a real number raised to a real power.
		/// </summary>
		/// <param name="d1">The base number.</param>
		/// <param name="d2">The power to which to raise the base number.</param>
		/// <returns>The evaluation of d1 raised to d2.</returns>
		public static double Pow(double d1, double d2)
		{
			// Math.Pow follows IEEE rules: a negative base with a non-integer exponent gives NaN
			// rather than a complex value, which the Complex overload provides.
			return Math.Pow(d1, d2);
		}

		#endregion
		#region Sqrt ( )
    
		/// <summary>
		/// Returns the principle square root of a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to the principle square root of the specified value.
		/// This function returns the principle instance of the square root
		/// of a Complex because this is the only instance useful to most engineers and
		/// computer scientists.</returns>
		public static Complex Sqrt(Complex c)
		{
			// The principal root has a non-negative real part. Two branches are used so the
			// square-rooted sum never subtracts nearly equal values: magnitude + Real when Real is
			// positive, magnitude - Real otherwise.
			double magnitude = Magnitude(c);
			double newReal;
			double newImaginary;

			if (magnitude > 0.0)
			{
				// Example 3 + 4i: the magnitude is 5, tempReal = sqrt(0.5 * 8) = 2 and the
				// imaginary part is 0.5 * 4 / 2 = 1, giving 2 + i. tempReal is positive here, so
				// the division is defined.
				if (c.Real > 0.0)
				{
					double tempReal = Math.Sqrt(0.5*(magnitude + c.Real));
					newReal = tempReal;
					newImaginary = 0.5*c.Imaginary/tempReal;
				}
				else
				{
					// For Real <= 0, magnitude - Real >= magnitude > 0, so tempReal is never zero.
					// Example -4 + 0i: tempReal = sqrt(0.5 * 8) = 2, giving 0 + 2i.
					double tempReal = Math.Sqrt(0.5*(magnitude - c.Real));
					// Flipping the sign gives the imaginary part the sign of c.Imaginary. The
					// computed real part then stays non-negative, since it is Imaginary divided by
					// a value of the same sign.
					if (c.Imaginary < 0.0)
					{
						tempReal = tempReal*-1.0;
					}
					newImaginary = tempReal;
					newReal = 0.5*c.Imaginary/tempReal;
				}
			}
			else
			{
				// A zero magnitude returns 0 directly, because either branch above would divide by
				// a zero tempReal.
				newReal = 0.0;
				newImaginary = 0.0;
			}

			return new Complex(newReal, newImaginary);
		}

		/// <summary>
		/// Returns the square root of a double value.
		/// </summary>
		/// <param name="d">A double value.</param>
		/// <returns>A double equal to the square root of the parameter.
		/// If the parameter is negative, NaN is returned.</returns>
		public static double Sqrt(double d)
		{
			return Math.Sqrt(d);
		}

		#endregion
		#region Exp ( )

		/// <summary>
		/// Returns the value of e^c, where e is the natural base of logarithms,
		/// and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to e^c.</returns>
		public static Complex Exp(Complex c)
		{
			// This uses e^(x + iy) = e^x (cos y + i sin y). Exp(0 + pi i) gives about -1 +
			// 1.2e-16i because PI is rounded.
			double realTemp = Math.Exp(c.Real);
			double real = realTemp*Math.Cos(c.Imaginary);
			double imaginary = realTemp*Math.Sin(c.Imaginary);
			return new Complex(real, imaginary);
}
        
		/// <summary>
		/// Returns the value of e^d, where e is the natural base of logarithms,
		/// and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to e^d.</returns>
		public static double Exp(double d)
		{
			return Math.Exp(d);
		}

		#endregion
        
		#region Log ( )
    
		/// <summary>
		/// Returns the natural log, i.e. the natural logarithm,
		/// of a Complex value.
		/// </summary>
		/// <param name="c">A Complex value.</param>
		/// <returns>A Complex equal to the natural log of the specified value.</returns>
		public static Complex Log(Complex c)
		{
			double magnitude = Magnitude(c);
			double real;
			double imaginary;

			// A zero magnitude yields NaN in both parts rather than negative infinity, so Pow,
			// Atan and the inverse hyperbolic functions see NaN for that input.
			if (magnitude == 0.0)
			{
				real = double.NaN;
				imaginary = double.NaN;
			}
			else
			{
				real = Math.Log(magnitude);
				// Phase comes from Math.Atan2, so the imaginary part lies between -pi and pi;
				// Log(-1) gives 0 + pi i.
				imaginary = Phase(c);
			}
			return new Complex(real, imaginary);
		}

		/// <summary>
		/// Returns the natural log, i.e. the natural logarithm,
		/// of a double value.
		/// </summary>
		/// <param name="d">A double value.</param>
		/// <returns>A double equal to the natural log of the specified value.</returns>
		public static double Log(double d)
		{
			return Math.Log(d);
		} 

		#endregion
		#region Log10 ( )
  
		/// <summary>
		/// Returns the base-10 logarithm, i.e. the base-10 logarithm,
		/// of a Complex value.
		/// </summary>
		/// <param name="c">A Complex value.</param>
		/// <returns>A Complex equal to the base-10 logarithm of the specified value.</returns>
		public static Complex Log10(Complex c)
		{
			double magnitude = Magnitude(c);
			double real;
			double imaginary;

			if (magnitude == 0.0)
			{
				real = double.NaN;
				imaginary = double.NaN;
			}
			else
			{
				real = Math.Log10(magnitude);
				// log10(z) = ln(z) / ln(10), and 1/ln(10) equals log10(e), about 0.4343. So
				// Log10(-1) is about 0 + 1.3644i, while the real part uses Math.Log10 directly.
				imaginary = Phase(c)*Math.Log10(Math.E);
			}

			return new Complex(real, imaginary);
}

		/// <summary>
		/// Returns the base-10 logarithm, i.e. the log-base 10,
		/// of a double value.
		/// </summary>
		/// <param name="d">A double value.</param>
		/// <returns>A double equal to the base-10 logarithm of the specified value.</returns>
		public static double Log10(double d)
		{
			return Math.Log10(d);
		}  

		#endregion
		#region Sine ( )
        
		/// <summary>
		/// Returns the value of sin(c), where sin is the trigonometric
		/// sine function, and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to sin(c).</returns>
		public static Complex Sin(Complex c)
		{
			// sin(x + iy) = sin x cosh y + i cos x sinh y. cosh and sinh overflow to infinity once
			// |y| exceeds about 710.
			return new Complex(Math.Sin(c.Real)*Math.Cosh(c.Imaginary),
				               Math.Cos(c.Real)*Math.Sinh(c.Imaginary));
		}

		/// <summary>
		/// Returns the value of sin(d), where sin is the trigonometric
		/// sine function, and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to sin(d).</returns>
		public static double Sin(double d)
		{
			return Math.Sin(d);
		}
      
		#endregion
		#region Cosine ( )

		/// <summary>
		/// Returns the value of cos(c), where cos is the trigonometric
		/// cosine function, and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to cos(c).</returns>
		public static Complex Cos(Complex c)
		{
			// cos(x + iy) = cos x cosh y - i sin x sinh y.
			return new Complex(Math.Cos(c.Real)*Math.Cosh(c.Imaginary),
				              -Math.Sin(c.Real)*Math.Sinh(c.Imaginary));
		}

		/// <summary>
		/// Returns the value of cos(d), where cos is the trigonometric
		/// cosine function, and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to cos(d).</returns>
		public static double Cos(double d)
		{
			return Math.Cos(d);
		}

		#endregion
		#region Tangent and Cotangent ( )

		/// <summary>
		/// Returns the value of tan(c), where tan is the trigonometric
		/// tangent function, and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to tan(c).</returns>
		public static Complex Tan(Complex c)
		{
			// This uses tan(x + iy) = (sin 2x + i sinh 2y) / (cos 2x + cosh 2y). The denominator
			// is zero only when y is 0 and cos 2x is -1, at the real poles. Double division then
			// yields infinity or NaN instead of throwing.
			double real2 = 2.0*c.Real;
			double imag2 = 2.0*c.Imaginary;
			double denominator = Math.Cos(real2) + Math.Cosh(imag2);
			return new Complex(
				Math.Sin(real2)/denominator,
				Math.Sinh(imag2)/denominator);
		}

		/// <summary>
		/// Returns the value of tan(d), where tan is the trigonometric
		/// tangent function, and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to tan(d).</returns>
		public static double Tan(double d)
		{
			return Math.Tan(d);
		}

		/// <summary>
		/// Returns the value of cot(d), where cot is the trigonometric
		/// cotangent function, and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to cot(d).</returns>
		public static double Cot(double d)
		{
			// Double division by zero does not throw, so Cot(0) is positive infinity. At odd
			// multiples of pi/2, Math.Tan is large but finite, so Cot there is tiny rather than
			// exactly zero.
			return 1/Math.Tan(d);
		}

		/// <summary>
		/// Returns the value of cot(c), where cot is the trigonometric
		/// cotangent function, and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to cot(c).</returns>
		public static Complex Cot(Complex c)
		{
			return 1/Tan(c);
		}
		#endregion

		#region Arcsine ( )

		/// <summary>
		/// Returns the principle value of asin(c), where asin is
		/// the inverse trigonometric sine function,
		/// and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to asin(c).</returns>
		public static Complex Asin(Complex c)
		{
			// asin is odd, so negative real parts are reflected and the formula below only runs
			// with Real >= 0. The recursion stops after one step because -c then has a positive
			// real part.
			if (c.Real < 0.0)
			{
				return -Asin(-c);
			}
			// realTemp and imagTemp are the parts of 1 - c^2, since c^2 = (x^2 - y^2) + 2xy i.
			double realTemp = 1.0 - (c.Real*c.Real - c.Imaginary*c.Imaginary);
			double imagTemp = 0.0 - 2.0*c.Real*c.Imaginary;
    
			Complex temp;
			temp = new Complex(realTemp, imagTemp);
			temp = Sqrt(temp);
			// c2 is i*c, that is -y + xi, so the result is -i * log(i*c + sqrt(1 - c^2)).
			Complex c2 = new Complex(-c.Imaginary, c.Real);
			temp += c2;
			temp = Log(temp);
			// Multiplying the log by -i swaps its parts and negates the new imaginary one. Example
			// Asin(1): 1 - 1 = 0, its sqrt is 0, adding i gives i, Log(i) = 0 + (pi/2)i, so the
			// result is pi/2 + 0i.
			return new Complex(temp.Imaginary, -temp.Real);
		}

		/// <summary>
		/// Returns the value of asin(d), where asin is
		/// the inverse trigonometric sine function,
		/// and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to asin(d).</returns>
		public static double Asin(double d)
		{
			return Math.Asin(d);
		}
		#endregion

		#region Arccosine ( )

		/// <summary>
		/// Returns the principle value of acos(c), where acos is
		/// the inverse trigonometric cosine function,
		/// and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to acos(c).</returns>
		public static Complex Acos(Complex c)
		{
			Complex carc = Asin(c);
			// This uses acos(c) = pi/2 - asin(c). The imaginary part of pi/2 is zero, so only the
			// sign of the imaginary part changes; Acos(1) gives 0.
			return new Complex(Math.PI/2.0 - carc.Real, -carc.Imaginary);
		}

		/// <summary>
		/// Returns the value of acos(d), where acos is
		/// the inverse trigonometric cosine function,
		/// and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to acos(d).</returns>
		public static double Acos(double d)
		{
			return Math.Acos(d);
		}
		#endregion
		#region Arctangent and Arccotangent ( )

		/// <summary>
		/// Returns the principle value of atan(c), where atan is
		/// the inverse trigonometric tangent function,
		/// and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to atan(c).</returns>
		public static Complex Atan(Complex c)
		{
			// c1 is i - c and c2 is i + c, and atan(c) = (-i/2) log((i - c)/(i + c)). At c = i, c1
			// is zero and Log returns NaN parts.
			Complex c1 = new Complex(-c.Real, 1.0 - c.Imaginary);
			Complex c2 = new Complex(c.Real, 1.0 + c.Imaginary);
			c1 = Log(c1/c2);

			// Example Atan(1): (-1 + i)/(1 + i) = i and Log(i) = 0 + (pi/2)i, so the result is
			// pi/4 + 0i.
			return new Complex(0.5*c1.Imaginary, -0.5*c1.Real);
		}

		/// <summary>
		/// Returns the value of atan(d), where atan is
		/// the inverse trigonometric tangent function,
		/// and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to atan(d).</returns>
		public static double Atan(double d)
		{
			return Math.Atan(d);
		}

		/// <summary>
		/// Returns the value of acot(d), where acot is
		/// the inverse trigonometric cotangent function,
		/// and d is a double value.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>A double equal to acot(d).</returns>
		public static double Acot(double d)
		{
			double acot;
			// Both +0.0 and -0.0 compare equal to 0.0 and return +pi/2. For negative d, Atan(1/d)
			// is negative, so results lie between -pi/2 and pi/2; Acot(-1) is -pi/4.
			if (d==0.0)
			{
				acot = Math.PI/2.0;
			}
			else
			{
				acot = Math.Atan(1.0/d);
			}
			return acot;
		}

		/// <summary>
		/// Returns the principle value of acot(c), where acot is
		/// the inverse trigonometric cotangent function,
		/// and c is a Complex value.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A Complex equal to acot(c).</returns>
		public static Complex Acot(Complex c)
		{
			return Atan(1.0/c);
		}

		#endregion

		#region IEEERemainder ( )

		/// <summary>
		/// Returns the remainder resulting from the division of x by y,
		/// as specified by IEEE 754.
		/// </summary>
		/// <param name="x">The dividend.</param>
		/// <param name="y">The divisor.</param>
		/// <returns>A double equal to x - (y * Q), where Q is the quotient x / y rounded to the nearest integer.</returns>
		public static double IEEERemainder(double x, double y)
		{
			// The quotient is rounded to the nearest integer, halves to even, so the result can be
			// negative: IEEERemainder(3, 2) = 3 - 2*2 = -1. A zero y gives NaN.
			return Math.IEEERemainder(x, y);
		}

		#endregion
        
		#region Max
    
		/// <summary>
		/// Returns the larger of two decimal values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static decimal Max(decimal value1, decimal value2)
		{
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two double precision (64 bit real) values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static double Max(double value1, double value2)
		{
			// Math.Max returns NaN if either double is NaN, and Math.Min does the same.
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two single precision (32 bit real) values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static float Max(float value1, float value2)
		{
			return Math.Max(value1, value2);
		}
		
		/// <summary>
		/// Returns the larger of two 64 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 64-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 64-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static ulong Max(ulong value1, ulong value2)
		{
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two 64 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 64-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 64-bit signed integers to compare.</param>
		public static long Max(long value1, long value2)
		{
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two 32 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 32-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 32-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static uint Max(uint value1, uint value2)
		{
			return Math.Max(value1, value2);
		}
		
		/// <summary>
		/// Returns the larger of two 32 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 32-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 32-bit signed integers to compare.</param>
		public static int Max(int value1, int value2)
		{
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two 16 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 16-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 16-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static ushort Max(ushort value1, ushort value2)
		{
			return Math.Max(value1, value2);
		}
		
		/// <summary>
		/// Returns the larger of two 16 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 16-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 16-bit signed integers to compare.</param>
		public static short Max(short value1, short value2)
		{
			return Math.Max(value1, value2);
		}

		/// <summary>
		/// Returns the larger of two unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two unsigned integers to compare.</param>
		/// <param name="value2">The second of two unsigned integers to compare.</param>
		public static byte Max(byte value1, byte value2)
		{
			return Math.Max(value1, value2);
		}
		
		/// <summary>
		/// Returns the larger of two signed 8 bit integer values.
		/// </summary>
		/// <param name="value1">The first of two 8 bit signed integers to compare.</param>
		/// <param name="value2">The second of two 8 bit signed integers to compare.</param>
		[CLSCompliant(false)]
		public static sbyte Max(sbyte value1, sbyte value2)
		{
			return Math.Max(value1, value2);
		}
		#endregion
		#region Min

		/// <summary>
		/// Returns the smaller of two decimal values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static decimal Min(decimal value1, decimal value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two double precision (64 bit real) values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static double Min(double value1, double value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two single precision (32 bit real) values.
		/// </summary>
		/// <param name="value1">The first of two values to compare.</param>
		/// <param name="value2">The second of two values to compare.</param>
		public static float Min(float value1, float value2)
		{
			return Math.Min(value1, value2);
		}
		
		/// <summary>
		/// Returns the smaller of two 64 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 64-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 64-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static ulong Min(ulong value1, ulong value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two 64 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 64-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 64-bit signed integers to compare.</param>
		public static long Min(long value1, long value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two 32 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 32-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 32-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static uint Min(uint value1, uint value2)
		{
			return Math.Min(value1, value2);
		}
		
		/// <summary>
		/// Returns the smaller of two 32 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 32-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 32-bit signed integers to compare.</param>
		public static int Min(int value1, int value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two 16 bit unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two 16-bit unsigned integers to compare.</param>
		/// <param name="value2">The second of two 16-bit unsigned integers to compare.</param>
		[CLSCompliant(false)]
		public static ushort Min(ushort value1, ushort value2)
		{
			return Math.Min(value1, value2);
		}
		
		/// <summary>
		/// Returns the smaller of two 16 bit signed integer values.
		/// </summary>
		/// <param name="value1">The first of two 16-bit signed integers to compare.</param>
		/// <param name="value2">The second of two 16-bit signed integers to compare.</param>
		public static short Min(short value1, short value2)
		{
			return Math.Min(value1, value2);
		}

		/// <summary>
		/// Returns the smaller of two unsigned integer values.
		/// </summary>
		/// <param name="value1">The first of two unsigned integers to compare.</param>
		/// <param name="value2">The second of two unsigned integers to compare.</param>
		public static byte Min(byte value1, byte value2)
		{
			return Math.Min(value1, value2);
		}
		
		/// <summary>
		/// Returns the smaller of two signed 8 bit integer values.
		/// </summary>
		/// <param name="value1">The first of two 8 bit signed integers to compare.</param>
		/// <param name="value2">The second of two 8 bit signed integers to compare.</param>
		[CLSCompliant(false)]
		public static sbyte Min(sbyte value1, sbyte value2)
		{
			return Math.Min(value1, value2);
		}
		#endregion

		#region Atan2 ( )

		/// <summary>
		/// Returns the angle whose tangent is c1/c2.
		/// </summary>
		/// <param name="c1">A Complex that represents a coordinate.</param>
		/// <param name="c2">A Complex that represents a coordinate.</param>
		/// <returns>The angle, in radians, whose tangent is the quotient of two specified
		/// cartesian coordinate values.  That is, it returns atan(c1/c2) if c2!=0.
		/// Since Complex values do not have a natural ordering or inherent sign, the angle returned
		/// is adjusted for the sign of the divisor
		/// (c2.Real) to give the modified sign convention.</returns>
		public static Complex Atan2(Complex c1, Complex c2)
		{
			Complex result;
			// The quotient carries only the ratio, so the quadrant is restored below from the sign
			// of c2.Real. Example c1 = 1, c2 = -1: Atan(-1) = -pi/4, plus pi gives 3pi/4.
			if (Abs(c2) != 0.0)
			{
				Complex quotient = c1/c2;
				result = Atan(quotient);
				if (c2.Real < 0.0)
				{
					result.Real += Math.PI;
				}
				// This wraps the angle back into the range -pi to pi. For c1 = -1, c2 = -1,
				// Atan(1) = pi/4 plus pi is 5pi/4, which becomes -3pi/4, matching Math.Atan2(-1,
				// -1).
				if (result.Real > Math.PI)
				{
					result.Real -= 2*Math.PI;
				}
			}
			else
			{
				// With a zero divisor the angle is pi/2, negated when c1.Real is negative, so a c1
				// with zero real part gets +pi/2. When both are zero the result is 0, as with
				// Math.Atan2(0, 0).
				if (Abs(c1) != 0.0)
				{
					result = new Complex(Math.PI/2.0, 0.0);
					if (c1.Real < 0.0)
					{
						result.Real = -result.Real;
					}
				}
				else
				{
					result = new Complex(0.0, 0.0);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns the angle whose tangent is the quotient of two specified
		/// cartesian coordinate values.
		/// </summary>
		/// <param name="y">The y cartesian coordinate.</param>
		/// <param name="x">The x cartesian coordinate.</param>
		/// <returns>The angle, in radians, whose tangent is the quotient of two specified
		/// cartesian coordinate values. </returns>
		public static double Atan2(double y, double x)
		{
			return Math.Atan2(y, x);
		}
		#endregion

		#region Hyperbolic Trigonometric functions:  Sinh(), Cosh(), Tanh(), Coth(), Asinh(), Acosh(), Atanh(), Acoth()
		/// <summary>
		/// Returns the hyperbolic sine of the specified complex angle.
		/// </summary>
		/// <param name="c">An angle, measured in radians.</param>
		/// <returns>The hyperbolic sine of c.  That is, sinh(c) = (e^c - e^(-c))/2.</returns>
		public static Complex Sinh(Complex c)
		{
			// This computes (e^c - e^-c)/2 part by part. Cos(-y) and Sin(-y) are the angle terms
			// of e^-c, whose scale is Exp(-Real).
			double tempReal = Exp(c.Real);
			double cReal = tempReal*Math.Cos(c.Imaginary);
			double cImaginary = tempReal*Math.Sin(c.Imaginary);
			tempReal = Exp(-c.Real);
			cReal -= tempReal*Math.Cos(-c.Imaginary);
			cImaginary -= tempReal*Math.Sin(-c.Imaginary);
			return new Complex(cReal/2.0, cImaginary/2.0);
		}
		
		/// <summary>
		/// Returns the hyperbolic sine of the specified angle.
		/// </summary>
		/// <param name="d">An angle, measured in radians.</param>
		/// <returns>The hyperbolic sine of d.  That is, sinh(d) = (e^d - e^(-d))/2.</returns>
		public static double Sinh(double d)
		{
			return Math.Sinh(d);
		}

		/// <summary>
		/// Returns the hyperbolic cosine of the specified complex angle.
		/// </summary>
		/// <param name="c">An angle, measured in radians.</param>
		/// <returns>The hyperbolic cosine of c.  That is, cosh(c) = (e^c + e^(-c))/2.</returns>
		public static Complex Cosh(Complex c)
		{
			// This is the same as Sinh with the second term added: (e^c + e^-c)/2.
			double tempReal = Exp(c.Real);
			double cReal = tempReal*Math.Cos(c.Imaginary);
			double cImaginary = tempReal*Math.Sin(c.Imaginary);
			tempReal = Exp(-c.Real);
			cReal += tempReal*Math.Cos(-c.Imaginary);
			cImaginary += tempReal*Math.Sin(-c.Imaginary);
			return new Complex(cReal/2.0, cImaginary/2.0);
		}

		/// <summary>
		/// Returns the hyperbolic cosine of the specified double angle.
		/// </summary>
		/// <param name="d">An angle, measured in radians.</param>
		/// <returns>The hyperbolic cosine of d.  That is, cosh(d) = (e^d + e^(-d))/2.</returns>
		public static double Cosh(double d)
		{
			return Math.Cosh(d);
		}

		/// <summary>
		/// Returns the hyperbolic tangent of the specified complex angle.
		/// </summary>
		/// <param name="c">An angle, measured in radians.</param>
		/// <returns>The hyperbolic tangent of c.  That is, tanh(c) = (e^c - e^(-c))/(e^c + e^(-c)).</returns>
		public static Complex Tanh(Complex c)
		{
			Complex expC = Exp(c);
			Complex expMinusC = Exp(-c);
			return (expC - expMinusC)/(expC + expMinusC);
		}

		/// <summary>
		/// Returns the hyperbolic tangent of the specified double angle.
		/// </summary>
		/// <param name="d">An angle, measured in radians.</param>
		/// <returns>The hyperbolic tangent of d.  That is, tanh(d) = (e^d - e^(-d))/(e^d + e^(-d)).</returns>
		public static double Tanh(double d)
		{
			return Math.Tanh(d);
		}

		/// <summary>
		/// Returns the hyperbolic cotangent of the specified double angle.
		/// </summary>
		/// <param name="d">An angle, measured in radians.</param>
		/// <returns>The hyperbolic cotangent of d.  That is, coth(d) = cosh(d)/sinh(d).</returns>
		public static double Coth(double d)
		{
			// At d = 0, Sinh is zero and the division gives infinity with the sign of d, since
			// double division does not throw.
			return Math.Cosh(d)/Math.Sinh(d);
		}

		/// <summary>
		/// Returns the hyperbolic cotangent of the specified complex angle.
		/// </summary>
		/// <param name="c">An angle, measured in radians.</param>
		/// <returns>The hyperbolic cotangent of c.  That is, coth(c) = cosh(c)/sinh(c).</returns>
		public static Complex Coth(Complex c)
		{
			return Cosh(c)/Sinh(c);
		}

		/// <summary>
		/// Returns the inverse of the sinh function,
		/// also known as the arcsinh function or the
		/// hyperbolic sine inverse.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>The arcsinh of d.  That is,
		///     asinh(d) = sinh^(-1)(d) = ln(x + sqrt(x^2+1))</returns>
		public static double Asinh(double d)
		{
			// Reflecting negative d avoids cancellation. For d = -1e8, d + sqrt(1 + d*d) would
			// subtract two values near 1e8 and lose every digit, while the positive form does not.
			if (d < 0.0)
			{
				return -Asinh(-d);
			}
			// For d above about 1.3e154, d*d overflows and the result is positive infinity.
			return Math.Log(d+Math.Sqrt(1+d*d));
		}

		/// <summary>
		/// Returns the inverse of the sinh function,
		/// also known as the arcsinh function or the
		/// hyperbolic sine inverse.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>The arcsinh of c.  That is,
		///     asinh(c) = sinh^(-1)(c) = ln(x + sqrt(x^2+1))</returns>
		public static Complex Asinh(Complex c)
		{
			// This uses the same reflection as the double overload, since asinh is odd.
			if (c.Real < 0.0)
			{
				return -Asinh(-c);
			}
			return Log(c+Sqrt(1.0+c*c));
		}

		/// <summary>
		/// Returns the inverse of the cosh function,
		/// also known as the arccosh function or the
		/// hyperbolic cosine inverse.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>The arccosh of d.  That is,
		///     acosh(d) = cosh^(-1)(d) = ln(x + sqrt(x^2-1))</returns>
		public static Complex Acosh(double d)
		{
			// The result is Complex because acosh of a real below 1 is not real. Complex temp =
			// 0.0 relies on an implicit conversion from double to Complex, which the real branch
			// also uses.
			Complex temp = 0.0;
			double temp2 = d*d - 1.0;
			double temp3 = 0.0;
			// temp2 >= 0 means |d| >= 1. temp3 is negative for d <= -1 (d = -2 gives -2 + 1.732 =
			// -0.268), so only d >= 1 takes the real logarithm.
			if (temp2 >= 0.0)
			{
				temp3 = d + Math.Sqrt(temp2);
			}
			// temp3 stays 0 when temp2 is negative, so it is the repeated temp2 test that sends
			// |d| < 1 to the complex branch.
			if (temp2 >= 0.0 && temp3 >=0.0)
			{
				temp = Math.Log(temp3);
			}
			else
			{
				Complex acosharg = new Complex(d);
				Complex check = Acosh(acosharg);
				// Negating the real part makes it non-negative. Example d = -2: the complex
				// overload gives about -1.317 + pi i, and the result is 1.317 + pi i, whose real
				// part equals acosh(2). For |d| < 1 the real part is about zero either way.
				temp.Real = -check.Real;
				temp.Imaginary = Acosh(acosharg).Imaginary;
			}
			return temp;
		}

		/// <summary>
		/// Returns the inverse of the cosh function,
		/// also known as the arccosh function or the
		/// hyperbolic cosine inverse.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>The arccosh of c.  That is,
		///     acosh(c) = cosh^(-1)(c) = ln(x + sqrt(x^2-1))</returns>
		public static Complex Acosh(Complex c)
		{
			return Log(c+Sqrt(c*c-1.0));
		}

		/// <summary>
		/// Returns the inverse of the tanh function,
		/// also known as the arctanh function or the
		/// hyperbolic tangent inverse.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>The arctanh of d.  That is,
		///     atanh(d) = tanh^(-1)(d) = 0.5 ln((1 + x)/(1 - x))</returns>
		public static Complex Atanh(double d)
		{
			Complex temp;
			// d = 1 gives 2/0 = +infinity and a result of +infinity, and d = -1 gives a ratio of 0
			// and a result of -infinity. |d| > 1 makes the ratio negative and moves to the complex
			// overload: d = 2 gives -3 and about 0.549 + 1.571i.
			double temp2 = (1.0+d)/(1.0-d);
			if (temp2 >= 0.0)
			{
				temp = 0.5*Math.Log(temp2);
			}
			else
			{
				Complex atanharg = new Complex(d);
				temp = Atanh(atanharg);
			}
			return temp;
		}

		/// <summary>
		/// Returns the inverse of the tanh function,
		/// also known as the arctanh function or the
		/// hyperbolic tangent inverse.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>The arctanh of c.  That is,
		///     atanh(c) = tanh^(-1)(c) = 0.5 ln((1 + x)/(1 - x))</returns>
		public static Complex Atanh(Complex c)
		{
			return 0.5*Log((1.0+c)/(1.0-c));
		}

		/// <summary>
		/// Returns the inverse of the coth function,
		/// also known as the arccoth function or the
		/// hyperbolic cotangent inverse.
		/// </summary>
		/// <param name="d">Any double value.</param>
		/// <returns>The arccoth of d.  That is,
		///     acoth(d) = coth^(-1)(d) = atanh(1/x)</returns>
		public static Complex Acoth(double d)
		{
			Complex temp = 0.0;
			// Both signed zeros take this branch. Otherwise, for 0 < |d| < 1, 1/d exceeds 1 and
			// Atanh returns a complex value, while d = 2 gives Atanh(0.5), about 0.549.
			if (d == 0.0)
			{
				temp.Real = 0.0;
				temp.Imaginary = Math.PI/2.0;
			}
			else
			{
				temp = Atanh(1.0/d);
			}
			return temp;
		}

		/// <summary>
		/// Returns the inverse of the coth function,
		/// also known as the arccoth function or the
		/// hyperbolic cotangent inverse.
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>The arccoth of c.  That is,
		///     acoth(c) = coth^(-1)(c) = atanh(1/x)</returns>
		public static Complex Acoth(Complex c)
		{
			return Atanh(1.0/c);
		}
		#endregion

		#region Complex manipulation methods: Conjugate(), Magnitude(), Phase(), Real(), Imaginary().
		/// <summary>
		/// Returns the complex conjugate a complex number.  This is the same as
		/// returning:
		///		Conjugate(c.Real, c.Imaginary).
		/// </summary>
		/// <param name="c">Any Complex number.</param>
		/// <returns>A Complex number.</returns>
		public static Complex Conjugate(Complex c)
		{
			return Conjugate(c.Real, c.Imaginary);
		}

		/// <summary>
		/// Returns the complex conjugate a complex number.  That is, for any complex number
		/// c = x + iy (where x represents the real part (c.Real) and y represents
		/// the imaginary part (c.Imaginary)),
		/// this method returns the conjugate (c*) = x - iy.
		/// Suppose we have an object cnum of type Complex.
		/// Further suppose that cnum.Real = 3.7 and cnum.Imaginary = -2.1.
		///EngMath.Conjugate(cnum.Real, cnum.Imaginary);
		/// will return the Complex object with Real = 3.7 and Imaginary = +2.1.
		/// </summary>
		/// <returns>A Complex whose real component is the same as that of the specified
		/// Complex object, and whose imaginary component is equal to that of the parameter,
		/// multiplied by -1.</returns>
		public static Complex Conjugate(double real, double imaginary)
		{
			return new Complex(real, -imaginary);
		}

		/// <summary>
		/// Returns the magnitude of a Complex.  The
		/// magnitude is calculated as
		///		sqrt(Real * Real + Imaginary * Imaginary),
		/// or, in other words, it is equal to this expression
		///		Math.Sqrt(Math.Pow(Complex.Real, 2) + Math.Pow(Complex.Imaginary, 2))
		/// For example, to calculate the magnitude of the Complex number 1.2 + 1.5i after it has
		/// been assigned to a Complex variable named cnum, one would call the following
		/// method:
		///	EngMath.Magnitude(cnum);
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A double precision value equal to the magnitude of the complex number defined by the real
		/// and imaginary parts.  That is, it returns
		///		sqrt(Real * Real + Imaginary * Imaginary)</returns>
		public static double Magnitude(Complex c)
		{
			return Magnitude(c.Real, c.Imaginary);
		}

		/// <summary>
		/// Returns the magnitude of a Complex.  The
		/// magnitude is calculated as
		///		sqrt(Real * Real + Imaginary * Imaginary),
		/// or, in other words, it is equal to this expression
		///		Math.Sqrt(Math.Pow(Complex.Real, 2) + Math.Pow(Complex.Imaginary, 2))
		/// For example, to calculate the magnitude of the Complex number 1.2 + 1.5i
		/// one would call the following method:
		///	EngMath.Magnitude(1.2, 1.5);
		/// </summary>
		/// <returns>A double precision value equal to the magnitude of the complex number defined by the real
		/// and imaginary parts.  That is, it returns
		///		sqrt(Real * Real + Imaginary * Imaginary)</returns>
		public static double Magnitude(double real, double imaginary)
		{
			// Squares are summed directly, so parts beyond about 1.3e154 overflow to infinity; Abs
			// and Sign inherit this through Magnitude.
			return Math.Sqrt(real*real + imaginary*imaginary);
		}

		/// <summary>
		/// Returns the phase of the complex number in radians.
		/// The phase is given by the C# method calculating the principle tangential inverse,
		/// System.Math.Atan2(imaginary, real).
		/// If, for instance, one wanted to know the phase of the Complex number 1.2 + 1.5i after it had
		/// been assigned to a Complex variable cnum, one would need only to use the expression
		///     double newVariable = EngMath.Phase(cnum);
		/// </summary>
		/// <param name="c">Any Complex value.</param>
		/// <returns>A double precision value equal to the orientation of the complex number defined by the real
		/// and imaginary parts.  That is, it returns System.Math.Atan2(imaginary, real).</returns>
		public static double Phase(Complex c)
		{
			return Phase(c.Real, c.Imaginary);
		}

		/// <summary>
		/// Returns the phase of the complex number in radians.
		/// The phase is given by the C# method calculating the principle tangential inverse,
		/// System.Math.Atan2(imaginary, real).
		/// If, for instance, one wanted to know the phase of the Complex number 1.2 + 1.5i
		/// one would need only to use the expression
		///     double newVariable = EngMath.Phase(1.2, 1.5);
		/// </summary>
		/// <returns>A double precision value equal to the orientation of the complex number defined by the real
		/// and imaginary parts.  That is, it returns System.Math.Atan2(imaginary, real).</returns>
		public static double Phase(double real, double imaginary)
		{
			// Imaginary comes first because Math.Atan2 takes y before x. Results lie between -pi
			// and pi, and Phase(-1, 0) is pi.
			return Math.Atan2(imaginary, real);
		}

		/// <summary>
		/// Returns the real part of a Complex, given its magnitude and phase.
		/// The expression
		///		magnitude*System.Math.Cos(phase)
		/// is employed to calculate the real part.
		/// </summary>
		/// <param name="magnitude">The magnitude of the Complex.  A negative magnitude
		/// is treated as its absolute value with the phase shifted by PI.</param>
		/// <param name="phase">The phase of the Complex.
		/// Must be in radians.</param>
		/// <returns>A double precision value representing the real part of the Complex
		/// defined by magnitude and phase.  That is, it returns:
		///		magnitude*System.Math.Cos(phase)</returns>
		public static double Real(double magnitude, double phase)
		{
			// |m| cos(phase + pi) equals m cos(phase) mathematically, so this branch changes only
			// rounding and keeps the multiplied magnitude non-negative. Imaginary applies the same
			// shift.
			if (magnitude < 0.0)
			{
				phase+=Math.PI;
				magnitude = -magnitude;
			}
			return magnitude*Math.Cos(phase);
		}

		/// <summary>
		/// Returns the imaginary part of a Complex, given its magnitude and phase.
		/// The expression
		///		magnitude*System.Math.Sin(phase)
		/// is employed to calculate the imaginary part.
		/// </summary>
		/// <param name="magnitude">The magnitude of the Complex.  A negative magnitude
		/// is treated as its absolute value with the phase shifted by PI.</param>
		/// <param name="phase">The phase of the Complex.
		/// Must be in radians.</param>
		/// <returns>A double precision value representing the imaginary part of the Complex
		/// defined by magnitude and phase.  That is, it returns:
		///		magnitude*System.Math.Sin(phase)</returns>
		public static double Imaginary(double magnitude, double phase)
		{
			if (magnitude < 0.0)
			{
				phase += Math.PI;
				magnitude = -magnitude;
			}
			return magnitude*Math.Sin(phase);
		}
		#endregion

		#region Waveform,Spectrum methods
		/// <summary>
		/// Convert from degrees to radians.
		/// </summary>
		/// <param name="degrees">A degree based angle.</param>
		/// <returns>The angle in radians.</returns>
		public static double ToRadians(double degrees)
		{
			// ToRadians(180) returns PI, and ToDegrees inverts it up to rounding.
			return degrees*PI/180.0;
		}

		/// <summary>
		/// Convert from radians to degrees.
		/// </summary>
		/// <param name="radians">A radian based angle.</param>
		/// <returns>The angle in degrees.</returns>
		public static double ToDegrees(double radians)
		{
			return radians*180.0/PI;
		}

		/// <summary>
		/// Two values are considered to be fuzzily equal if they are "within epsilon", where
		/// epsilon is defaulted to 1.0e-5 for the pruposes of this method.
		/// </summary>
		/// <param name="value1">A value.</param>
		/// <param name="value2">Another value.</param>
		/// <returns>True if the two values are fuzzily equal, False otherwise.</returns>
		public static bool AlmostEquals(float value1, float value2)
		{
			// float widens to double without loss, so the comparison itself is done in double
			// precision against epsilon.
			return EngMath.AlmostEquals(value1, value2, 1.0e-5);
		}

		/// <summary>
		/// Two values are considered to be fuzzily equal if they are "within epsilon", where
		/// epsilon is a user specified parameter.
		/// </summary>
		/// <param name="value1">A value.</param>
		/// <param name="value2">Another value.</param>
		/// <param name="epsilon">Larger epsilons correspond to greater discrepancies between
		/// values, while and epsilon of 0 implies that only equal values are fuzzily equal.</param>
		/// <returns>True if the two values are fuzzily equal, False otherwise.</returns>
		public static bool AlmostEquals(float value1, float value2, double epsilon)
		{
			bool isEqual = true;

			// infinite and NaN values are never equal
			if (float.IsInfinity(value1) || float.IsInfinity(value2) ||
				float.IsNaN(value1) || float.IsNaN(value2))
			{
				return false;
			}

			// check if the values are within epsilon
			double diff = Math.Abs(EngMath.deltaDoubles(value1, value2));
			// The bound is inclusive: a difference exactly equal to epsilon counts as equal. A
			// negative epsilon makes every pair unequal because diff is never negative.
			if (diff > epsilon)
			{
				isEqual = false;
			}
			return isEqual;
		}

		/// <summary>
		/// Two values are considered to be fuzzily equal if they are "within epsilon", where
		/// epsilon is defaulted to 1.0e-5 for the pruposes of this method.
		/// </summary>
		/// <param name="value1">A value.</param>
		/// <param name="value2">Another value.</param>
		/// <returns>True if the two values are fuzzily equal, False otherwise.</returns>
		public static bool AlmostEquals(double value1, double value2)
		{
			return EngMath.AlmostEquals(value1, value2, 1.0e-5);
		}

		/// <summary>
		/// Two values are considered to be fuzzily equal if they are "within epsilon", where
		/// epsilon is a user specified parameter.
		/// </summary>
		/// <param name="value1">A value.</param>
		/// <param name="value2">Another value.</param>
		/// <param name="epsilon">Larger epsilons correspond to greater discrepancies between
		/// values, while and epsilon of 0 implies that only equal values are fuzzily equal.</param>
		/// <returns>True if the two values are fuzzily equal, False otherwise.</returns>
		public static bool AlmostEquals(double value1, double value2, double epsilon)
		{
			bool isEqual = true;

			// infinite and NaN values are never equal
			if (double.IsInfinity(value1) || double.IsInfinity(value2) ||
				double.IsNaN(value1) || double.IsNaN(value2))
			{
				return false;
			}

			// check if the values are within epsilon
			double diff = Math.Abs(EngMath.deltaDoubles(value1, value2));
			if (diff > epsilon)
			{
				isEqual = false;
			}
			return isEqual;
		}

		/// <summary>
		/// Two Complexes are considered fuzzily equal if their real and imaginary parts are 
		/// fuzzily equal.  For the purposes of this class, two real numbers are fuzzily
		/// equal if their difference is less than 1.0e-5.  If a more exact solution is required,
		/// use the function EngMath.AlmostEquals(Complex, Complex, double, double), in which the
		/// parameters control the exactness with which the two numbers must be equal.
		/// </summary>
		/// <param name="value1">A complex value.</param>
		/// <param name="value2">Another complex  values.</param>
		/// <returns>True if the difference between the two complexes is within epsilon = 1.0e-5,
		/// False otherwise.</returns>
		public static bool AlmostEquals(Complex value1, Complex value2)
		{
			return AlmostEquals (value1, value2, 1.0e-5, 1.0e-5);
		}

		/// <summary>
		/// Two Complexes are considered fuzzily equal if their real and imaginary parts are 
		/// fuzzily equal.  Two real numbers are fuzzily
		/// equal if their difference is less than the specified epsilon.  The parameter
		/// realEpsilon refers the epsilon for the real value in the Complex value, whereas
		/// the parameter imaginaryEpsilon refers the epsilon for the imaginary value in the
		/// Complex value.  If the solution must be exact, both epsilon values may be set
		/// to zero simultaneously.
		/// </summary>
		/// <param name="value1">A complex value.</param>
		/// <param name="value2">Another complex  values.</param>
		/// <param name="realEpsilon">Supplies the epsilon for the real part of the Complex value.</param>
		/// <param name="imaginaryEpsilon">Supplies the epsilon for the imaginary part of the Complex value.</param>
		/// <returns>True if the both the difference between the real part of the two complexes is within
		/// the specified realEpsilon and the difference between the imaginary part of the two complexes is within
		/// the specified imaginaryEpsilon.
		/// False otherwise.
		/// </returns>
		public static bool AlmostEquals(Complex value1, Complex value2,
			double realEpsilon, double imaginaryEpsilon)
		{
			bool isEqual = true;

			// infinite and NaN values are never equal
			if (Complex.IsInfinity(value1) || Complex.IsInfinity(value2) ||
				Complex.IsNaN(value1) || Complex.IsNaN(value2))
			{
				return false;
			}

			// check if the real and imaginary parts are within epsilon
			double diff = Math.Abs(EngMath.deltaDoubles(value1.Real, value2.Real));
			// Each part is tested against its own epsilon, not against the size of the difference,
			// and the imaginary parts are compared only if the real parts pass. With the 1e-5
			// defaults, 1 + 0i and 1.000002 + 0.000003i are equal.
			if (diff > realEpsilon)
			{
				isEqual = false;
			}
			else
			{
				diff = Math.Abs(EngMath.deltaDoubles(
					value1.Imaginary, value2.Imaginary));
				if (diff > imaginaryEpsilon)
				{
					isEqual = false;
				}
			}
			return isEqual;
		}


		/// <summary>
		/// Checks if two waveforms are fuzzily equal, meaning that each of their corresponding
		/// YData values is within epsilon of each other.
		/// </summary>
		/// <param name="waveform1">Specifies the waveform to compare with.</param>
		/// <param name="waveform2">Specifies another waveform to compare with.</param>
		/// <returns>True if waveform1 is compatible with waveform2, with the acceptable error specified by epsilon,
		/// False if there is not an error within epsilon for which waveform1 may considered to be
		/// compatible with waveform2.</returns>
		public static bool AlmostEquals(Waveform waveform1, Waveform waveform2)
		{
			if (waveform1 == null)
			{
				throw new ArgumentNullException("waveform1");
			}

			if (waveform2 == null)
			{
				throw new ArgumentNullException("waveform2");
			}
			return AlmostEquals (waveform1, waveform2, 1.0e-5);
		}

		/// <summary>
		/// Checks if two waveforms are fuzzily equal, meaning that each of their corresponding
		/// YData values is within epsilon of each other.
		/// </summary>
		/// <param name="waveform1">Specifies the waveform to compare with.</param>
		/// <param name="waveform2">Specifies another waveform to compare with.</param>
		/// <param name="epsilon">Supplies the allowable difference between waveform1's and waveform2's
		/// corresponding YData values.</param>
		/// <returns>True if waveform1 is compatible with waveform2, with the acceptable error specified by epsilon,
		/// False if there is not an error within epsilon for which waveform1 may considered to be
		/// compatible with waveform2.</returns>
		public static bool AlmostEquals(Waveform waveform1, Waveform waveform2, double epsilon)
		{
			if (waveform1 == null)
			{
				throw new ArgumentNullException("waveform1");
			}

			if (waveform2 == null)
			{
				throw new ArgumentNullException("waveform2");
			}

			// first check if the two are compatible
			if (! waveform1.IsCompatible(waveform2))
			{
				// Incompatible waveforms raise ArgumentException rather than returning false, so a
				// caller that wants false must test IsCompatible first.
				throw new ArgumentException(ResMgr.GetString("ArgEx_WaveformsNotCompatible"));
			}

			// go through all the y-data and compare
			double[] yDataWaveform1 = waveform1.GetYData();
			double[] yDataWaveform2 = waveform2.GetYData();
			// The loop is bounded by waveform1.Length and indexes both arrays, so it relies on
			// compatibility implying that both YData arrays hold at least that many values. It
			// returns at the first point outside epsilon, and waveforms with no points compare as
			// equal.
			for (int i = 0; i < waveform1.Length; i++)
			{
				if (! EngMath.AlmostEquals(yDataWaveform1[i],
					yDataWaveform2[i], epsilon))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Checks if two spectra are fuzzily equal, meaning that each of their corresponding
		/// YData values is within epsilon of each other.
		/// </summary>
		/// <param name="spectrum1">Specifies the spectrum to compare with.</param>
		/// <param name="spectrum2">Specifies another spectrum to compare with.</param>
		/// <returns>True if spectrum1 is compatible with spectrum2, with the acceptable error specified by epsilon,
		/// False if there is not an error within epsilon for which spectrum1 may considered to be
		/// compatible with spectrum2.</returns>
		public static bool AlmostEquals(Spectrum spectrum1, Spectrum spectrum2)
		{
			if (spectrum1 == null)
			{
				throw new ArgumentNullException("spectrum1");
			}

			if (spectrum2 == null)
			{
				throw new ArgumentNullException("spectrum2");
			}
			// Uses 1e-5 for both the real and imaginary parts of each point.
			return AlmostEquals (spectrum1, spectrum2, 1.0e-5, 1.0e-5);
		}

		/// <summary>
		/// Checks if two spectrums are fuzzily equal, meaning that each of their corresponding
		/// YData values is within epsilon of each other.
		/// </summary>
		/// <param name="spectrum1">Specifies the spectrum to compare with.</param>
		/// <param name="spectrum2">Specifies another spectrum to compare with.</param>
		/// <param name="realEpsilon">Supplies the allowable difference between the real parts of
		/// spectrum1's and spectrum2's corresponding YData values.</param>
		/// <param name="imaginaryEpsilon">Supplies the allowable difference between the imaginary parts of
		/// spectrum1's and spectrum2's corresponding YData values.</param>
		/// <returns>True if spectrum1 is compatible with spectrum2, with the acceptable error specified by epsilon,
		/// False if there is not an error within epsilon for which spectrum1 may considered to be
		/// compatible with spectrum2.</returns>
		public static bool AlmostEquals(Spectrum spectrum1, Spectrum spectrum2,
			double realEpsilon, double imaginaryEpsilon)
		{
			if (spectrum1 == null)
			{
				throw new ArgumentNullException("spectrum1");
			}

			if (spectrum2 == null)
			{
				throw new ArgumentNullException("spectrum2");
			}

			// first check if the two are compatible
			if (! spectrum1.IsCompatible(spectrum2))
			{
				throw new ArgumentException(ResMgr.GetString(
					"ArgEx_SpectrumsNotCompatible"));
			}

			// go through all the y-data and compare
			Complex[] yDataSpectrum1 = spectrum1.GetYData();
			Complex[] yDataSpectrum2 = spectrum2.GetYData();
			// The same rules as the waveform overload apply, with each point compared through the
			// Complex overload using separate real and imaginary tolerances.
			for (int i = 0; i < spectrum1.Length; i++)
			{
				if (! EngMath.AlmostEquals(yDataSpectrum1[i],
					yDataSpectrum2[i], realEpsilon, imaginaryEpsilon))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// NEAR_MAX_REAL is about one hundredth of Double.MaxValue. Two values that both lie within
		/// plus or minus this threshold subtract without overflow, so the branches below handle any
		/// operand beyond it first.
		/// </summary>
		private const double NEAR_MAX_REAL = 1.7976931348623156e+306;
		private static double deltaDoubles(double real1, double real2)
		{
			// Returns how far apart the two values are, clamped to Double.MaxValue when the exact
			// difference would exceed it. Callers take Math.Abs, so a negative result from the
			// first two branches does not matter. Callers also filter out NaN and infinities
			// before calling.
			if (real1 > NEAR_MAX_REAL)
			{
				if (real2 > -NEAR_MAX_REAL)
				{
					return real1 - real2;
				}
				// Both operands are beyond the threshold with opposite signs, so the true
				// difference exceeds MaxValue and MaxValue is returned in its place.
				return Double.MaxValue;
			}
			else if (real1 < -NEAR_MAX_REAL)
			{
				if (real2 < NEAR_MAX_REAL)
				{
					return real2 - real1;
				}
				return Double.MaxValue;
			}
			else if (real2 > NEAR_MAX_REAL)
			{
				// real1 < real2 - MaxValue is real2 - real1 > MaxValue rewritten so the test
				// itself cannot overflow; real2 - MaxValue lies between about -1.8e308 and zero.
				if (real1 < real2 - Double.MaxValue)
				{
					return Double.MaxValue;
				}
				return real2 - real1;
			}
			else if (real2 < -NEAR_MAX_REAL)
			{
				if (real1 > real2 + Double.MaxValue)
				{
					return Double.MaxValue;
				}
				return real1 - real2;
			}
			else if (real1 > real2)
			{
				// This is the ordinary case: the larger value minus the smaller, so the result is
				// never negative.
				return real1 - real2;
			}
			return real2 - real1;
		}

		#endregion
	}
}
