/*
 * Declares an internal class with no members in the setup reports namespace.
 */
namespace GLSetup.Reports.Setup_Reports
{
    class MeasurmentUnits
    {
    }

}
