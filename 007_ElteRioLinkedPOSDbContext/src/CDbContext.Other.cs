/*
 * Checks whether an order number is already stored, returning ExistingOrderNumber when at least
 * one order row carries it and OK otherwise.
 */
using System;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        public enReturnCode IsExistingOrderNumber(string _OrderNumber)
        {
            enReturnCode returnCode = enReturnCode.OK;
            using (var client = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    // The parameter placeholder takes the order-number column's name, so the
                    // anonymous object's OrderNumber property has to keep matching that column;
                    // any count above zero, including duplicates, gives the same answer.
                    var count = client.QueryFirst<int>(string.Format("SELECT COUNT(1) FROM {0} WHERE {1}=@{1}", LDDbContext.TableName_Orders, LDDbContext.Col_Orders_OrderNumber), new { OrderNumber = _OrderNumber });
                    if (count > 0)
                    {
                        returnCode = enReturnCode.ExistingOrderNumber;
                    }
                }
                catch (System.Exception e)
                {
                    // Database errors come back as a return code rather than propagating to the
                    // caller.
                    returnCode = HandleException(e);
                }
            }
            return returnCode;
        }
    }
}
