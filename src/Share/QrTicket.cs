/*
 * QR-code create response: ticket, lifetime in seconds and decoded URL.
 */
namespace Weltenex.Saas.Share
{
    public class QrTicket
    {
        public string ticket { get; set; }
        public int expire_seconds { get; set; }
        public string url { get; set; }
    }
}
