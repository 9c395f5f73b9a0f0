/*
 * Holds one analytics hint with its ID, time stamp text and hint text, all set at construction and
 * writable afterward.
 */
namespace zenroVia.Data
{
    public class analyticsHint
    {
        // ID
        #region ID
		public int ID { get; set; }
		#endregion

        // Time stamp
        #region TimeStamp
		public string TimeStamp { get; set; }
		#endregion

        // Hint
        #region Hint
        public string Hint { get; set; }
		#endregion

        public analyticsHint(int id, string timeStamp, string hint)
        {
            ID = id;
            TimeStamp = timeStamp;
            Hint = hint;
        }
    }
}
