/*
 * A numbered hint text with a timestamp string; the constructor stores all three values as given.
 */
namespace x_commonFENNORIO
{
    public class analyticsHint
    {
        public int ID { get; set; }
        public string TimeStamp { get; set; } = string.Empty;
        public string Hint { get; set; } = string.Empty;

        public analyticsHint(int id, string timeStamp, string hint)
        {
            ID = id;
            TimeStamp = timeStamp;
            Hint = hint;
        }
    }
}
