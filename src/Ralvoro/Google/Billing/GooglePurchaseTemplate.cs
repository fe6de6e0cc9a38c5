/*
 * Holds one store purchase record and turns the store's numeric state text into a
 * GooglePurchaseState.
 */
namespace Ralvoro.Google.Billing
{
    public enum GooglePurchaseState
    {
        PURCHASED,
        CANCELED,
        REFUNDED
    }

    public class GooglePurchaseTemplate
    {
        public string m_orderId;
        public string m_packageName;
        public string m_SKU;
        public string m_developerPayload;
        public string m_signature;
        public string m_token;
        public GooglePurchaseState me_state;

        /// <summary>
        /// Parses _code as an integer, so text that is not a number throws. 0, 1 and 2 map to
        /// purchased, canceled and refunded; any other number leaves me_state as it was.
        /// </summary>
        public void SetState(string _code)
        {
            int result = System.Convert.ToInt32(_code);

            if (result == 0) {
                me_state = GooglePurchaseState.PURCHASED;
            } else if (result == 1) {
                me_state = GooglePurchaseState.CANCELED;
            } else if (result == 2) {
                me_state = GooglePurchaseState.REFUNDED;
            }

        }

    }
}
