/*
 * The store's products and the user's purchases, as the store last reported them.
 */
using System.Collections.Generic;

namespace Ralvoro.Google.Billing
{
    public class BillingInventory
    {
        public List<GoogleProductTemplate> ml_products = new List<GoogleProductTemplate>();
        public List<GooglePurchaseTemplate> ml_purchases = new List<GooglePurchaseTemplate>();

        /// <summary>
        /// True only while a purchase of the SKU is held in the purchased state.
        /// </summary>
        public bool IsProductPurchased(string _SKU)
        {
            return ml_purchases.Exists(p => p.m_SKU == _SKU && p.me_state == GooglePurchaseState.PURCHASED);
        }
    }
}
