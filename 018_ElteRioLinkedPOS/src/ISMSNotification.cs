/*
 * Contract for sending an invoice SMS from a Hashtable of data, returning a boolean.
 */
using System.Collections;

namespace ElteRio.LinkedPOS
{
    public interface ISMSNotification
    {
        bool SendInvoiceSMS(Hashtable _SMSInvoiceData);
    }
}
