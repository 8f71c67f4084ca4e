/*
 * Holds one Masir record (id, code, name, alias name, description and an IsActive flag) as plain
 * settable properties.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidMasirDATA
    {
        #region Ctor
        public AndroidMasirDATA()
        {
        }
        #endregion

        #region Properties
        private int _MasirId;
        public int MasirId
        {
            get { return _MasirId; }
            set { _MasirId = value; }
        }

        /// <summary>
        /// MasirCode is a string separate from the numeric MasirId, and nothing here keeps either
        /// one unique.
        /// </summary>
        private string _MasirCode;
        public string MasirCode
        {
            get { return _MasirCode; }
            set { _MasirCode = value; }
        }

        private string _MasirName;
        public string MasirName
        {
            get { return _MasirName; }
            set { _MasirName = value; }
        }

        private string _MasirAliasName;
        public string MasirAliasName
        {
            get { return _MasirAliasName; }
            set { _MasirAliasName = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// IsActive starts false, so a new object reads as inactive until the flag is set.
        /// </summary>
        private bool _IsActive;
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        #endregion
    }
}
