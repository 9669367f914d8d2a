/*
 * The bill of quantities of a percentage tender in Excel (percBOQ.xls): not yet done.
 */
namespace Esta12
{
    class clsExcelLANVIDOR
    {
        public void xlBOQPercRate()
        {
        }
    }
}
