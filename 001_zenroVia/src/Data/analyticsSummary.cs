/*
 * Carries the values for an analytics summary: three integer gauge levels and five footer values,
 * two of them floats, two strings and one int. One constructor yields zeroed defaults. The other
 * takes every value, and it is the one Newtonsoft.Json calls when deserializing.
 */
using x_Android;

namespace zenroVia.Data
{
    public class analyticsSummary
    {
        #region LeftGaugeLevel
        private int _leftGaugeLevel;
        /// <summary>
        /// A plain field wrapper with no clamping, so any int is accepted as a gauge level.
        /// </summary>
        public int LeftGaugeLevel {
            get => _leftGaugeLevel;
            set => _leftGaugeLevel = value; }
        #endregion LeftGaugeLevel

        #region RightGaugeLevel
        private int _rightGaugeLevel;
        public int RightGaugeLevel {
            get => _rightGaugeLevel;
            set => _rightGaugeLevel = value; }
        #endregion RightGaugeLevel

        #region TopGaugeLevel
        private int _topGaugeLevel;
        public int TopGaugeLevel
        {
            get => _topGaugeLevel;
            set => _topGaugeLevel = value;
        }
        #endregion TopGaugeLevel



        #region FirstFooterValue
        private float _firstFooterValue;
        public float FirstFooterValue
        {
            get => _firstFooterValue;
            set => _firstFooterValue = value;
        }
        #endregion FirstFooterValue

        #region SecondFooterValue
        /// <summary>
        /// Stored as text, unlike the numeric footers, so its format is whatever the caller passes
        /// in.
        /// </summary>
        private string _secondFooterValue;
        public string SecondFooterValue
        {
            get => _secondFooterValue;
            set => _secondFooterValue = value;
        }
        #endregion SecondFooterValue

        #region ThirdFooterValue
        private string _thirdFooterValue;
        public string ThirdFooterValue
        {
            get => _thirdFooterValue;
            set => _thirdFooterValue = value;
        }
        #endregion ThirdFooterValue

        #region FourthFooterValue
        private float _fourthFooterValue;
        public float FourthFooterValue
        {
            get => _fourthFooterValue;
            set => _fourthFooterValue = value;
        }
        #endregion FourthFooterValue

        #region FifthFooterValue
        private int _fifthFooterValue;
        public int FifthFooterValue
        {
            get => _fifthFooterValue;
            set => _fifthFooterValue = value;
        }
        #endregion FifthFooterValue



        #region Constractors
        /// <summary>
        /// Numbers default to zero and the two string footers to "0" rather than null, so a default
        /// instance has no null members.
        /// </summary>
        public analyticsSummary()
        {
            LeftGaugeLevel = 0;
            RightGaugeLevel = 0;
            TopGaugeLevel = 0;

            FirstFooterValue = 0.0f;
            SecondFooterValue = "0";
            ThirdFooterValue = "0";
            FourthFooterValue = 0.0f;
            FifthFooterValue = 0;
        }
        

        /// <summary>
        /// Json.NET matches these parameter names to JSON property names without regard to case, so
        /// renaming a parameter away from its property name stops that value from being filled.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public analyticsSummary(int leftGaugeLevel, int rightGaugeLevel, int topGaugeLevel, float firstFooterValue, string secondFooterValue, string thirdFooterValue, float fourthFooterValue, int fifthFooterValue)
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
        #endregion Constractors
    }
}
