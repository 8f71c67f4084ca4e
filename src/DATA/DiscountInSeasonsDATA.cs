/*
 * Holds one discount period as a mutable record: an id, an int type and type value, a date range,
 * a percent, two display strings and an active flag. All of them are plain get/set pass-throughs
 * with no checks.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class DiscountInSeasonsDATA
    {
        /// <summary>
        /// DiscountId is a long, unlike the int keys used by the other records in this namespace.
        /// </summary>
        long _DiscountId;
        int _DiscountType;
        int _DiscountTypeValue;
        /// <summary>
        /// FromDate and ToDate are not compared here, so a ToDate earlier than FromDate is
        /// accepted. Both read as DateTime.MinValue until set.
        /// </summary>
        DateTime _FromDate;
        DateTime _ToDate;
        decimal _DiscountPercent;
        /// <summary>
        /// The two Text strings are carried alongside DiscountType and DiscountTypeValue but are
        /// not derived from them, so each must be filled separately.
        /// </summary>
        string _DiscountTypeValueText;
        string _DiscountTypeText;
        bool _IsActive;

        #region property
        public long DiscountId
        {
            get { return _DiscountId; }
            set { _DiscountId = value; }
        }

        public int DiscountType
        {
            get { return _DiscountType; }
            set { _DiscountType = value; }
        }

        public int DiscountTypeValue
        {
            get { return _DiscountTypeValue; }
            set { _DiscountTypeValue = value; }
        }

        public DateTime FromDate
        {
            get { return _FromDate; }
            set { _FromDate = value; }
        }

        public DateTime ToDate
        {
            get { return _ToDate; }
            set { _ToDate = value; }
        }

        public decimal DiscountPercent
        {
            get { return _DiscountPercent; }
            set { _DiscountPercent = value; }
        }

        public string DiscountTypeValueText
        {
            get { return _DiscountTypeValueText; }
            set { _DiscountTypeValueText = value; }
        }

        public string DiscountTypeText
        {
            get { return _DiscountTypeText; }
            set { _DiscountTypeText = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        #endregion
    }
}
