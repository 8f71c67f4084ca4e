/*
 * Holds a main group id and name. ProductSubGroupDATA refers back to it through
 * ProductMainGroupId.
 */
namespace SoldeNia.MODEL.DATA
{
    public class ProductMainGroupDATA
    {
        int _ProductMainGroupId;
        string _ProductMainGroupName;

        #region property
        public int ProductMainGroupId
        {
            get { return _ProductMainGroupId; }
            set { _ProductMainGroupId = value; }
        }

        public string ProductMainGroupName
        {
            get { return _ProductMainGroupName; }
            set { _ProductMainGroupName = value; }
        }
        #endregion
    }
}
