/*
 * Row for the analytics summary: three integer gauge levels and five footer values of mixed types
 * (float, string, string, float, int). DbManager.getAnalyticsSummary reads only the first row.
 */
using SQLite;

namespace zenroVia {
	public class clsTableAnalyticsSummary : clsTable {

		#region Default Constructors
		public clsTableAnalyticsSummary () {
		}
		/// <summary>
		/// Arguments map one to one in declaration order, so callers must keep the mixed float,
		/// string and int order of the footers; DbManager passes them on to analyticsSummary in
		/// this same order.
		/// </summary>
		public clsTableAnalyticsSummary (int leftGaugeLevel, int rightGaugeLevel, int topGaugeLevel, float firstFooterValue, string secondFooterValue, string thirdFooterValue, float fourthFooterValue,int fifthFooterValue) {
			this.LeftGaugeLevel = leftGaugeLevel;
			this.RightGaugeLevel = rightGaugeLevel;
			this.TopGaugeLevel = topGaugeLevel;
			this.FirstFooterValue = firstFooterValue;
			this.SecondFooterValue = secondFooterValue;
			this.ThirdFooterValue = thirdFooterValue;
			this.FourthFooterValue = fourthFooterValue;
			this.FifthFooterValue = fifthFooterValue;
		}
		#endregion

		#region Table members
		[NotNull]
		public int LeftGaugeLevel { get; set; }
		[NotNull]
		public int RightGaugeLevel { get; set; }
		[NotNull]
		public int TopGaugeLevel { get; set; }
		[NotNull]
		public float FirstFooterValue { get; set; }
		[NotNull]
		public string SecondFooterValue { get; set; }
		[NotNull]
		public string ThirdFooterValue { get; set; }
		[NotNull]
		public float FourthFooterValue { get; set; }
		[NotNull]
		public int FifthFooterValue { get; set; }
		
		#endregion
	}
}
