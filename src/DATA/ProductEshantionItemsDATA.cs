/*
 * One item of a ProductEshantionDATA. It points back by ProductEshantionId and names its own
 * AnbarId, ProductId and whole-number Few.
 */
namespace SoldeNia.MODEL.DATA
{
    public class ProductEshantionItemsDATA
    {
        int _ProductEshantionItemsId;
        /// <summary>
        /// Adding this object to a header's list does not fill in ProductEshantionId; it stays 0
        /// until assigned.
        /// </summary>
        int _ProductEshantionId;
        int _AnbarId;
        int _ProductId;
        int _Few;

        #region Properties
        public int ProductEshantionItemsId
        {
            get { return _ProductEshantionItemsId; }
            set { _ProductEshantionItemsId = value; }
        }

        public int ProductEshantionId
        {
            get { return _ProductEshantionId; }
            set { _ProductEshantionId = value; }
        }

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public int Few
        {
            get { return _Few; }
            set { _Few = value; }
        }
        #endregion
    }
}
