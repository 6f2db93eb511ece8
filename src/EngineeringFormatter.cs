using System;
using System.Text;
using System.Globalization;

namespace Agilent.TMFramework
{
	/// <summary>
	/// The class provides a provides a routine to format doubles(decimals) in scientific or engineering notation as directed by the user. 
	/// </summary>
	public sealed class EngineeringFormatter : IFormatProvider, ICustomFormatter
	{
		private const int s_defaultSignificantDigits = 4;
		private static EngineeringFormatter s_defaultEngFormatter;

		/// <summary>
		/// Gets the default EngineeringFormatter.
		/// </summary>
		public static EngineeringFormatter Default
		{
			get
			{
				if (s_defaultEngFormatter == null)
				{
					// The field is checked again inside the lock so that threads which waited
					// there reuse the instance the first thread created. The formatter keeps no
					// instance state, so all instances format alike.
					lock (typeof(EngineeringFormatter))
					{
						if (s_defaultEngFormatter == null)
						{
							s_defaultEngFormatter = new EngineeringFormatter();
						}
					}
				}
				return s_defaultEngFormatter;
			}
		}

		/// <summary>
		/// Must implement this method if you want to specify culture sensitive aspects of formatting.
		/// </summary>
		/// <returns> Returns 'this' EngineeringFormatter object if an EngineeringFormatter was requested, null if not. </returns>
		object IFormatProvider.GetFormat(Type formatType)
		{
			// Returning this only for ICustomFormatter is what makes String.Format route each
			// argument through Format. Other requests get null, so default formatting applies to
			// them.
			if (formatType == typeof(ICustomFormatter))
			{
				return this;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 
		/// The Format(String,Object,IFormatProvider)  method of the class EngineeringFormatter converts the value of a double (decimal) to engineering
        /// or scientific notation as specified by the format string. The format parameter may contain any of the following characters to indicate the 
        /// desired format:
        /// 
        /// M: uses engineering format with 3-digit exponent.
        /// m: uses engineering format with 3-digit exponent and a lowercase exponent character.
        /// Mt: uses engineering format with combined exponent character and sign.
        /// mt: uses engineering format with combined exponent character and sign and lowercase character
        /// A: uses engineering format with a space and metric abbreviation for the combined exponent character and sign.
        /// S: uses engineering format with a space and metric prefix for the combined exponent character and sign.
        /// At: uses engineering format with metric abbreviation (no space) for the combined exponent character and sign.
        /// St: uses engineering format with metric prefix (no space) for the combined exponent character and sign.
        /// <num>: a number together with the letters specifies the number of significant digits. <num> ranges from 1 to max number of digits in a double(decimal).
        /// 
        ///For some examples of Format strings and their resulting output, see the following table.
        ///
        ///Format string    Arguments...    Output
        ///"C: {0:M2}"  2.3561546334   "C: 2.4E+000"
        ///"C: {0:S2}"  2.3561546334   "C: 2.4 "
        ///"C: {0:St}"  2.3561546334   "C: 2.356"
        ///"C: {0:St4}" 2.3561546334   "C: 2.356"
        ///"C: {0:St4}" 2.345E-08  "C: 23.45nano"
        ///"C: {0:At4}" 2.345E-08  "C: 23.45n"
        ///"C: {0:S:3}" 23456.546334   "C: 23.5 kilo"
        ///
        /// 
        ///</summary>
        ///<param name="format"> 
        ///M: uses engineering format with 3-digit exponent.
        ///m: uses engineering format with 3-digit exponent and a lowercase exponent character.
        ///Mt: uses engineering format with combined exponent character and sign.
        ///mt: uses engineering format with combined exponent character and sign and lowercase character
        ///A: uses engineering format with a space and SI abbreviation for the combined exponent character and sign.
        ///S: uses engineering format with a space and SI prefix for the combined exponent character and sign.
        ///At: uses engineering format with SI abbreviation (no space) for the combined exponent character and sign.
        ///St: uses engineering format with SI prefix (no space) for the combined exponent character and sign.
        ///<num>: a number together with the letters specifies the number of significant digits. <num> ranges from 1 to max number of digits in a double(decimal).</param>
        ///<param name="arg">The number to format.</param>
        ///<param name="formatProvider">The specified custom format</param>
		///<exception cref="ArgumentNullException">Thrown if arg is null</exception>
        ///<exception cref="FormatException">Thrown if significant digits is out of range</exception>
		string ICustomFormatter.Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg == null) 
			{
				throw new ArgumentNullException("arg");
			}

			if ((format == null) || (format.Length == 0)) 
			{
				return string.Format("{0}", arg);
			}

			// Only the letters decide validity, and case matters. "S:3" is valid, while "s3" or
			// "F2" fall back to the argument's own formatting with the current culture.
			if (IsValidFormat(format) == false)
			{
				if (arg is IFormattable)
				{
					return ((IFormattable)arg).ToString(format, null);
				}
				else
				{
					return arg.ToString();
				}
			}

			// All digits in the format are joined, so "S:3" means 3 digits. "M0" throws below, and
			// a format with no digits uses the default of 4.
			int sigDigits = GetSignificantDigits(format);
			if (sigDigits < 1)
			{
				throw new FormatException(ResMgr.GetString("EngFrmtFormat_SigDigitsOutOfRange"));
			}

			double number = Convert.ToDouble(arg);
			if (double.IsNaN(number) || double.IsInfinity(number))
			{
				return number.ToString();
			}

			// Build String.Format layer that rounds to significant digits (mantissa decimal digits)
			char eChar = (format[0] =='m') ? 'e' : 'E';
			// Doubled braces are literal, so 4 significant digits produce "{0:E3}": one digit
			// before the separator and three after. The E specifier always writes a sign and at
			// least three exponent digits.
			string formatFormat = string.Format("{{0:{0}{1}}}", eChar, sigDigits-1);

			// Use this String.Format layer to round
			string sciNum = string.Format(formatFormat, number);

			// Extract the exponent character and sign from the string
			int indexOfExponent = sciNum.LastIndexOf(eChar);
			// This keeps only the exponent character and its sign, dropping the three exponent
			// digits: "2.345E-008" yields "E-".
			string exp = sciNum.Substring(indexOfExponent, sciNum.Length-indexOfExponent-3);
			double roundedNum = number;
			try
			{
				// Rounding can move the exponent: 999.96 at four digits becomes "1.000E+003", so
				// the power is taken from the parsed 1000 rather than from 999.96. sciNum is
				// produced and parsed with the current culture.
				roundedNum = double.Parse(sciNum);
			}
			catch
			{
				// doesn't matter.  Just return number its-self.
			}

			// precalculate actual exponent, in terms of 10^exp
			bool exponentIsNonNegative;
			int mostSignificantPower;
			int remainder;

			if (roundedNum == 0)
			{
				// Zero has no logarithm, so it keeps a zero exponent; with M4 it formats as
				// "0.000E+000".
				exponentIsNonNegative = true;
				mostSignificantPower = 0;
				remainder = 0;
		
			}
			else
			{
				double log = Math.Log10(Math.Abs(roundedNum));
				if (log >= 0)
				{
					exponentIsNonNegative = true;
					// Example: 23456.5 at 3 digits rounds to 23500. log10 is about 4.37, so the
					// power is 4 and remainder is 1, giving "23.5" with exponent 3.
					mostSignificantPower = (int)log;
					remainder = mostSignificantPower%3;
				}
				else
				{
					exponentIsNonNegative = false;
					// For negative exponents the power is the magnitude of the floor, and
					// remainder counts up to the next multiple of three. Example 2.345E-08: log10
					// is about -7.63, the power is 8, 8 % 3 = 2 and remainder is 1. The separator
					// moves one place, giving "23.45", and the exponent becomes -9.
					mostSignificantPower = (int)Math.Abs(Math.Floor(log));
					int tmpRemainder = mostSignificantPower % 3;
					remainder = (tmpRemainder == 0) ? 0 : 3-tmpRemainder;
				}
			}
      

			// Now we need to write a mantissa in the form (-)d.dddddE(+/-)ddd
			// in order to just modify the exponent portion and keep the mantissa
			// the way it is as a string, set up a StringBuilder that contains this
			// mantissa without the E-000
			StringBuilder localString = new StringBuilder(sciNum.Substring(0, indexOfExponent));
			NumberFormatInfo numberFormat = NumberFormatInfo.CurrentInfo;
			string decimalSeparator = numberFormat.NumberDecimalSeparator;
			int indexOfDecimalSeparator = sciNum.IndexOf(decimalSeparator);
			// move the decimal separator appropriately
			if (indexOfDecimalSeparator != -1)
			{
				// localString is a prefix of sciNum, so the separator index found in sciNum is
				// valid here. If the shifted position reaches the end of the digits, the separator
				// is dropped: 23456 at 2 digits gives "23" with no separator.
				int offset = indexOfDecimalSeparator + remainder;
				localString.Remove(indexOfDecimalSeparator, decimalSeparator.Length);
				if (offset < localString.Length)
				{
					localString.Insert(offset,decimalSeparator);
				}
			}


			// now make sure there are at least remainder significant digits
			// this only matters for exponents that are less than one because the
			// mantissa has only 1 sig digit
			// add zeros if needed
			int insertZeroCount = Math.Max(0, remainder-sigDigits+1);
			if (insertZeroCount > 0)
			{
				string insertString = new string('0', insertZeroCount);
				localString.Append(insertString);
			}

			// now append the exponent part of the string in the proper format
			// compute the powers of 10 exponent
			if (exponentIsNonNegative)
			{
				mostSignificantPower -=remainder;
			}
			else
			{
				mostSignificantPower +=remainder;
			}

			string lastPart = string.Empty;
			// After the adjustment the exponent is always a multiple of 3, so every value
			// ExponentInSiRange accepts matches a case in both prefix tables.
			int expInt = mostSignificantPower*(exponentIsNonNegative ? 1 : -1);

			string restOfFormat = GetFormatChars(format);
			// Only the single-letter forms A and S put a space before the prefix. Exponent 0 has
			// an empty prefix, so "S2" applied to 2.356 ends with that space. Exponents beyond
			// plus or minus 24 fall through to the numeric forms below.
			if ((restOfFormat[0] == 'A') && ExponentInSiRange(expInt))
			{
				if (restOfFormat.Length == 1)
				{
					lastPart = " ";
				}
				lastPart += GetSiPrefixAbbreviation(expInt);
			}
			else if ((restOfFormat[0] == 'S') && ExponentInSiRange(expInt))
			{
				if (restOfFormat.Length == 1)
				{
					lastPart = " ";
				}
				lastPart += GetSiPrefix(expInt);
			}
			else if (restOfFormat.Length == 2)
			{
				// exp's sign and exponentIsNonNegative both come from the rounded value, so they
				// agree. Positive exponents keep only "E" while negative ones keep "E-", giving
				// "E3" or "E-9".
				if (exponentIsNonNegative)
				{
					exp = exp.Substring(0,1);
				}
				lastPart = string.Format("{0}{1}",exp,mostSignificantPower);
			}
			else
			{
				// mostSignificantPower holds the magnitude here, so "000" pads it after the sign,
				// as in "E-009".
				lastPart = string.Format("{0}{1:000}",exp,mostSignificantPower);
			}

			localString.Append(lastPart);

			return localString.ToString();
		}

		private bool IsValidFormat(string format)
		{
			bool answer = false;

			// parse the format string to get just the characters
			string formatChars = GetFormatChars(format);
			switch (formatChars)
			{
				case "M":
				case "m":
				case "Mt":
				case "mt":
				case "A":
				case "S":
				case "At":
				case "St":
					answer = true;
					break;
				default:
					break;
			}
			return answer;
		}

		private string GetFormatChars(string format)
		{
			// remove any of the numbers that specify the format
			StringBuilder lettersInFormatString = new StringBuilder();
			foreach (char c in format)
			{
				if (char.IsLetter(c))
				{
					lettersInFormatString.Append(c);
				}
			}

			return lettersInFormatString.ToString();
		}

		/// <summary>
		/// Parses the format to get the significant digits.
		/// Throws exception if a non-integer is specified.
		/// </summary>
		/// <param name="format"></param>
		/// <returns></returns>
		private int GetSignificantDigits(string format)
		{
			int sigDigits;
		
			// remove any of the letters that specify the format
			StringBuilder digitsInFormat = new StringBuilder();
			foreach (char c in format)
			{
				if (char.IsDigit(c))
				{
					digitsInFormat.Append(c);
				}
			}

			string digitsString = digitsInFormat.ToString();
			if (digitsString.Length > 0)
			{
				sigDigits = int.Parse(digitsString);
			}
			else
			{
				sigDigits = s_defaultSignificantDigits;
			}
			return sigDigits;
		}

		private string GetSiPrefixAbbreviation(int exponent)
		{
			string prefix;
			switch(exponent)
			{
				case -24:
					prefix = "y";
					break;
				case -21:
					prefix = "z";
					break;
				case -18:
					prefix = "a";
					break;
				case -15:
					prefix = "f";
					break;
				case -12:
					prefix = "p";
					break;
				case -9:
					prefix = "n";
					break;
				case -6:
					prefix = "µ";
					break;
				case -3:
					prefix = "m";
					break;
				case 0:
					prefix = string.Empty;
					break;
				case 3:
					prefix = "k";
					break;
				case 6:
					prefix = "M";
					break;
				case 9:
					prefix = "G";
					break;
				case 12:
					prefix = "T";
					break;
				case 15:
					prefix = "P";
					break;
				case 18:
					prefix = "E";
					break;
				case 21:
					prefix = "Z";
					break;
				case 24:
					prefix = "Y";
					break;
				default:
				{
					prefix = string.Empty;
					break;
				}				
			}
			return prefix;		
		}

		private string GetSiPrefix(int exponent)
		{
			string prefix;
			switch(exponent)
			{
				case -24:
					prefix = "yocto";
					break;
				case -21:
					prefix = "zepto";
					break;
				case -18:
					prefix = "atto";
					break;
				case -15:
					prefix = "femto";
					break;
				case -12:
					prefix = "pico";
					break;
				case -9:
					prefix = "nano";
					break;
				case -6:
					prefix = "micro";
					break;
				case -3:
					prefix = "milli";
					break;
				case 0:
					prefix = string.Empty;
					break;
				case 3:
					prefix = "kilo";
					break;
				case 6:
					prefix = "mega";
					break;
				case 9:
					prefix = "giga";
					break;
				case 12:
					prefix = "tera";
					break;
				case 15:
					prefix = "peta";
					break;
				case 18:
					prefix = "exa";
					break;
				case 21:
					prefix = "zetta";
					break;
				case 24:
					prefix = "yotta";
					break;
				default:
				{
					prefix = string.Empty;
					break;
				}
				
			}
			return prefix;		
		}

		private bool ExponentInSiRange(int exponent)
		{
			return ((exponent <= 24) && (exponent >= -24));
		}
		
	}
}
