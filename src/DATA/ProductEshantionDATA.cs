/*
 * A header that ties a ProductId, an AnbarId and an int Few to a lazily created list of
 * ProductEshantionItemsDATA. The items link back to it through ProductEshantionId.
 */
using System.Collections.Generic;

namespace SoldeNia.MODEL.DATA
{
    public class ProductEshantionDATA
    {
        int _ProductEshantionId;
        int _AnbarId;
        int _ProductId;
        /// <summary>
        /// Few is an int here, while HavalehItemDATA uses decimal quantities.
        /// </summary>
        int _Few;
        List<ProductEshantionItemsDATA> _theProductEshantionItems;

        #region Properties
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

        public List<ProductEshantionItemsDATA> TheProductEshantionItems
        {
            get
            {
                // Reading the list when it is null replaces it with a new empty list, so the
                // getter never returns null, even after null is assigned.
                if (_theProductEshantionItems == null)
                    _theProductEshantionItems = new List<ProductEshantionItemsDATA>();
                return _theProductEshantionItems;
            }
            set { _theProductEshantionItems = value; }
        }
        #endregion
    }
}
