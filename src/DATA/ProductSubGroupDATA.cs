/*
 * Holds a subgroup id and name, plus the ProductMainGroupId of its parent. ProductDATA points to
 * it through ProductSubGroupId, forming a chain of product, subgroup and main group.
 */
namespace SoldeNia.MODEL.DATA
{
    public class ProductSubGroupDATA
    {
        int _ProductMainGroupId;
        int _ProductSubGroupId;
        string _ProductSubGroupName;

        #region property
        public int ProductMainGroupId
        {
            get { return _ProductMainGroupId; }
            set { _ProductMainGroupId = value; }
        }

        public int ProductSubGroupId
        {
            get { return _ProductSubGroupId; }
            set { _ProductSubGroupId = value; }
        }

        public string ProductSubGroupName
        {
            get { return _ProductSubGroupName; }
            set { _ProductSubGroupName = value; }
        }
        #endregion
    }
}
