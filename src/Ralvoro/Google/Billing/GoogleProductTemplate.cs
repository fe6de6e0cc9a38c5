/*
 * Plain holder for one store product's details, all kept as strings, including the price in micros
 * and the currency code.
 */
namespace Ralvoro.Google.Billing
{
    public class GoogleProductTemplate
    {
        public string m_SKU;
        public string m_price;
        public string m_title;
        public string m_description;
        public string m_priceAmountMicros;
        public string m_priceCurrencyCode;

    }
}
