/*
 * Reads and writes customer rows in SQL Server, opening a new SqlConnection from the "MyConstring"
 * connection string on every call and disposing it before returning. The query methods use Dapper,
 * which maps the selected columns by name onto CustomerDATA or CustomerEtebarDTO. ISNULL in
 * several queries turns NULL columns into '' or 0 before mapping. Insert uses plain ADO.NET inside
 * one transaction, so the Customer row and, when a Bed code is given, its Sarfasl row are
 * committed or rolled back together. RetMaxCustomerCode and GetCustomerBedCode only read and
 * compute; they write nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DATA;
using SoldeNia.MODEL.DTO;

namespace SoldeNia.MODEL.DA
{
    /// <summary>
    /// Keeps no state except the connection string, so one instance can serve many calls; no
    /// connection outlives a method call.
    /// </summary>
    public class CustomerDA
    {
        private string _ConSTR;

        public CustomerDA()
        {
            // The ConnectionStrings indexer returns null for an unknown name, so construction
            // throws NullReferenceException when "MyConstring" is missing from configuration.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        #region Methods :

        /// <summary>
        /// Returns null, not the empty CustomerDATA built first, when no row has this id, because
        /// FirstOrDefault overwrites _Result.
        /// </summary>
        public CustomerDATA GetById(int CustomerId)
        {
            CustomerDATA _Result = new CustomerDATA();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // TOP (100) PERCENT keeps every matching row. This query selects neither
                    // MasirId nor Mandeh, unlike FindAllCustomer, so those properties are not
                    // filled from the database here.
                    sql = " SELECT     TOP (100) PERCENT CustomerId, CustomerCode , FirstName , LastName, FullName, Col_Code_Bed ,Moien_Code_Bed ,  Tafzili_Code_Bed, Col_Code_Bes ,Moien_Code_Bes, Tafzili_Code_Bes, Address ,  OfficeTel, OfficeMobile , Description, AliasName , EconomicCode , ContactDate , NationCode, FaxNo, Email, WebSite , ConnectCustName , ConnectCustTel ,ConnectCustMobile,  MohlatTasviyeh ,Etebar, FactOutOfEtebar ,FirstBedBes, IsActive, Kharid ,Foroosh,Personel , Vaseteh ,Porsant, InBlackList, SellTypeId ,  ISNULL(CodePosti,'') AS CodePosti, ISNULL(Job,'') AS Job ,  ISNULL(Latitude,0) AS Latitude,ISNULL(Longitude,0) AS Longitude,TakhfifPersent   FROM         dbo.Customer  Where CustomerId=@CustomerId";

                    _Result = conn.Query<CustomerDATA>(sql, new { CustomerId }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the original stack trace, so this catch passes every
                // error on unchanged.
                throw;
            }
            return _Result;

        }

        /// <summary>
        /// Criteria is appended verbatim after the fixed WHERE clause, so it must start with its
        /// own keyword, e.g. " AND dbo.Customer.MasirId = 3" or " ORDER BY FullName". An empty
        /// Criteria returns every customer that passes the fixed filter.
        /// </summary>
        public List<CustomerDATA> FindAllCustomer(string Criteria)
        {
            List<CustomerDATA> _Result = new List<CustomerDATA>();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // The fixed filter keeps customers with IsActive = 1, Kharid = 1 and
                    // InBlackList = 0. The LEFT OUTER JOIN keeps customers that have no
                    // CustomerMandeh row, and ISNULL gives them Mandeh 0. CustomerId is qualified
                    // because both tables have that column.
                    sql = " SELECT     TOP (100) PERCENT dbo.Customer.CustomerId, CustomerCode , FirstName , LastName, FullName, Col_Code_Bed ,Moien_Code_Bed ,  Tafzili_Code_Bed, Col_Code_Bes ,Moien_Code_Bes, Tafzili_Code_Bes, Address ,  OfficeTel, OfficeMobile , Description, AliasName , EconomicCode , ContactDate , NationCode, FaxNo, Email, WebSite , ConnectCustName , ConnectCustTel ,ConnectCustMobile,  MohlatTasviyeh ,Etebar, FactOutOfEtebar ,FirstBedBes, IsActive, Kharid ,Foroosh,Personel , Vaseteh ,Porsant, InBlackList, SellTypeId ,  ISNULL(CodePosti,'') AS CodePosti, ISNULL(Job,'') AS Job ,ISNULL(MasirId,0) AS MasirId,   ISNULL(dbo.CustomerMandeh.Mandeh, 0) AS Mandeh, ISNULL(Latitude,0) AS Latitude,ISNULL(Longitude,0) AS Longitude,TakhfifPersent  FROM         dbo.Customer  LEFT OUTER JOIN    dbo.CustomerMandeh ON dbo.Customer.CustomerId = dbo.CustomerMandeh.CustomerId  where (dbo.Customer.IsActive = 1) AND (dbo.Customer.Kharid = 1) AND (dbo.Customer.InBlackList = 0) " + Criteria;

                    // No matching rows gives an empty list, not null.
                    _Result = conn.Query<CustomerDATA>(sql).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;

        }

        /// <summary>
        /// Returns the customers listed in AndroidCustomerInWeekItems under every
        /// AndroidCustomerInWeek header whose VisitorId and DayIndex both match. Unlike
        /// FindAllCustomer, it does not filter on IsActive, Kharid or InBlackList. A customer
        /// listed twice, under two headers or twice in one, comes back twice, since nothing removes
        /// duplicates.
        /// </summary>
        public List<CustomerDATA> FindAllCustomerOfVisitorInaDay(int VisitorId, int DayIndex)
        {
            List<CustomerDATA> _Result = new List<CustomerDATA>();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // The INNER JOINs drop item rows whose CustomerId has no Customer row. The
                    // LEFT JOIN to CustomerMandeh with ISNULL gives Mandeh 0 where no balance row
                    // exists.
                    sql = " SELECT     dbo.Customer.CustomerId, dbo.Customer.CustomerCode, dbo.Customer.FirstName, dbo.Customer.LastName,         dbo.Customer.FullName, dbo.Customer.Col_Code_Bed, dbo.Customer.Moien_Code_Bed, dbo.Customer.Tafzili_Code_Bed,          dbo.Customer.Col_Code_Bes, dbo.Customer.Moien_Code_Bes, dbo.Customer.Tafzili_Code_Bes, dbo.Customer.Address, dbo.Customer.OfficeTel,          dbo.Customer.OfficeMobile, dbo.Customer.Description, dbo.Customer.AliasName, dbo.Customer.EconomicCode, dbo.Customer.ContactDate,          dbo.Customer.NationCode, dbo.Customer.FaxNo, dbo.Customer.Email, dbo.Customer.WebSite, dbo.Customer.ConnectCustName,          dbo.Customer.ConnectCustTel, dbo.Customer.ConnectCustMobile, dbo.Customer.MohlatTasviyeh, dbo.Customer.Etebar,          dbo.Customer.FactOutOfEtebar, dbo.Customer.FirstBedBes, dbo.Customer.IsActive, dbo.Customer.Kharid, dbo.Customer.Foroosh,          dbo.Customer.Personel, dbo.Customer.Vaseteh, dbo.Customer.Porsant, dbo.Customer.InBlackList, dbo.Customer.SellTypeId,          ISNULL(dbo.Customer.CodePosti, '') AS CodePosti, ISNULL(dbo.Customer.Job, '') AS Job, ISNULL(dbo.Customer.MasirId, 0) AS MasirId,          ISNULL(dbo.CustomerMandeh.Mandeh, 0) AS Mandeh, ISNULL(dbo.Customer.Latitude, 0) AS Latitude, ISNULL(dbo.Customer.Longitude, 0)          AS Longitude,TakhfifPersent      FROM         dbo.AndroidCustomerInWeek INNER JOIN         dbo.AndroidCustomerInWeekItems ON          dbo.AndroidCustomerInWeek.AndroidCustomerInWeekId = dbo.AndroidCustomerInWeekItems.AndroidCustomerInWeekId INNER JOIN         dbo.Customer ON dbo.AndroidCustomerInWeekItems.CustomerId = dbo.Customer.CustomerId LEFT OUTER JOIN         dbo.CustomerMandeh ON dbo.Customer.CustomerId = dbo.CustomerMandeh.CustomerId       WHERE     (dbo.AndroidCustomerInWeek.VisitorId = @VisitorId) AND (dbo.AndroidCustomerInWeek.DayIndex = @DayIndex)";

                    _Result = conn.Query<CustomerDATA>(sql, new { VisitorId = VisitorId, DayIndex = DayIndex }).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;

        }

        /// <summary>
        /// Criteria follows the join directly, so it must bring its own WHERE, e.g. " WHERE
        /// dbo.Customer.CustomerId = 5". An empty Criteria returns every customer.
        /// </summary>
        public List<CustomerEtebarDTO> FindCustomerEtebar(string Criteria)
        {
            List<CustomerEtebarDTO> _Result = new List<CustomerEtebarDTO>();

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    // Mandeh is not wrapped in ISNULL here, so it comes back from SQL as NULL for
                    // customers with no CustomerMandeh row.
                    sql = "SELECT     dbo.Customer.CustomerId, dbo.Customer.Etebar,  dbo.Customer.FactOutOfEtebar, dbo.Customer.FirstBedBes, dbo.CustomerMandeh.Mandeh  FROM         dbo.Customer LEFT OUTER JOIN       dbo.CustomerMandeh ON dbo.Customer.CustomerId = dbo.CustomerMandeh.CustomerId " + Criteria;

                    _Result = conn.Query<CustomerEtebarDTO>(sql).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return _Result;
        }

        /// <summary>
        /// QuerySingle throws InvalidOperationException when no row or more than one row matches.
        /// The catch swallows every exception that is not a SqlException, so an unknown id returns
        /// "" while database errors still propagate.
        /// </summary>
        public string GetCustomerFullNameById(int CustomerId)
        {
            // This initial "" is the value returned when QuerySingle throws a non-SQL exception.
            string _Result = "";

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = " SELECT     FullName  FROM         dbo.Customer   Where CustomerId=@CustomerId";

                    _Result = conn.QuerySingle<string>(sql, new { CustomerId = CustomerId });
                }
            }
            catch (Exception ex)
            {
                if (ex is SqlException) throw;
            }
            return _Result;

        }

        /// <summary>
        /// Uses the same pattern as GetCustomerFullNameById: a customer with no CustomerMandeh row
        /// makes QuerySingle throw a non-SQL exception, which is swallowed, so the method returns
        /// the initial 0.
        /// </summary>
        public decimal RetMandehHesab(int CustomerId)
        {
            decimal _Result = 0;

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = "SELECT   Mandeh  FROM         CustomerMandeh  where CustomerId=@CustomerId ";

                    _Result = conn.QuerySingle<decimal>(sql, new { CustomerId = CustomerId });
                }
            }
            catch (Exception ex)
            {
                if (ex is SqlException) throw;
            }
            return _Result;

        }

        /// <summary>
        /// Execute's affected-row count is discarded, so an unknown CustomerId completes without
        /// error and changes nothing.
        /// </summary>
        public void UpdateLatLng(int CustomerId, decimal Latitude, decimal Longitude)
        {
            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = "update Customer set Latitude=@Latitude,Longitude=@Longitude where CustomerId=@CustomerId";

                    conn.Execute(sql, new { Latitude = Latitude, Longitude = Longitude, CustomerId = CustomerId });
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Casting to int orders codes numerically. For codes '7', '12' and '100', MAX is 100 and
        /// the result is "101", whereas a string MAX would pick '7'. A code that cannot be cast to
        /// int makes the query fail with a SqlException. On an empty table MAX is NULL, and NULL +
        /// 1 stays NULL.
        /// </summary>
        public string RetMaxCustomerCode()
        {
            string _Result = "";

            string sql = "";
            try
            {
                using (IDbConnection conn = new SqlConnection(_ConSTR))
                {
                    sql = "SELECT     MAX(CAST(CustomerCode AS int)) + 1 AS CustomerCode  FROM         dbo.Customer ";

                    _Result = conn.QuerySingle<string>(sql);
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return _Result;
        }


        /// <summary>
        /// Walks the Sarfasl rows with Col_Code "103", a non-empty Moien_Code, an empty
        /// Tafzili_Code and an empty Description, in the order FindSarfaslDataSet returns them. It
        /// takes the first row whose RetMaxTafziliCodeInMoienCode value is below 9999 and returns
        /// "103" + that Moien_Code + RetMaxTafziliCode's result. For example, if Moien "01" reports
        /// 9999 and Moien "02" reports 15, the result starts with "10302".
        /// </summary>
        public string GetCustomerBedCode()
        {

            // "-1" is returned when no row qualifies, including when the filter matches no rows at
            // all.
            string _Result = "-1";
            string col_CodeBed = "103";
            string Moien_CodeBed = "";
            string Tafzili_CodeBed = "";

            SarfaslDA _SarfaslDA = new SarfaslDA();

            // col_CodeBed is a fixed local, so this filter text never varies between calls.
            DataSet Ds = _SarfaslDA.FindSarfaslDataSet(" Where Col_Code='" + col_CodeBed + "' AND Moien_Code<>'' AND Tafzili_Code='' AND Description=''");

            for (int i = 0; i < Ds.Tables["Sarfasl"].Rows.Count; i++)
            {

                // Each loop pass reloads the full Sarfasl row by its id, which adds one query per
                // row, plus the count query below.
                SarfaslDATA _SarfaslData = _SarfaslDA.GetById(Convert.ToInt32(Ds.Tables["Sarfasl"].Rows[i]["SarfaslId"]));

                int TafziliCode = _SarfaslDA.RetMaxTafziliCodeInMoienCode(col_CodeBed, _SarfaslData.Moien_Code);

                if (TafziliCode < 9999)
                {
                    Moien_CodeBed = _SarfaslData.Moien_Code;
                    Tafzili_CodeBed = _SarfaslDA.RetMaxTafziliCode(col_CodeBed, _SarfaslData.Moien_Code);

                    _Result = col_CodeBed + Moien_CodeBed + Tafzili_CodeBed;
                    // break stops at the first qualifying Moien code, so later rows are never
                    // checked.
                    break;
                }


            }



            return _Result;
        }

        /// <summary>
        /// Returns the new CustomerId and throws on any failure, after rolling back. Only the
        /// codes, names, Address, OfficeTel, OfficeMobile, Description, ContactDate, NationCode and
        /// MasirId come from CustData. All other columns get the fixed values below, e.g. IsActive,
        /// Kharid and Foroosh true, InBlackList false and SellTypeId 1, so a new customer passes
        /// FindAllCustomer's fixed filter.
        /// </summary>
        public Int32 Insert( CustomerDATA CustData)
        {
            Int32 _Result = -1;

            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {

                using (SqlCommand comm = new SqlCommand())
                {
                    comm.Connection = conn;
                    comm.CommandType = CommandType.Text;
                    // The trailing select scope_identity() returns the identity created in this
                    // batch's scope, unaffected by inserts made by triggers. ExecuteScalar reads
                    // it, and Convert.ToInt32 turns it into the result.
                    comm.CommandText = "Insert Into dbo.Customer (CustomerCode,FirstName,LastName,FullName,Col_Code_Bed,Moien_Code_Bed,Tafzili_Code_Bed,Col_Code_Bes,Moien_Code_Bes,Tafzili_Code_Bes, Address,OfficeTel,OfficeMobile,Description,AliasName,EconomicCode,ContactDate,NationCode,FaxNo,Email,WebSite,ConnectCustName, ConnectCustTel,ConnectCustMobile,TakhfifPersent,MohlatTasviyeh,Etebar,FactOutOfEtebar,SumTakhfif,FirstBedBes,IsActive,Kharid, Foroosh,Personel,Vaseteh,Porsant,VasetehCode,VasetehPorsant,InBlackList,SellTypeId,NoNesieh,SendSms,ActiveRamz,CustomerRamz, UseSMSTankYou,PrintCode,PrintAddress,SmsToMobileJanebi,RemoteOrderRamz,IsMalek,IsSaken,MalekId,CodePosti,PriceByLastKharid, Job,MasirId,RegionId,Reserve1,Reserve2,Reserve3,Reserve4,Melliyat,CityCode,ShakhsType,KharidarType,ForoshandehType,Col_Code_BesInMarkaz, Moien_Code_BesInMarkaz,Tafzili_Code_BesInMarkaz,CustomerGroupId,CustomerWorkTypeId,CustomerWorkId,PakhshCenterId,PakhshZoneId, Mobile2,Mobile3,VasetehGroupId,CreateByUserId)  Values (@CustomerCode,@FirstName,@LastName,@FullName,@Col_Code_Bed,@Moien_Code_Bed,@Tafzili_Code_Bed,@Col_Code_Bes,@Moien_Code_Bes,@Tafzili_Code_Bes, @Address,@OfficeTel,@OfficeMobile,@Description,@AliasName,@EconomicCode,@ContactDate,@NationCode,@FaxNo,@Email,@WebSite,@ConnectCustName, @ConnectCustTel,@ConnectCustMobile,@TakhfifPersent,@MohlatTasviyeh,@Etebar,@FactOutOfEtebar,@SumTakhfif,@FirstBedBes,@IsActive,@Kharid, @Foroosh,@Personel,@Vaseteh,@Porsant,@VasetehCode,@VasetehPorsant,@InBlackList,@SellTypeId,@NoNesieh,@SendSms,@ActiveRamz,@CustomerRamz, @UseSMSTankYou,@PrintCode,@PrintAddress,@SmsToMobileJanebi,@RemoteOrderRamz,@IsMalek,@IsSaken,@MalekId,@CodePosti,@PriceByLastKharid, @Job,@MasirId,@RegionId,@Reserve1,@Reserve2,@Reserve3,@Reserve4,@Melliyat,@CityCode,@ShakhsType,@KharidarType,@ForoshandehType,@Col_Code_BesInMarkaz, @Moien_Code_BesInMarkaz,@Tafzili_Code_BesInMarkaz,@CustomerGroupId,@CustomerWorkTypeId,@CustomerWorkId,@PakhshCenterId,@PakhshZoneId, @Mobile2,@Mobile3,@VasetehGroupId,@CreateByUserId)  select scope_identity() as CustomerId";



                    comm.Parameters.Clear();
                    // A CustData property that is null leaves its parameter Value null, which
                    // SqlClient treats as not supplied, so the insert fails. Callers must pass ""
                    // or a value, not null.
                    comm.Parameters.AddWithValue("@CustomerCode", CustData.CustomerCode);
                    comm.Parameters.AddWithValue("@FirstName", CustData.FirstName);
                    comm.Parameters.AddWithValue("@LastName", CustData.LastName);
                    comm.Parameters.AddWithValue("@FullName", CustData.FullName);
                    comm.Parameters.AddWithValue("@Col_Code_Bed", CustData.Col_Code_Bed);
                    comm.Parameters.AddWithValue("@Moien_Code_Bed", CustData.Moien_Code_Bed);
                    comm.Parameters.AddWithValue("@Tafzili_Code_Bed", CustData.Tafzili_Code_Bed);
                    comm.Parameters.AddWithValue("@Col_Code_Bes", CustData.Col_Code_Bes);
                    comm.Parameters.AddWithValue("@Moien_Code_Bes", CustData.Moien_Code_Bes);
                    comm.Parameters.AddWithValue("@Tafzili_Code_Bes", CustData.Tafzili_Code_Bes);
                    comm.Parameters.AddWithValue("@Address", CustData.Address);
                    comm.Parameters.AddWithValue("@OfficeTel", CustData.OfficeTel);
                    comm.Parameters.AddWithValue("@OfficeMobile", CustData.OfficeMobile);
                    comm.Parameters.AddWithValue("@Description", CustData.Description);
                    comm.Parameters.AddWithValue("@AliasName", "");
                    comm.Parameters.AddWithValue("@EconomicCode", "");
                    comm.Parameters.AddWithValue("@ContactDate", CustData.ContactDate);
                    comm.Parameters.AddWithValue("@NationCode", CustData.NationCode);
                    comm.Parameters.AddWithValue("@FaxNo", "");
                    comm.Parameters.AddWithValue("@Email", "");
                    comm.Parameters.AddWithValue("@WebSite", "");
                    comm.Parameters.AddWithValue("@ConnectCustName", "");
                    comm.Parameters.AddWithValue("@ConnectCustTel", "");
                    comm.Parameters.AddWithValue("@ConnectCustMobile", "");
                    comm.Parameters.AddWithValue("@TakhfifPersent", 0);
                    comm.Parameters.AddWithValue("@MohlatTasviyeh", 0);
                    comm.Parameters.AddWithValue("@Etebar", 0);
                    comm.Parameters.AddWithValue("@FactOutOfEtebar", false);
                    comm.Parameters.AddWithValue("@SumTakhfif", 0);
                    // The Customer row always starts with FirstBedBes 0. CustData.FirstBedBes is
                    // used only as the Mandeh of the Sarfasl row inserted below.
                    comm.Parameters.AddWithValue("@FirstBedBes", 0);
                    comm.Parameters.AddWithValue("@IsActive", true);
                    comm.Parameters.AddWithValue("@Kharid", true);
                    comm.Parameters.AddWithValue("@Foroosh", true);
                    comm.Parameters.AddWithValue("@Personel", false);
                    comm.Parameters.AddWithValue("@Vaseteh", false);
                    comm.Parameters.AddWithValue("@Porsant", 0);
                    comm.Parameters.AddWithValue("@VasetehCode", 0);
                    comm.Parameters.AddWithValue("@VasetehPorsant", 0);
                    comm.Parameters.AddWithValue("@InBlackList", false);
                    comm.Parameters.AddWithValue("@SellTypeId", 1);
                    comm.Parameters.AddWithValue("@NoNesieh", false);
                    comm.Parameters.AddWithValue("@SendSms", false);
                    comm.Parameters.AddWithValue("@ActiveRamz", false);
                    comm.Parameters.AddWithValue("@CustomerRamz", 0);
                    comm.Parameters.AddWithValue("@UseSMSTankYou", false);
                    comm.Parameters.AddWithValue("@PrintCode", true);
                    comm.Parameters.AddWithValue("@PrintAddress", true);
                    comm.Parameters.AddWithValue("@SmsToMobileJanebi", false);
                    comm.Parameters.AddWithValue("@RemoteOrderRamz", "REMOTE_ORDER_PASSWORD_PLACEHOLDER");
                    comm.Parameters.AddWithValue("@IsMalek", false);
                    comm.Parameters.AddWithValue("@IsSaken", false);
                    comm.Parameters.AddWithValue("@MalekId", 0);
                    comm.Parameters.AddWithValue("@CodePosti", "");
                    comm.Parameters.AddWithValue("@PriceByLastKharid", false);
                    comm.Parameters.AddWithValue("@Job", "");
                    comm.Parameters.AddWithValue("@MasirId", CustData.MasirId);
                    comm.Parameters.AddWithValue("@RegionId", 0);
                    comm.Parameters.AddWithValue("@Reserve1", "");
                    comm.Parameters.AddWithValue("@Reserve2", "");
                    comm.Parameters.AddWithValue("@Reserve3", "");
                    comm.Parameters.AddWithValue("@Reserve4", "");
                    comm.Parameters.AddWithValue("@Melliyat", false);
                    comm.Parameters.AddWithValue("@CityCode", 1218400);
                    comm.Parameters.AddWithValue("@ShakhsType", 0);
                    comm.Parameters.AddWithValue("@KharidarType", 0);
                    comm.Parameters.AddWithValue("@ForoshandehType", 0);
                    comm.Parameters.AddWithValue("@Col_Code_BesInMarkaz", "");
                    comm.Parameters.AddWithValue("@Moien_Code_BesInMarkaz", "");
                    comm.Parameters.AddWithValue("@Tafzili_Code_BesInMarkaz", "");
                    comm.Parameters.AddWithValue("@CustomerGroupId", 0);
                    comm.Parameters.AddWithValue("@CustomerWorkTypeId", 0);
                    comm.Parameters.AddWithValue("@CustomerWorkId", 0);
                    comm.Parameters.AddWithValue("@PakhshCenterId", 0);
                    comm.Parameters.AddWithValue("@PakhshZoneId", 0);
                    comm.Parameters.AddWithValue("@Mobile2", "");
                    comm.Parameters.AddWithValue("@Mobile3", "");
                    comm.Parameters.AddWithValue("@VasetehGroupId", 0);
                    comm.Parameters.AddWithValue("@CreateByUserId", 1); 

                    try
                    {
                        // The connection opens only here, after all parameters are set. Because
                        // the connection has a pending local transaction, SqlClient rejects any
                        // command on it whose Transaction property is not set, which is why both
                        // commands are assigned the transaction.
                        conn.Open();
                        using (SqlTransaction transaction = conn.BeginTransaction())
                        {
                            comm.Transaction = transaction;

                            try
                            {
                                // Run the insert command
                                _Result = Convert.ToInt32(comm.ExecuteScalar());

                                // The Sarfasl row is written only when a Bed code is given. For
                                // Col "103", Moien "01" and Tafzili "0005", SarfaslCode becomes
                                // "103010005" and SarfaslName becomes "FirstName LastName".
                                if (CustData.Col_Code_Bed != "")
                                {
                                    using (SqlCommand comm2 = new SqlCommand())
                                    {

                                        comm2.Transaction = transaction;
                                        comm2.Connection = conn;
                                        comm2.CommandType = CommandType.Text;
                                        comm2.CommandText = "Insert Into Sarfasl (Col_Code,Moien_Code,Tafzili_Code,SarfaslCode,SarfaslName,Eccense_GroupId,GroupsId,CanDelete,Mandeh,Description,ExpenseCenterId) Values (@Col_Code,@Moien_Code,@Tafzili_Code,@SarfaslCode,@SarfaslName,@Eccense_GroupId,@GroupsId,@CanDelete,@Mandeh,@Description,@ExpenseCenterId)";


                                        comm2.Parameters.Clear();
                                        comm2.Parameters.AddWithValue("@Col_Code", CustData.Col_Code_Bed);
                                        comm2.Parameters.AddWithValue("@Moien_Code", CustData.Moien_Code_Bed);
                                        comm2.Parameters.AddWithValue("@Tafzili_Code", CustData.Tafzili_Code_Bed);
                                        comm2.Parameters.AddWithValue("@sarfaslCode", CustData.Col_Code_Bed + CustData.Moien_Code_Bed + CustData.Tafzili_Code_Bed);
                                        comm2.Parameters.AddWithValue("@sarfaslName", CustData.FirstName + " " + CustData.LastName);
                                        comm2.Parameters.AddWithValue("@Eccense_GroupId", 1);
                                        comm2.Parameters.AddWithValue("@GroupsId", 1);
                                        comm2.Parameters.AddWithValue("@CanDelete", 1);
                                        comm2.Parameters.AddWithValue("@Mandeh", CustData.FirstBedBes);
                                        // The new CustomerId is stored as the Sarfasl Description,
                                        // linking the account row to the customer.
                                        comm2.Parameters.AddWithValue("@Description", _Result);
                                        comm2.Parameters.AddWithValue("@ExpenseCenterId", 0);

                                        comm2.ExecuteNonQuery();
                                    }
                                }



                                // The commit comes only after both inserts succeed. Any exception
                                // in either insert rolls back both, so no Customer row is left
                                // without its Sarfasl row.
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                transaction.Rollback();
                                throw;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Also catches failures of conn.Open and BeginTransaction, which happen
                        // before any transaction exists, and rethrows them unchanged.
                        throw;
                    }
                }
            }

            return _Result;
        }

        #endregion Methods :
    }
}
