/*
 * Shows an error message for a return code. It passes the code's name and the message-map entry
 * for the current client language and that code to the locale text lookup. The GS1 barcode parsing
 * codes are listed as their own case yet take the same path as every other code.
 */
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public static class ReturnCodeHandler
    {
        public static void Handle(enReturnCode _ReturnCode)
        {
            switch (_ReturnCode)
            {
                case enReturnCode.GS1BarCodeParsingError:
                case enReturnCode.GS1BarCodeParsingErrorWithUnknownIdentifier:
                case enReturnCode.GS1BarCodeParsingErrorNotMatchExpectedIdentifiers:
                case enReturnCode.GS1BarCodeParsingErrorNotFindAI10InBarCode:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]), null);
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]), null);
                    break;
            }
        }
    }
}
