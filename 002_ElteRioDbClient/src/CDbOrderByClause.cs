/*
 * Declares a type that has no members beyond a parameterless constructor.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ElteRio.DbClient
{
    public class CDbOrderByClause
    {
        public CDbOrderByClause()
        {
        }
    }
}
