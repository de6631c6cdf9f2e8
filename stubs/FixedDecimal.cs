// Stand-in for the ASNA.VisualRPG.Runtime library, which no registry serves: only the members
// that the program's files use, written from their callers.
using System;
using System.Globalization;
namespace ASNA.VisualRPG.Runtime
{
  /// <summary>
  /// Turns numbers into the text of a fixed-decimal field.
  /// </summary>
  public static class FixedDecimal
  {
    /// <summary>
    /// The value as text with <paramref name="decimals"/> digits after the point; with
    /// <paramref name="leadingZeros"/> the integer part is padded with zeros to the field's
    /// <paramref name="length"/> digits less its decimals.
    /// </summary>
    public static string ConvertToString(decimal value, int length, int decimals, bool leadingZeros)
    {
      string digits = new string('0', leadingZeros ? Math.Max(length - decimals, 1) : 1);
      string format = decimals > 0 ? digits + "." + new string('0', decimals) : digits;
      return value.ToString(format, CultureInfo.InvariantCulture);
    }
  }
}
namespace ASNA.VisualRPG.Runtime.Common
{
}
