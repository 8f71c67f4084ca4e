/*
 * Carries one Anbar record (id, name, description and address) as plain settable properties with
 * no logic. A freshly built object holds id 0 and null strings. The setters accept any value,
 * including empty text or a negative id.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AnbarDATA
    {
        #region Ctor
        public AnbarDATA()
        {
        }
        #endregion

        #region Properties
        private int _AnbarId;
        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        private string _AnbarName;
        public string AnbarName
        {
            get { return _AnbarName; }
            set { _AnbarName = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private string _AnbarAddress;
        public string AnbarAddress
        {
            get { return _AnbarAddress; }
            set { _AnbarAddress = value; }
        }
        #endregion
    }
}
