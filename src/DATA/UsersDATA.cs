/*
 * Holds one user's id, name, password string and two flags. SuperVisor and IsActive both default
 * to false, so a new instance reads as an inactive, non-supervisor user until they are set.
 * HavalehDATA refers to users through UserId.
 */
namespace SoldeNia.MODEL.DATA
{
    public class UsersDATA
    {
        int _UserId;
        string _UserName;
        string _UserPassword;
        bool _SuperVisor;
        bool _IsActive;

        #region Properties
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string UserPassword
        {
            get { return _UserPassword; }
            set { _UserPassword = value; }
        }

        public bool SuperVisor
        {
            get { return _SuperVisor; }
            set { _SuperVisor = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        #endregion
    }
}
