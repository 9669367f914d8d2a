/*
 * The cement, white cement and bitumen quantities of the estimate or a bill: not yet done.
 */
namespace Esta12
{
    class cCement
    {
        public string sDest = "";

        public void doCementItems()
        {
        }
    }
}
