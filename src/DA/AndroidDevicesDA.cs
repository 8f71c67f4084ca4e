/*
 * Reads and updates the AndroidDevices table, keyed by the string AndroidDeviceId. It offers a
 * single-device lookup, an update of the last latitude and longitude, and a list query that takes
 * a caller-supplied SQL tail. Each method opens and disposes its own connection, so the only state
 * the calls share is the connection string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class AndroidDevicesDA
    {
        private string _ConSTR;
        public AndroidDevicesDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public AndroidDevicesDATA GetAndroidDevicesByDeviceId(string AndroidDeviceId)
        {
            // This placeholder is overwritten by FirstOrDefault. When no row matches, the method
            // returns null, not an empty object, and callers must null-check it.
            var forReturn = new AndroidDevicesDATA();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    var sQuery = @"select AndroidDeviceId, TabadolKey, Lastlatitude, Lastlongitude from AndroidDevices  where AndroidDeviceId=@AndroidDeviceId";
                    // If several rows share the id, FirstOrDefault takes whichever one SQL Server
                    // returns first, because the query has no ORDER BY.
                    forReturn = conn.Query<AndroidDevicesDATA>(sQuery, new { AndroidDeviceId }).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return forReturn;
        }
        /// <summary>
        /// Overwrites the last known coordinates of one device. An unknown id raises no error, and
        /// the affected-row count from Execute is dropped, so the caller cannot tell whether any
        /// row changed.
        /// </summary>
        public void SetAndroidDeviceLoc(string AndroidDeviceId, float Lastlatitude, float Lastlongitude)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    var sQuery = @"update AndroidDevices set Lastlatitude=@Lastlatitude,Lastlongitude=@Lastlongitude  where AndroidDeviceId=@AndroidDeviceId";
                    conn.Execute(sQuery, new { Lastlatitude, Lastlongitude, AndroidDeviceId });
                }
            }
            catch (Exception) { throw; }
        }
        public List<AndroidDevicesDATA> FindAllAndroidDevices(string Criteria)
        {
            var forReturn = new List<AndroidDevicesDATA>();
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Criteria follows the table name, and the space after it is already present.
                    // Pass "" or null to list every device.
                    var sQuery = @"select AndroidDeviceId,TabadolKey,  Lastlatitude, Lastlongitude from AndroidDevices " + Criteria;
                    forReturn = conn.Query<AndroidDevicesDATA>(sQuery).ToList();
                }
            }
            catch (Exception) { throw; }
            return forReturn;
        }
    }
}
