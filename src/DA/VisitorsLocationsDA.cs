/*
 * Records one visitor position as a new VisitorsLocations row, made of visitor id, date, time,
 * latitude and longitude. It returns the identity value the database generated for that row.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;
namespace SoldeNia.MODEL.DA
{
    public class VisitorsLocationsDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public VisitorsLocationsDA()
        {
            // Read from the MyConstring config entry when the object is created.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------InsertVisitorsLocations--------------------------------------
        public int InsertVisitorsLocations(VisitorsLocationsDATA myData)
        {
            int VisitorsLocationsId = 0;
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The INSERT and SELECT scope_identity() run as one batch on one connection.
                    // The returned value is therefore the identity created by this insert, not one
                    // from a trigger or another session.
                    var Cmd = "Insert Into VisitorsLocations (VisitorId,SabtDate,SabtTime,Latitude,Longitude)   values       (@VisitorId,@SabtDate,@SabtTime,@Latitude,@Longitude)    select scope_identity() as VisitorsLocationsId " ;
                    // The batch has to produce exactly one row or QuerySingle throws; the single
                    // selected value is read as an int.
                    VisitorsLocationsId = db.QuerySingle<int>(Cmd, new {
                            VisitorId = myData.VisitorId,
                            SabtDate = myData.SabtDate,
                            SabtTime = myData.SabtTime,
                            Latitude = myData.Latitude,
                            Longitude = myData.Longitude
                            }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // Reached only after a successful insert, so the value is the new row's id.
            return VisitorsLocationsId;
        }
        //------------------------------------------End-----------------------------   
    }
}
