/*
 * Describes one Android device by its string id, a TabadolKey string and its last latitude and
 * longitude, as plain properties with no behavior.
 */
namespace SoldeNia.MODEL.DATA
{
    public class AndroidDevicesDATA
    {
        #region Ctor
        public AndroidDevicesDATA()
        {
        }
        #endregion

        #region Properties
        private string _AndroidDeviceId;
        public string AndroidDeviceId
        {
            get { return _AndroidDeviceId; }
            set { _AndroidDeviceId = value; }
        }

        private string _TabadolKey;
        public string TabadolKey
        {
            get { return _TabadolKey; }
            set { _TabadolKey = value; }
        }

        /// <summary>
        /// The coordinates use decimal, so their decimal digits are stored exactly rather than
        /// rounded to binary. Both start at 0, and no range check applies.
        /// </summary>
        private decimal _Lastlatitude;

        public decimal Lastlatitude
        {
            get { return _Lastlatitude; }
            set { _Lastlatitude = value; }
        }

        private decimal _Lastlongitude;

        public decimal Lastlongitude
        {
            get { return _Lastlongitude; }
            set { _Lastlongitude = value; }
        }
        #endregion
    }
}
