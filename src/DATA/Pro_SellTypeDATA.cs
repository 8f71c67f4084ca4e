/*
 * Joins one ProductId to one SellTypeId, with a Price for that pair, under its own Pro_SellTypeId
 * key. Nothing here stops two records existing for the same pair.
 */
namespace SoldeNia.MODEL.DATA
{
    public class Pro_SellTypeDATA
    {
        int _Pro_SellTypeId;
        int _ProductId;
        int _SellTypeId;
        decimal _Price;

        #region Properties
        public int Pro_SellTypeId
        {
            get { return _Pro_SellTypeId; }
            set { _Pro_SellTypeId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public int SellTypeId
        {
            get { return _SellTypeId; }
            set { _SellTypeId = value; }
        }

        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        #endregion
    }
}
