using bravator.Models;

namespace bravator.Helpers
{
    public static class InvoiceHelper
    {
        /// <summary>
        /// Tax and VAT of an invoice from its live items. Tax is taken on taxable items at the
        /// item's rate, or the invoice's when the item has none; VAT on all items at the invoice's
        /// VAT rate. Rates are percents.
        /// </summary>
        public static void CalcAmounts(decimal nInvoiceUID, out double dTaxAmount, out double dVATAmount)
        {
            dTaxAmount = 0;
            dVATAmount = 0;
            var invoice = Invoice.Retrieve(nInvoiceUID);
            if (invoice == null) return;
            foreach (var item in InvoiceItem.GetList(w => w.nInvoiceUID == nInvoiceUID))
            {
                double amount = (double)(item.nExtendedAmount ?? 0);
                if ((item.lTaxable ?? 0) != 0)
                    dTaxAmount += amount * (double)(item.nTaxRate ?? invoice.nTaxRate ?? 0) * 0.01;
                dVATAmount += amount * (double)(invoice.nVATRate ?? 0) * 0.01;
            }
        }
    }
}
