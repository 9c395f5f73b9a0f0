/*
 * Summary panel values: three integer gauge levels and five footer values, of which the second and
 * third are strings and the others doubles.
 */
namespace x_commonFENNORIO
{
    public class analyticsSummary
    {
        public int LeftGaugeLevel { get; set; }
        public int RightGaugeLevel { get; set; }
        public int TopGaugeLevel { get; set; }
        public double FirstFooterValue { get; set; }
        public string SecondFooterValue { get; set; } = string.Empty;
        public string ThirdFooterValue { get; set; } = string.Empty;
        public double FourthFooterValue { get; set; }
        public double FifthFooterValue { get; set; }

        /// <summary>
        /// Both string footers start empty rather than null, and the numeric members start at zero.
        /// </summary>
        public analyticsSummary() 
        {
            SecondFooterValue = string.Empty;
            ThirdFooterValue = string.Empty;
        }

        /// <summary>
        /// Parameters follow the property order. The strings are stored as given, so a null
        /// argument replaces the empty default.
        /// </summary>
        public analyticsSummary(int leftGaugeLevel, int rightGaugeLevel, int topGaugeLevel,
                                double firstFooterValue, string secondFooterValue, string thirdFooterValue, double fourthFooterValue, double fifthFooterValue)
        {
            LeftGaugeLevel = leftGaugeLevel;
            RightGaugeLevel = rightGaugeLevel;
            TopGaugeLevel = topGaugeLevel;
            FirstFooterValue = firstFooterValue;
            SecondFooterValue = secondFooterValue;
            ThirdFooterValue = thirdFooterValue;
            FourthFooterValue = fourthFooterValue;
            FifthFooterValue = fifthFooterValue;
        }
    }
}
