/*
 * A plain holder of sixteen integer properties, one for each quantity (QSO, Mult, Point, Score) in
 * each of four views: band, total, accumulated and total accumulated.
 */
namespace Athena
{
    public class YaxisManualValues
    {
        /// <summary>
        /// Every property starts at 0, and nothing here checks its range or sign.
        /// </summary>
        public int YaxisManualBandQSO { get; set; }
        public int YaxisManualTotalQSO { get; set; }
        public int YaxisManualAccumQSO { get; set; }
        public int YaxisManualTotalAccumQSO { get; set; }

        public int YaxisManualBandMult { get; set; }
        public int YaxisManualTotalMult { get; set; }
        public int YaxisManualAccumMult { get; set; }
        public int YaxisManualTotalAccumMult { get; set; }

        public int YaxisManualBandPoint { get; set; }
        public int YaxisManualTotalPoint { get; set; }
        public int YaxisManualAccumPoint { get; set; }
        public int YaxisManualTotalAccumPoint { get; set; }

        public int YaxisManualBandScore { get; set; }
        public int YaxisManualTotalScore { get; set; }
        public int YaxisManualAccumScore { get; set; }
        public int YaxisManualTotalAccumScore { get; set; }
    }
}
