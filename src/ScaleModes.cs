/*
 * Choices for how the chart's X axis and Y axis ranges are set.
 */
namespace Athena
{
    public enum XaxisScaleModes
    {
        thisband,
        allbands,
        thisbandfullday,
        allbandsfullday,
        manual
    }

    public enum YaxisScaleModes
    {
        auto,
        manual
    }
}
