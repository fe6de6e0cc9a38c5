/*
 * The object the store's Java side answers by message; its object is named "BillingListener". Each
 * answer holds records ended by BillingSend.DATA_EOF, their fields split by BillingSend.DATA_SPLITTER,
 * the first record being the response code and message. The answer is read into a BillingResult,
 * the products and purchases it carries update s_inventory, and an event with the result is
 * dispatched.
 */
using System.Collections.Generic;

namespace Ralvoro.Google.Billing
{
    public class BillingListener : BillingSingletone<BillingListener>
    {
        public const string PURCHASE_FINISHED = "purchase_finished";
        public const string CONSUME_FINISHED = "consume_finished";

        private BillingInventory m_inventory = new BillingInventory();

        public BillingInventory s_inventory
        {
            get { return m_inventory; }
        }

        public void purchase(string _SKU)
        {
            BillingSend.purchase(_SKU);
        }

        private void OnBillingConnected(string _data)
        {
            dispatch(BaseEvent.INITIALIZED, f_Result(f_Records(_data)));
        }

        /// <summary>
        /// The first record's third field counts the product records that follow; the owned
        /// purchases come after them.
        /// </summary>
        private void OnRetrieveProductsFinished(string _data)
        {
            List<string[]> records = f_Records(_data);
            BillingResult result = f_Result(records);
            if (result.s_isSuccess)
            {
                m_inventory = new BillingInventory();
                int products = int.Parse(records[0][2]);
                for (int i = 1; i < records.Count; i++)
                {
                    string[] f = records[i];
                    if (i <= products)
                        m_inventory.ml_products.Add(new GoogleProductTemplate { m_SKU = f[0], m_price = f[1], m_title = f[2],
                            m_description = f[3], m_priceAmountMicros = f[4], m_priceCurrencyCode = f[5] });
                    else
                        m_inventory.ml_purchases.Add(f_Purchase(f));
                }
            }
            dispatch(BaseEvent.LOADED, result);
        }

        private void OnPurchaseFinished(string _data)
        {
            BillingResult result = f_PurchaseResult(_data);
            if (result.s_isSuccess)
                m_inventory.ml_purchases.Add(result.purchase);
            dispatch(PURCHASE_FINISHED, result);
        }

        private void OnConsumeFinished(string _data)
        {
            BillingResult result = f_PurchaseResult(_data);
            if (result.s_isSuccess)
                m_inventory.ml_purchases.RemoveAll(p => p.m_SKU == result.purchase.m_SKU);
            dispatch(CONSUME_FINISHED, result);
        }

        private static List<string[]> f_Records(string _data)
        {
            List<string[]> records = new List<string[]>();
            List<string> fields = new List<string>();
            foreach (string field in _data.Split(BillingSend.DATA_SPLITTER))
            {
                if (field == BillingSend.DATA_EOF)
                {
                    records.Add(fields.ToArray());
                    fields.Clear();
                }
                else
                    fields.Add(field);
            }
            return records;
        }

        private static BillingResult f_Result(List<string[]> _records)
        {
            return new BillingResult(int.Parse(_records[0][0]), _records[0][1]);
        }

        /// <summary>
        /// The response of the first record, with the purchase of the second where there is one.
        /// </summary>
        private static BillingResult f_PurchaseResult(string _data)
        {
            List<string[]> records = f_Records(_data);
            GooglePurchaseTemplate purchase = records.Count > 1 ? f_Purchase(records[1]) : null;
            return new BillingResult(int.Parse(records[0][0]), records[0][1], purchase);
        }

        private static GooglePurchaseTemplate f_Purchase(string[] _fields)
        {
            GooglePurchaseTemplate purchase = new GooglePurchaseTemplate { m_orderId = _fields[0], m_packageName = _fields[1],
                m_SKU = _fields[2], m_developerPayload = _fields[3], m_signature = _fields[4], m_token = _fields[5] };
            purchase.SetState(_fields[6]);
            return purchase;
        }
    }
}
