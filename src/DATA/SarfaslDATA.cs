/*
 * Describes one record with a name, its own SarfaslCode, a description and three code strings:
 * Col_Code, Moien_Code and Tafzili_Code. CustomerDATA keeps the same three parts twice, once with
 * Bed and once with Bes.
 */
namespace SoldeNia.MODEL.DATA
{
    public class SarfaslDATA
    {
        int _SarfaslId;
        string _SarfaslName;
        string _SarfaslCode;
        /// <summary>
        /// The three code parts are stored separately and are never joined or checked here, so
        /// callers must assemble any combined code themselves.
        /// </summary>
        string _Col_Code;
        string _Moien_Code;
        string _Tafzili_Code;
        string _Description;

        #region Properties
        public int SarfaslId
        {
            get { return _SarfaslId; }
            set { _SarfaslId = value; }
        }

        public string SarfaslName
        {
            get { return _SarfaslName; }
            set { _SarfaslName = value; }
        }

        public string SarfaslCode
        {
            get { return _SarfaslCode; }
            set { _SarfaslCode = value; }
        }

        public string Col_Code
        {
            get { return _Col_Code; }
            set { _Col_Code = value; }
        }

        public string Moien_Code
        {
            get { return _Moien_Code; }
            set { _Moien_Code = value; }
        }

        public string Tafzili_Code
        {
            get { return _Tafzili_Code; }
            set { _Tafzili_Code = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        #endregion
    }
}
