/*
 * Pairs a VasetehId with a MasirId through auto-properties, both 0 until set.
 */
namespace SoldeNia.MODEL.DATA
{
    public class Android_VisitorMasirDATA
    {
        #region Ctor
        public Android_VisitorMasirDATA()
        {
        }
        #endregion

        #region Properties
        public int VasetehId { get; set; }
        public int MasirId { get; set; }
        #endregion
    }
}
