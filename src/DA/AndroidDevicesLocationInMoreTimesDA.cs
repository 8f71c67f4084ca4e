/*
 * Adds one location record per call to AndroidDevicesLocationInMoreTimes and reports the outcome
 * as a bool instead of throwing.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;

namespace SoldeNia.MODEL.DA
{
    public class AndroidDevicesLocationInMoreTimesDA
    {
        private string _ConSTR;
        public AndroidDevicesLocationInMoreTimesDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        public bool InsertAndroidDevicesLocationInMoreTimes(AndroidDevicesLocationInMoreTimesDATA ItemData)
        {
            var forReturn = false;
            // Every exception is swallowed here and turned into false, including a bad connection
            // string or a null ItemData, so the cause is not visible to the caller.
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    var sQuery = @"Insert Into AndroidDevicesLocationInMoreTimes (AndroidDeviceId,Latitude,Longitude,Provider,LocTime,LocDate)  values (@AndroidDeviceId,@Latitude,@Longitude,@Provider,@LocTime,@LocDate)";
                    // The anonymous object's property names must match the @ parameters one for
                    // one, because Dapper binds by name. Renaming either side breaks the insert.
                    conn.Execute(sQuery, new
                    {
                        ItemData.AndroidDeviceId,
                        ItemData.Latitude,
                        ItemData.Longitude,
                        ItemData.Provider,
                        ItemData.LocTime,
                        ItemData.LocDate
                    });
                    // This is reached only after Execute returns, so true means the INSERT ran
                    // without an exception.
                    forReturn = true;
                }
            }
            catch (Exception) { forReturn = false; }
            return forReturn;
        }
    }
}
