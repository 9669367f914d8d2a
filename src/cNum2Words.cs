/*
 * Spells an amount in words with Indian numbering (thousand, lakh, crore), rupees and paise,
 * e.g. 125050.50 gives "Rupees One Lakh Twenty Five Thousand Fifty and Paise Fifty Only".
 */
using System;

namespace Esta12
{
    class cNum2Words
    {
        /// <summary>
        /// Indexes 0 to 19 cover every number below twenty directly, so the teens need no tens
        /// word; index 0 is empty so a zero part adds nothing.
        /// </summary>
        static readonly string[] ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        /// <summary>
        /// The first two slots are empty because Words reaches this table only when n is at least
        /// 20.
        /// </summary>
        static readonly string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        public string DoConvert(decimal amount)
        {
            // Abs drops the sign, so -5 reads "Rupees Five Only"; rounding first keeps paise at 0
            // to 99, e.g. 10.456 becomes 10.46, paise 46.
            amount = Math.Round(Math.Abs(amount), 2);
            long rupees = (long)Math.Floor(amount);
            int paise = (int)((amount - rupees) * 100);
            string words = "Rupees " + (rupees == 0 ? "Zero" : Words(rupees));
            if (paise > 0)
            {
                words = words + " and Paise " + Words(paise);
            }
            return words + " Only";
        }

        /// <summary>
        /// Peels crore, lakh and thousand off recursively, then hundreds, tens and ones; 125050
        /// gives Words(1) "One Lakh", remainder 25050 gives "Twenty Five Thousand", remainder 50
        /// gives "Fifty". Words(0) returns "", and Trim removes the trailing spaces left when a
        /// lower part is zero.
        /// </summary>
        private string Words(long n)
        {
            string s = "";
            if (n >= 10000000)
            {
                s = s + Words(n / 10000000) + " Crore ";
                n = n % 10000000;
            }
            if (n >= 100000)
            {
                s = s + Words(n / 100000) + " Lakh ";
                n = n % 100000;
            }
            if (n >= 1000)
            {
                s = s + Words(n / 1000) + " Thousand ";
                n = n % 1000;
            }
            if (n >= 100)
            {
                s = s + ones[n / 100] + " Hundred ";
                n = n % 100;
            }
            if (n >= 20)
            {
                s = s + tens[n / 10] + " ";
                n = n % 10;
            }
            s = s + ones[n];
            return s.Trim();
        }
    }
}
