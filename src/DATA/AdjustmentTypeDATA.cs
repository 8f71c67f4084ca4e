/*
 * Pairs an adjustment type id with its name as a plain settable record. A new instance has id 0
 * and a null name, and nothing checks either value.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AdjustmentTypeDATA
    {
        #region Ctor
        public AdjustmentTypeDATA()
        {
        }
        #endregion

        #region Properties
        private int _AdjustmentTypeId;
        public int AdjustmentTypeId
        {
            get { return _AdjustmentTypeId; }
            set { _AdjustmentTypeId = value; }
        }

        private string _AdjustmentTypeName;
        public string AdjustmentTypeName
        {
            get { return _AdjustmentTypeName; }
            set { _AdjustmentTypeName = value; }
        }
        #endregion
    }
}
