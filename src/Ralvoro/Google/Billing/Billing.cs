/*
 * Starts billing and hands the store's answers on. init creates the listener, listens to its
 * events and connects with the product ids and the app's public key. s_isInited turns true when the
 * connection succeeds; then the product details and owned purchases are fetched. A successful
 * purchase goes on to ManagerGoogle.f_OnPurchase, a successful consume to ManagerGoogle.f_OnConsume.
 */
namespace Ralvoro.Google.Billing
{
    public class Billing
    {
        /*---Product IDs, split by commas---*/
        private const string M_PRODUCTS = "com.example.kidsapp.noads";
        /*---The app's public key---*/
        private const string M_PUBLIC_KEY = "BASE64_PUBLIC_KEY_PLACEHOLDER";

        public static bool s_isInited = false;

        public static void init()
        {
            BillingListener.instance.addEventListener(BaseEvent.INITIALIZED, OnConnected);
            BillingListener.instance.addEventListener(BillingListener.PURCHASE_FINISHED, OnPurchased);
            BillingListener.instance.addEventListener(BillingListener.CONSUME_FINISHED, OnConsumed);
            BillingSend.connectToBilling(M_PRODUCTS, M_PUBLIC_KEY);
        }

        public static void consume(string _SKU)
        {
            BillingSend.consume(_SKU);
        }

        private static void OnConnected(CEvent e)
        {
            s_isInited = ((BillingResult)e.m_data).s_isSuccess;
            if (s_isInited)
                BillingSend.retrieveProducDetails();
        }

        private static void OnPurchased(CEvent e)
        {
            BillingResult result = (BillingResult)e.m_data;
            if (result.s_isSuccess)
                ManagerGoogle.f_OnPurchase(result.purchase);
        }

        private static void OnConsumed(CEvent e)
        {
            BillingResult result = (BillingResult)e.m_data;
            if (result.s_isSuccess)
                ManagerGoogle.f_OnConsume(result.purchase);
        }
    }
}
