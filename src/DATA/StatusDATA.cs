/*
 * Holds a status id and name. HavalehDATA refers to one through its StatusId field.
 */
namespace SoldeNia.MODEL.DATA
{
    public class StatusDATA
    {
        int _StatusId;
        string _StatusName;

        #region Properties
        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }

        public string StatusName
        {
            get { return _StatusName; }
            set { _StatusName = value; }
        }
        #endregion
    }
}
