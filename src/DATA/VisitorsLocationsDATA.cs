/*
 * Logs one position for a VisitorId under its own VisitorsLocationsId. It records the save date, a
 * separate time string, and decimal Latitude and Longitude.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class VisitorsLocationsDATA
    {
        int _VisitorsLocationsId;
        int _VisitorId;
        DateTime _SabtDate;
        string _SabtTime;
        /// <summary>
        /// The coordinates are decimals, matching CustomerDATA, and are not range-checked. Both
        /// default to 0 when unset, which here cannot be told apart from a real 0 reading.
        /// </summary>
        decimal _Latitude;
        decimal _Longitude;

        #region Properties
        public int VisitorsLocationsId
        {
            get { return _VisitorsLocationsId; }
            set { _VisitorsLocationsId = value; }
        }

        public int VisitorId
        {
            get { return _VisitorId; }
            set { _VisitorId = value; }
        }

        public DateTime SabtDate
        {
            get { return _SabtDate; }
            set { _SabtDate = value; }
        }

        public string SabtTime
        {
            get { return _SabtTime; }
            set { _SabtTime = value; }
        }

        public decimal Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }

        public decimal Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }
        #endregion
    }
}
