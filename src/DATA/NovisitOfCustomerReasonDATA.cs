/*
 * Pairs a reason id with its text. NovisitCustomerByVisitorDATA points at these records through
 * NovisitOfCustomerReasonId.
 */
namespace SoldeNia.MODEL.DATA
{
    public class NovisitOfCustomerReasonDATA
    {
        int _NovisitOfCustomerReasonId;
        string _Reason;

        #region Properties
        public int NovisitOfCustomerReasonId
        {
            get { return _NovisitOfCustomerReasonId; }
            set { _NovisitOfCustomerReasonId = value; }
        }

        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }
        #endregion
    }
}
