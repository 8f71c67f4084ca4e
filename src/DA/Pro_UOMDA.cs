/*
 * Returns every row of dbo.Pro_UOM, including unit id, conversion factor, prices and discount per
 * product, as Pro_UOMDATA objects mapped by Dapper. No filter is applied, so the whole table is
 * read on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;
namespace SoldeNia.MODEL.DA
{
    public class Pro_UOMDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public Pro_UOMDA()
        {
            // Taken from the MyConstring config entry when the object is built. The query opens
            // its own connection with it.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindAllPro_UOM--------------------------------------
        public List<Pro_UOMDATA> FindAllPro_UOM()
        {
            List<Pro_UOMDATA> theList = new List<Pro_UOMDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Column names must match Pro_UOMDATA property names exactly, including the
                    // ConvertionFactor and MasrafkonandehPrice spellings. Dapper ignores a column
                    // without a matching property, so that property keeps its default.
                    var Cmd = " SELECT     TOP (100) PERCENT Pro_UOMId, ProductId , UOMId , ConvertionFactor , SalePrice, ProductCode, MasrafkonandehPrice,   PercentDiscount "+
                                  "  FROM         dbo.Pro_UOM ";
                    
                    theList = db.Query<Pro_UOMDATA>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // An empty table gives an empty list, not null.
            return theList;
        }
        //------------------------------------------End-----------------------------   
    }
}
