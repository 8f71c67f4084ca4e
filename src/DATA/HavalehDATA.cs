/*
 * Models a header record that owns a list of HavalehItemDATA lines, plus totals, status, user and
 * date fields. TheHavalehItem is created lazily, so reading it never returns null. The totals are
 * plain stored numbers and are not recalculated from the list.
 */
using System;
using System.Collections.Generic;

namespace SoldeNia.MODEL.DATA
{
    public class HavalehDATA
    {
        /// <summary>
        /// HavalehId and HavalehNumber are two separate ints, and the class keeps no link between
        /// them.
        /// </summary>
        int _HavalehId;
        int _UserId;
        DateTime _HavalehDate;
        /// <summary>
        /// TimeUser is a string held apart from HavalehDate, and its format is not checked here.
        /// </summary>
        string _TimeUser;
        decimal _TotalProduct;
        decimal _TotalPrice;
        int _StatusId;
        string _Description;
        List<HavalehItemDATA> _theHavalehItem;
        int _HavalehNumber;
        /// <summary>
        /// InvoiceType is a char, so an unset value is '\0' rather than null.
        /// </summary>
        char _InvoiceType;

        #region Properties
        public int HavalehId
        {
            get { return _HavalehId; }
            set { _HavalehId = value; }
        }

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public DateTime HavalehDate
        {
            get { return _HavalehDate; }
            set { _HavalehDate = value; }
        }

        public string TimeUser
        {
            get { return _TimeUser; }
            set { _TimeUser = value; }
        }

        public decimal TotalProduct
        {
            get { return _TotalProduct; }
            set { _TotalProduct = value; }
        }

        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set { _TotalPrice = value; }
        }

        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public List<HavalehItemDATA> TheHavalehItem
        {
            get
            {
                // On the first read after construction, or after null was assigned, the getter
                // stores and returns a new empty list, so callers can Add without a null check.
                // Items added this way do not get their HavalehId set.
                if (_theHavalehItem == null)
                    _theHavalehItem = new List<HavalehItemDATA>();
                return _theHavalehItem;
            }
            set { _theHavalehItem = value; }
        }

        public int HavalehNumber
        {
            get { return _HavalehNumber; }
            set { _HavalehNumber = value; }
        }

        public char InvoiceType
        {
            get { return _InvoiceType; }
            set { _InvoiceType = value; }
        }
        #endregion
    }
}
