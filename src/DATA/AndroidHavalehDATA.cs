/*
 * Holds the header of one Havaleh as plain properties with no logic: HavalehId and
 * AndroidHavalehId, the visitor, a status, a date, the time as text, a description and a TotalRow
 * number.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class AndroidHavalehDATA
    {
        #region Ctor
        public AndroidHavalehDATA()
        {
        }
        #endregion

        #region Properties
        private int _HavalehId;
        public int HavalehId
        {
            get { return _HavalehId; }
            set { _HavalehId = value; }
        }

        private int _VisitorId;
        public int VisitorId
        {
            get { return _VisitorId; }
            set { _VisitorId = value; }
        }

        /// <summary>
        /// AndroidHavalehId is separate from HavalehId. Both start at 0, and neither is assigned
        /// from the other.
        /// </summary>
        private int _AndroidHavalehId;
        public int AndroidHavalehId
        {
            get { return _AndroidHavalehId; }
            set { _AndroidHavalehId = value; }
        }

        private int _StatusId;
        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }

        private DateTime _HavalehDate;
        public DateTime HavalehDate
        {
            get { return _HavalehDate; }
            set { _HavalehDate = value; }
        }

        private string _HavalehTime;
        public string HavalehTime
        {
            get { return _HavalehTime; }
            set { _HavalehTime = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// TotalRow is a stored number, not a count of AndroidHavalehItemDATA objects. Nothing in
        /// this class updates it when items change.
        /// </summary>
        private int _TotalRow;

        public int TotalRow
        {
            get { return _TotalRow; }
            set { _TotalRow = value; }
        }

        #endregion
    }
}
