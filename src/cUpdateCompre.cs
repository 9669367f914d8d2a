/*
 * Prepares the tenderers' rates for the comparative statement: not yet done.
 */
namespace Esta12
{
    class cUpdateCompre
    {
        public void updateTendRates()
        {
        }
    }
}
