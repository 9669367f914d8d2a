/*
 * The estimate, the justification statement and the NS items as Excel files: not yet done.
 */
namespace Esta12
{
    class clsToExcel
    {
        public void xlEst(bool justificationStatement)
        {
        }

        public void xlNSItems(int type, int from)
        {
        }
    }
}
