/*
 * Declares VoucherTypAuthorities, an internal class that has no members.
 */
namespace GLSetup
{
    class VoucherTypAuthorities
    {
    }
}
