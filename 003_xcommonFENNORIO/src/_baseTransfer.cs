/*
 * Result code and message base for transfer classes that carry no data-contract attributes.
 */
namespace x_commonFENNORIO
{
    public class _baseTransfer
    {
        public eResultCode ResultCode { get; set; }
        public string ResultMessage { get; set; } = string.Empty;
        public _baseTransfer() { }
    }
}
