/*
 * Auto-property settings for one visitor: a name, numeric values, an AnbarIdForSard and boolean
 * permissions, each flag defaulting to false. VisitorId matches the VisitorId in the visit and
 * location records.
 */
namespace SoldeNia.MODEL.DATA
{
    public class VisitorsOfTabletDATA
    {
        public int VisitorId { get; set; }
        public string VisitorName { get; set; }
        public decimal Sahmiyeh { get; set; }
        public bool CanGetAllMasirInWeek { get; set; }
        public bool ShowMandehOfCustomerInPrint { get; set; }
        public bool IsActive { get; set; }
        public bool PrimaryUpdateProduct { get; set; }
        public int AnbarIdForSard { get; set; }
        public decimal EtebarOfVisitor { get; set; }
        public bool OutOfEtebar { get; set; }
        public bool CanDeleteInvoice { get; set; }
        public bool CanEditInvoice { get; set; }
    }
}
