using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public static class InvoiceHelper
    {
        /// <summary>
        /// Works out an invoice's tax and VAT from its line items. Rates are percentages, as
        /// stored: tax is each taxable item's extended amount at the item's rate (the invoice's
        /// rate when the item has none); VAT is the items' total at the invoice's VAT rate.
        /// </summary>
        public static void CalcAmounts(decimal nInvoiceUID, out double dTaxAmount, out double dVATAmount)
        {
            dTaxAmount = 0;
            dVATAmount = 0;
            Invoice invoice = Invoice.Retrieve(nInvoiceUID);
            if (invoice == null)
                return;

            var items = InvoiceItem.GetList(w => w.nInvoiceUID == nInvoiceUID).ToList();
            dTaxAmount = items.Where(i => (i.lTaxable ?? 0) != 0)
                .Sum(i => (double)(i.nExtendedAmount ?? 0) * (double)(i.nTaxRate ?? invoice.nTaxRate ?? 0) / 100.0);
            dVATAmount = items.Sum(i => (double)(i.nExtendedAmount ?? 0)) * (double)(invoice.nVATRate ?? 0) / 100.0;
        }
    }
}
