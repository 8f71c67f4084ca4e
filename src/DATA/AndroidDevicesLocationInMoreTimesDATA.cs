/*
 * Records one location reading for a device: decimal coordinates, a Provider string, a time kept
 * as text and a date kept as DateTime, all as plain settable properties.
 */
using System;

namespace SoldeNia.MODEL.DATA
{
    public class AndroidDevicesLocationInMoreTimesDATA
    {
        #region Ctor
        public AndroidDevicesLocationInMoreTimesDATA()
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

        private decimal _latitude;

        public decimal Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }


        private decimal _longitude;

        public decimal Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        private string _Provider;

        public string Provider
        {
            get { return _Provider; }
            set { _Provider = value; }
        }

        /// <summary>
        /// LocTime is free text, so nothing validates its format or keeps it consistent with
        /// LocDate.
        /// </summary>
        private string _LocTime;

        public string LocTime
        {
            get { return _LocTime; }
            set { _LocTime = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue until set, because DateTime is a value type and the
        /// constructor assigns nothing.
        /// </summary>
        private DateTime _LocDate;

        public DateTime LocDate
        {
            get { return _LocDate; }
            set { _LocDate = value; }
        }

        #endregion
    }
}
