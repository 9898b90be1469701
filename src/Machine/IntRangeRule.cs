/*
 * Checks that a value entered in a WPF binding is an integer within the inclusive range Min to
 * Max, where Max starts at 8000 and Min at zero.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace RalbeRex.Machine
{
    public class IntRangeRule : ValidationRule
    {
        private double _Max = 8000D;
        public double Min { get; set; }
        public double Max
        {
            get => _Max;
            set => _Max = value;
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            try
            {
                // The cast throws for a value that is not a string, and the catch below turns that
                // into a failed result.
                if (int.TryParse((string) value, out int low))
                {
                    // Both bounds are inclusive: with the defaults, 8000 passes and 8001 fails.
                    if (low <= Max && low >= Min)
                        return new ValidationResult(true, "Fine");
                    return new ValidationResult(false, "Out of Range");
                }

                return new ValidationResult(false, "Illegal characters or ");
            }
            catch (Exception e)
            {
                return new ValidationResult(false, "Illegal characters or " + e.Message);
            }
        }
    }
}
