/*
 * Holds the header of one GetFromCustomer record. It contains two ids, the visitor and customer, a
 * date and a separate time text, a status, the amount columns TotalDaryafti, FNaghd, FCart, FCheck
 * and Discount, a single BankAccountIdForCart and a comment. It is a plain property bag: each
 * amount is stored on its own, and nothing recomputes or compares them.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class AndroidGetFromCustomerDATA
    {
        #region Ctor
        public AndroidGetFromCustomerDATA()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// GetFromCustomerId and AndroidGetFromCustomerId are two independent ints. Setting either
        /// leaves the other unchanged, and both start at 0.
        /// </summary>
        private int _GetFromCustomerId;
        public int GetFromCustomerId
        {
            get { return _GetFromCustomerId; }
            set { _GetFromCustomerId = value; }
        }

        private int _AndroidGetFromCustomerId;
        public int AndroidGetFromCustomerId
        {
            get { return _AndroidGetFromCustomerId; }
            set { _AndroidGetFromCustomerId = value; }
        }

        private int _VisitorId;
        public int VisitorId
        {
            get { return _VisitorId; }
            set { _VisitorId = value; }
        }

        /// <summary>
        /// The date is a DateTime that defaults to DateTime.MinValue. The time of day lives
        /// separately in GetFromCustomerTime as free text.
        /// </summary>
        private DateTime _GetFromCustomerDate;
        public DateTime GetFromCustomerDate
        {
            get { return _GetFromCustomerDate; }
            set { _GetFromCustomerDate = value; }
        }

        private string _GetFromCustomerTime;
        public string GetFromCustomerTime
        {
            get { return _GetFromCustomerTime; }
            set { _GetFromCustomerTime = value; }
        }

        private int _CustomerId;
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        private int _StatusId;
        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }

        /// <summary>
        /// TotalDaryafti is not derived from the other amounts here. For example, setting FNaghd to
        /// 100 and FCart to 50 leaves TotalDaryafti at whatever was assigned, or 0 if nothing was.
        /// </summary>
        private decimal _TotalDaryafti;
        public decimal TotalDaryafti
        {
            get { return _TotalDaryafti; }
            set { _TotalDaryafti = value; }
        }

        private decimal _FNaghd;
        public decimal FNaghd
        {
            get { return _FNaghd; }
            set { _FNaghd = value; }
        }

        private decimal _FCart;
        public decimal FCart
        {
            get { return _FCart; }
            set { _FCart = value; }
        }

        /// <summary>
        /// A single int, so only one BankAccountIdForCart fits on the header.
        /// AndroidGetFromCustomerMultiCartDATA carries one account and one Price per object.
        /// </summary>
        private int _BankAccountIdForCart;

        public int BankAccountIdForCart
        {
            get { return _BankAccountIdForCart; }
            set { _BankAccountIdForCart = value; }
        }

        private decimal _FCheck;
        public decimal FCheck
        {
            get { return _FCheck; }
            set { _FCheck = value; }
        }

        private decimal _Discount;
        public decimal Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }

        private string _Comment;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        #endregion
    }
}
