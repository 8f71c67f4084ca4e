/*
 * Has the same shape as NoSefareshCustomerByVisitorDATA but refers to a NovisitOfCustomerReasonId:
 * one customer, one visitor, a reason id, and the save date and time. Only the reason id is kept;
 * the text lives in NovisitOfCustomerReasonDATA.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class NovisitCustomerByVisitorDATA
    {
        int _NovisitCustomerByVisitorId;
        int _CustomerId;
        int _VisitorId;
        int _NovisitOfCustomerReasonId;
        /// <summary>
        /// SabtDate defaults to DateTime.MinValue and SabtTime to null until assigned, and neither
        /// is validated.
        /// </summary>
        DateTime _SabtDate;
        string _SabtTime;

        #region Properties
        public int NovisitCustomerByVisitorId
        {
            get { return _NovisitCustomerByVisitorId; }
            set { _NovisitCustomerByVisitorId = value; }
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

        public int NovisitOfCustomerReasonId
        {
            get { return _NovisitOfCustomerReasonId; }
            set { _NovisitOfCustomerReasonId = value; }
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
