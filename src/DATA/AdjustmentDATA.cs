/*
 * Holds one adjustment record as plain properties over private fields, with no logic, validation
 * or links to other objects. The empty constructor leaves the ints and BaseValue at 0, IsPercent
 * false and both names null.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AdjustmentDATA
    {
        #region Ctor
        public AdjustmentDATA()
        {
        }
        #endregion

        #region Properties
        private int _AdjustmentId;
        public int AdjustmentId
        {
            get { return _AdjustmentId; }
            set { _AdjustmentId = value; }
        }

        /// <summary>
        /// AdjustmentTypeId has the same name and type as the key of AdjustmentTypeDATA. Nothing
        /// here checks that a matching type exists.
        /// </summary>
        private int _AdjustmentTypeId;
        public int AdjustmentTypeId
        {
            get { return _AdjustmentTypeId; }
            set { _AdjustmentTypeId = value; }
        }

        private int _SarfaslId;
        public int SarfaslId
        {
            get { return _SarfaslId; }
            set { _SarfaslId = value; }
        }

        private string _AdjustmentName;
        public string AdjustmentName
        {
            get { return _AdjustmentName; }
            set { _AdjustmentName = value; }
        }

        private string _AdjustmentAliasName;
        public string AdjustmentAliasName
        {
            get { return _AdjustmentAliasName; }
            set { _AdjustmentAliasName = value; }
        }

        /// <summary>
        /// IsPercent is a separate flag from BaseValue. Nothing in this class ties the two together
        /// or limits the range of BaseValue.
        /// </summary>
        private bool _IsPercent;
        public bool IsPercent
        {
            get { return _IsPercent; }
            set { _IsPercent = value; }
        }

        private decimal _BaseValue;
        public decimal BaseValue
        {
            get { return _BaseValue; }
            set { _BaseValue = value; }
        }
        #endregion
    }
}
