/*
 * Checks whether an int is prime by trial division.
 */
using System.Windows.Controls.Primitives;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;


namespace Quavitor.Core.NumberTheory {
    internal class PrimeChecker {
        internal static bool IsPrime(int number) {
            // Tries each divisor from number minus one down to 2 and returns false at the first
            // one that divides number. When that range is empty, the loop never runs and true is
            // returned.
            for (int i = number - 1; i > 1; i--) {
                if (number % i == 0) {
                    return false;
                }
            }
            return true;
        }
    }
}
