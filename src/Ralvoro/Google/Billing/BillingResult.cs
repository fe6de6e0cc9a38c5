/*
 * Wraps a store response code, its message and, optionally, the purchase it concerns, and exposes
 * them read-only.
 */
namespace Ralvoro.Google.Billing
{
    public class BillingResult
    {
        public BillingResult(int code, string msg, GooglePurchaseTemplate p)
            : this(code, msg)
        {
            m_purchase = p;
        }

        public BillingResult(int code, string msg)
        {
            m_response = code;
            m_message = msg;
        }

        private int m_response;
        private string m_message;
        private GooglePurchaseTemplate m_purchase;

        public GooglePurchaseTemplate purchase
        {
            get { return m_purchase; }
        }

        public int s_response
        {
            get { return m_response; }
        }

        public string s_message
        {
            get { return m_message; }
        }

        /// <summary>
        /// Only code 0 counts as success. Any other code, e.g. 1 or 7, makes s_isSuccess false and
        /// s_isFailure true.
        /// </summary>
        public bool s_isSuccess
        {
            get { return m_response == 0;}
        }

        public bool s_isFailure
        {
            get { return !s_isSuccess;}
        }

    }
}
