/*
 * Holds a sell type id and name. CustomerDATA and Pro_SellTypeDATA refer to it through SellTypeId.
 */
namespace SoldeNia.MODEL.DATA
{
    public class SellTypeDATA
    {
        int _SellTypeId;
        string _SellTypeName;

        #region Properties
        public int SellTypeId
        {
            get { return _SellTypeId; }
            set { _SellTypeId = value; }
        }

        public string SellTypeName
        {
            get { return _SellTypeName; }
            set { _SellTypeName = value; }
        }
        #endregion
    }
}
