/*
 * Created by cEstFromAccess.add2EstFromAccess and not used further; it holds nothing.
 */
namespace Esta12
{
    class cCopyAnalMissing
    {
    }
}
