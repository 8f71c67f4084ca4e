/*
 * Holds three int ids, SanadId, InvoiceId and CheckId, each 0 when not set. There is no rule that
 * any one of them, or only one, is filled.
 */
namespace SoldeNia.MODEL.DATA
{
    public class MororeHesabhaRizSanadIndexDATA
    {
        int _SanadId;
        int _InvoiceId;
        int _CheckId;

        #region Properties
        public int SanadId
        {
            get { return _SanadId; }
            set { _SanadId = value; }
        }

        public int InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }
        }

        public int CheckId
        {
            get { return _CheckId; }
            set { _CheckId = value; }
        }
        #endregion
    }
}
