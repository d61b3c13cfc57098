/*
 * Declares a disposable type with only a parameterless constructor.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ElteRio.DbClient
{
    public class CDbView : CDisposable
    {
        public CDbView() : base()
        {
        }
    }
}
