/*
 * Rounding of amounts and rates: to the paisa, the 5 paise, the 50 paise, the rupee, and to tens
 * or hundreds of rupees (doMinusRnd with -1 or -2). Halves round away from zero.
 */
using System;

namespace Esta12
{
    class clsRoundAmt
    {
        public decimal RoundedTo1Paisa(decimal amt)
        {
            return Math.Round(amt, 2, MidpointRounding.AwayFromZero);
        }

        public decimal RoundedTo5ps(decimal amt)
        {
            return Math.Round(amt * 20, 0, MidpointRounding.AwayFromZero) / 20;
        }

        public decimal RoundedTo50Paisa(decimal amt)
        {
            return Math.Round(amt * 2, 0, MidpointRounding.AwayFromZero) / 2;
        }

        public decimal RoundedToRupees(decimal amt)
        {
            return Math.Round(amt, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A negative number of digits rounds left of the point: -1 to tens, -2 to hundreds.
        /// </summary>
        public decimal doMinusRnd(decimal amt, int digits)
        {
            decimal unit = 1;
            for (int i = 0; i < -digits; i++)
            {
                unit = unit * 10;
            }
            return Math.Round(amt / unit, 0, MidpointRounding.AwayFromZero) * unit;
        }
    }
}
