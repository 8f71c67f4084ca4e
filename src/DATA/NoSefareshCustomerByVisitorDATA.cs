/*
 * Records one entry linking a CustomerId, a VisitorId and a NoSefareshOfCustomerReasonId with the
 * date and time it was saved. The reason id matches the key of NoSefareshOfCustomerReasonDATA, but
 * only the number is held here, not the reason text.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class NoSefareshCustomerByVisitorDATA
    {
        int _NoSefareshCustomerByVisitorId;
        int _CustomerId;
        int _VisitorId;
        int _NoSefareshOfCustomerReasonId;
        /// <summary>
        /// SabtDate is a DateTime and SabtTime is a separate string, so a time of day may live in
        /// either. Nothing here keeps them consistent.
        /// </summary>
        DateTime _SabtDate;
        string _SabtTime;

        #region Properties
        public int NoSefareshCustomerByVisitorId
        {
            get { return _NoSefareshCustomerByVisitorId; }
            set { _NoSefareshCustomerByVisitorId = value; }
        }

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        public int VisitorId
        {
            get { return _VisitorId; }
            set { _VisitorId = value; }
        }

        public int NoSefareshOfCustomerReasonId
        {
            get { return _NoSefareshOfCustomerReasonId; }
            set { _NoSefareshOfCustomerReasonId = value; }
        }

        public DateTime SabtDate
        {
            get { return _SabtDate; }
            set { _SabtDate = value; }
        }

        public string SabtTime
        {
            get { return _SabtTime; }
            set { _SabtTime = value; }
        }
        #endregion
    }
}
