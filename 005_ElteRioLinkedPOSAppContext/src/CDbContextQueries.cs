using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// The query forms the business methods hand to CDbContext besides a parameter object: a
    /// predicate on the entity, or a list of column conditions. CDbContext reads the table with its
    /// own GetList and the rows are then matched here.
    /// </summary>
    public static class CDbContextQueries
    {
        public static enReturnCode GetFirstOrDefault<T>(this CDbContext _DbContext, ref T _Object, Func<T, bool> _Where)
        {
            List<T> rows = null;
            enReturnCode rc = _DbContext.GetList<T>(ref rows, null);
            if (rc == enReturnCode.Success)
                _Object = rows == null ? default(T) : rows.FirstOrDefault(_Where);
            return rc;
        }

        public static enReturnCode GetList<T>(this CDbContext _DbContext, ref List<T> _ObjectList, Func<T, bool> _Where)
        {
            List<T> rows = null;
            enReturnCode rc = _DbContext.GetList<T>(ref rows, null);
            if (rc == enReturnCode.Success)
                _ObjectList = rows == null ? new List<T>() : rows.Where(_Where).ToList();
            return rc;
        }

        public static enReturnCode GetFirstOrDefault<T>(this CDbContext _DbContext, out T _Object, Action<Conditions> _Conditions)
        {
            Conditions conditions = new Conditions();
            _Conditions(conditions);
            _Object = default(T);
            return _DbContext.GetFirstOrDefault<T>(ref _Object, conditions.Matches);
        }

        public static enReturnCode GetList<T>(this CDbContext _DbContext, out List<T> _ObjectList, Action<Conditions> _Conditions)
        {
            Conditions conditions = new Conditions();
            _Conditions(conditions);
            _ObjectList = null;
            return _DbContext.GetList<T>(ref _ObjectList, conditions.Matches);
        }

        /// <summary>Text equality as the database compares it: without regard to case.</summary>
        public static bool EqualTo(this string _Value, string _Other)
        {
            return string.Compare(_Value, _Other, true) == 0;
        }

        /// <summary>A view model copied into a new entity (or any object into another).</summary>
        public static T InjectTo<T>(this object _Source, T _Destination)
        {
            return CValueIjector.InjectFrom<T>(_Destination, _Source);
        }

        public static TModel CloneToModel<TSource, TModel>(this TSource _Source) where TModel : new()
        {
            return CValueIjector.InjectFrom<TModel>(new TModel(), _Source);
        }
    }

    /// <summary>
    /// Column equals value conditions, all of which a row must meet (text compared without regard
    /// to case, as the database does).
    /// </summary>
    public class Conditions
    {
        private readonly List<KeyValuePair<string, object>> m_Conditions = new List<KeyValuePair<string, object>>();

        public void Add<T>(Expression<Func<T, object>> _Column, object _Value)
        {
            Expression body = _Column.Body is UnaryExpression unary ? unary.Operand : _Column.Body;
            m_Conditions.Add(new KeyValuePair<string, object>(((MemberExpression)body).Member.Name, _Value));
        }

        public bool Matches<T>(T _Row)
        {
            foreach (KeyValuePair<string, object> condition in m_Conditions)
            {
                object value = typeof(T).GetProperty(condition.Key).GetValue(_Row, null);
                if (value is string || condition.Value is string)
                {
                    if (string.Compare(Convert.ToString(value), Convert.ToString(condition.Value), true) != 0) return false;
                }
                else if (!Equals(value, condition.Value) && !(value != null && condition.Value != null && Convert.ToDecimal(value) == Convert.ToDecimal(condition.Value)))
                {
                    return false;
                }
            }
            return true;
        }
    }

    #region Parameter objects: each property is a column the row must equal

    public class ExpressionWhere<T> { public ExpressionWhere(T _ItemName) { ItemName = _ItemName; } public T ItemName { get; } }
    public class ItemByCode<T> { public ItemByCode(T _ItemCode) { ItemCode = _ItemCode; } public T ItemCode { get; } }
    public class ItemByInternalCode<T> { public ItemByInternalCode(T _Code) { InternalItemCode = _Code; } public T InternalItemCode { get; } }
    public class ItemByInternationalCode<T> { public ItemByInternationalCode(T _Code) { InternationalItemCode = _Code; } public T InternationalItemCode { get; } }
    public class ItemById<T> { public ItemById(T _ItemId) { ItemIdPK = _ItemId; } public T ItemIdPK { get; } }
    public class ItemCodeFilter { }
    public class ItemCategoryFilterByCategoryName { public ItemCategoryFilterByCategoryName(string _Name) { CategoryName = _Name; } public string CategoryName { get; } }
    public class ItemSubCategoryFilterBySubCategoryName { public ItemSubCategoryFilterBySubCategoryName(string _Name) { SubCategoryName = _Name; } public string SubCategoryName { get; } }
    public class ItmDeptSecSubCatFilter
    {
        public ItmDeptSecSubCatFilter(int? _DepartmentId, int? _SectionId, int? _CategoryId) { DepartmentIdFK = _DepartmentId; SectionIdFK = _SectionId; CategoryIdFK = _CategoryId; }
        public int? DepartmentIdFK { get; }
        public int? SectionIdFK { get; }
        public int? CategoryIdFK { get; }
    }
    public class GetPropertyReservationById_Query<T> { public GetPropertyReservationById_Query(T _Id) { PropertyReservationIdPK = _Id; } public T PropertyReservationIdPK { get; } }
    public class GetByPropertyReservationId_Query<T> { public GetByPropertyReservationId_Query(T _Id) { PropertyReservationIdFK = _Id; } public T PropertyReservationIdFK { get; } }
    public class GetBufferRequest<T> { public GetBufferRequest(T _Id) { PropertyReservationIdFK = _Id; } public T PropertyReservationIdFK { get; } }
    public class GetPropertyReservationBillingById_Query<T> { public GetPropertyReservationBillingById_Query(T _Id) { PropertyReservationBillingIdPK = _Id; } public T PropertyReservationBillingIdPK { get; } }
    public class GetAllPropertyReservationBillTaxesByReservationBillingId_Query<T> { public GetAllPropertyReservationBillTaxesByReservationBillingId_Query(T _Id) { PropertyReservationBillingIdFK = _Id; } public T PropertyReservationBillingIdFK { get; } }
    public class pfPropertyReservationBilling { public pfPropertyReservationBilling(string _Id) { PropertyReservationIdFK = _Id; } public string PropertyReservationIdFK { get; } }
    public class pfTransactionLedger
    {
        public pfTransactionLedger(string _SourceId, string _AccountId) { LedgerGeneralSourceSourceIdFK = _SourceId; AccountIdFK = _AccountId; }
        public string LedgerGeneralSourceSourceIdFK { get; }
        public string AccountIdFK { get; }
    }

    #endregion
}
