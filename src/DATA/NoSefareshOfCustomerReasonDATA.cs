/*
 * Pairs a reason id with its text. NoSefareshCustomerByVisitorDATA refers to these records by
 * NoSefareshOfCustomerReasonId only.
 */
namespace SoldeNia.MODEL.DATA
{
    public class NoSefareshOfCustomerReasonDATA
    {
        int _NoSefareshOfCustomerReasonId;
        string _Reason;

        #region Properties
        public int NoSefareshOfCustomerReasonId
        {
            get { return _NoSefareshOfCustomerReasonId; }
            set { _NoSefareshOfCustomerReasonId = value; }
        }

        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }
        #endregion
    }
}
