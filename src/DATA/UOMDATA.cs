/*
 * Holds a unit id and name, referred to by UOMId in ProductDATA, Pro_UOMDATA and HavalehItemDATA.
 */
namespace SoldeNia.MODEL.DATA
{
    public class UOMDATA
    {
        int _UOMId;
        string _UOMName;

        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }

        public string UOMName
        {
            get { return _UOMName; }
            set { _UOMName = value; }
        }
    }
}
