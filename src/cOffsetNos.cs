/*
 * Supplies the fixed list of offset codes, each a number with a short description, as a DataTable
 * that rate calculations can bind to or look up.
 */
using System.Data;

namespace Esta12
{
    class cOffsetNos
    {
        /// <summary>
        /// Returns two columns, OffSetNo as int and Descr as string, in the listed order. The codes
        /// are not contiguous, so look them up by value rather than by row position.
        /// </summary>
        public DataTable getOffsetNoList()
        {
            // Rows are grouped as the inline comments mark: cost heads and formula codes, abstract
            // totals, codes specific to Elec2007, rounding modes, and Round5. Codes 81 to 83
            // repeat the descriptions of 150 to 170, so a description alone does not identify a
            // code.
            DataTable dtOffSetNos = new DataTable()
            {
                Columns = { { "OffSetNo", typeof(int) }, { "Descr", typeof(string) } },
                Rows = 
                { 
                    {1, "Machinery" },{2, "Labour" },{4, "Carriage" },{5, "Material" },
                    {30,"Calcuaton on formula in equation refered through row no" },
                    {39, "Cartage"},
                    {44, "Calcuaton on formula in equation refered through cell address"}, 
                    {45, "Same as 44 and Amount is taken to G1 for water calc."}, 
//Abstract

                    {60, "A1" },  {70, "A2" }, 
                    {80, "A1+A2" },

//Elec2007 Specific

                    {81,"Head Load"},{82,"Wastage during head load"},{83,"Less output of labour"},
                    {90,"Total Labour Elec."},
                    {91,"Percentage of T1"}, 
                    {100,"Total before water or T&P"},
                    {110,"Water civil CPWD (for water charges)"},
                    {120,"T&P"},
                    {130,"Additional Cartege Elec2007"},
                    {150,"Head Load"},{160,"Wastage during head load"},{170,"Less output of labour"}, 
                    {180,"Percentage of 100(T&P)" }, 
                    {200,"Total after OH and T&P" }, 
                    {210,"Handling Charges"},
                    {220,"Total Contr Profit only for elec 2007"}, 
                    {250,"Contractor Profit (CPWD)"},
                    {255,"To Electrical added in last" }, 
                    {260,"Total after OH & CP" }, 

                    {270,"User Specific 1 - Extra loading if any after oh & cp"}, 

                    {280,"User Specific 2 - Extra loading if any after oh & cp"}, 
                    {300,"Total Cost"}, {400,"Unit Cost"}, 

//End of Elec2007 Specific

//Rounding and No Rounding

                    {500, "Rounding To 50ps"},
                    {505, "No Rounding"},{510, "Rounding >= 100 to rs, 10-99 to 50ps, <10 to 1 decimal"},  
                    {520, "Minus rounding for E2007 only"}, 
                    {530, ">= 10000 to 100, >= 1000 to 10, >= 100 to rs, 2-99 to 50ps, <2 to 5 ps"}, 

//Round5

                    {600, "To 5ps only if Round5 is checked"}

                }
            };
            // A new table is built on every call, so a caller may add, edit or sort rows without
            // affecting later results.
            return dtOffSetNos;
        }
    }
}
