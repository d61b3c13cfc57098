using ElteRio.DbClient;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The operator names a screen filter (CFilter.Operator) can carry, as the data layer reads
    /// them (CDbFilter).
    /// </summary>
    public static class CFilterOperator
    {
        public const string EqualTo = CDbFilter.OPERATOR_EQUALTO;
        public const string Between = CDbFilter.OPERATOR_BETWEEN;
        public const string In = CDbFilter.OPERATOR_IN;
    }
}
