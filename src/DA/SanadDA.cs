/*
 * Builds ledger-detail listings by joining Sanad headers to their SanadDetail lines, keeping only
 * StatusId 1 and ordering by date and the two document numbers. The SQL gives each line its own
 * Bed minus Bes as an absolute Mandeh plus a side label in Tashkhis. The C# loop then rewrites
 * those two fields into a balance carried from line to line. A second query returns the SanadIndex
 * rows (invoice and check ids) for the same set of documents, so one Criteria string can be passed
 * to both methods and the results matched by SanadId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using SoldeNia.MODEL.DTO;
using SoldeNia.MODEL.DATA;
namespace SoldeNia.MODEL.DA
{
    public class SanadDA
    {
        //============================== Var ========================
        String _ConSTR;
        //============================== Constructor ================
        public SanadDA()
        {
            // Read from the MyConstring config entry once per instance; each query opens its own
            // connection with it.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //----------------------------Methods--------------------------------------
        //-----------------------FindMororeHesabHaRizList--------------------------------------
        public List<MororeHesabhaRizDTO> FindMororeHesabHaRizList(string Criteria)
        {
            List<MororeHesabhaRizDTO> theList = new List<MororeHesabhaRizDTO>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Criteria lands after WHERE (dbo.Sanad.StatusId = 1) and before ORDER BY, so
                    // it must start with AND or be empty. SanadNumber joins the two number parts:
                    // 12 and 0 give "12", while 12 and 3 give "12/3".
                    var Cmd = "SELECT    TOP (100) PERCENT dbo.Sanad.SanadId, dbo.Sanad.SanadDate,  " +
                          "dbo.Sanad.Sanadnumber1, " +
                          "dbo.Sanad.Sanadnumber2,  " +
                          "CAST((case when sanadnumber2 = 0 then cast(sanadnumber1 as varchar(10))   " +
                          "else cast(sanadnumber1 as varchar(10)) + '/' + cast(sanadnumber2 as varchar(5)) end) as varchar(15)) " +
                          "AS SanadNumber,   " +
                          "dbo.SanadDetail.CommentLine,  " +
                          "dbo.SanadDetail.Bed,  " +
                          "dbo.SanadDetail.Bes,  " +
                          "cast(case when dbo.SanadDetail.Bed - dbo.SanadDetail.Bes < 0 then (-1) * (dbo.SanadDetail.Bed - dbo.SanadDetail.Bes)  " +
                          "else dbo.SanadDetail.Bed - dbo.SanadDetail.Bes end as decimal)  as Mandeh,   " +
                          "cast(case when dbo.SanadDetail.Bed - dbo.SanadDetail.Bes < 0 then 'بس' " +
                          "when dbo.SanadDetail.Bed - dbo.SanadDetail.Bes > 0 " +
                          "then 'بد' else  '---' end as varchar(5)) as Tashkhis , "+
                          "dbo.SanadDetail.Col_Code, dbo.SanadDetail.Moien_Code, dbo.SanadDetail.Tafzili_Code "+
                          " FROM         dbo.Sanad INNER JOIN  "+
                          "dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId " +
                          "WHERE (dbo.Sanad.StatusId = 1) " + Criteria + " "+
                          "ORDER BY dbo.Sanad.SanadDate, dbo.Sanad.SanadNumber1, dbo.Sanad.SanadNumber2 ";
                    // At this point each row's Mandeh and Tashkhis describe that line alone, not a
                    // running total.
                    theList = db.Query<MororeHesabhaRizDTO>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // With zero or one row there is nothing to carry, so a single line keeps its own
            // balance.
            if (theList.Count > 1)
            {
                decimal SumBedBes = 0;
                // The first row seeds the balance, and each later row adds its Bed minus Bes to
                // the previous row's signed balance. That signed balance is rebuilt from the
                // stored absolute Mandeh and its label. Example: rows (Bed 100, Bes 0), (0, 150),
                // (30, 0) give 100 'بد', then 100 - 150 = -50 stored as 50 'بس', then -50 + 30 =
                // -20 stored as 20 'بس'.
                for (int i = 1; i < theList.Count; i++)
                {
                    // Any label other than 'بد', including '---', takes the negative branch. For
                    // '---' the previous Mandeh is 0, so the sign has no effect.
                    if (theList[i - 1].Tashkhis == "بد")
                        SumBedBes = theList[i - 1].Mandeh + theList[i].Bed - theList[i].Bes;
                    else
                        SumBedBes = -1 * theList[i - 1].Mandeh + theList[i].Bed - theList[i].Bes;
                    // Mandeh is kept non-negative and the sign lives only in Tashkhis. The next
                    // iteration reads both fields, so they must always be updated together.
                    theList[i].Mandeh = Math.Abs(SumBedBes);
                    if (SumBedBes > 0)
                        theList[i].Tashkhis = "بد";
                    else
                        if (SumBedBes < 0)
                            theList[i].Tashkhis = "بس";
                        else
                            theList[i].Tashkhis = "---";
                }
            }
            return theList;
        }
        //-----------------------FindMororeHesabHaRizSanadIndexList--------------------------------------
        public List<MororeHesabhaRizSanadIndexDATA> FindMororeHesabHaRizSanadIndexList(string Criteria)
        {
            List<MororeHesabhaRizSanadIndexDATA> theList = new List<MororeHesabhaRizSanadIndexDATA>();
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Uses the same join and StatusId filter as FindMororeHesabHaRizList, wrapped
                    // as a subquery of SanadIds, so the same Criteria starting with AND selects
                    // the same documents. IN ignores repeated ids, so a document with many detail
                    // lines does not multiply its SanadIndex rows.
                    var Cmd = "SELECT     SanadId, InvoiceId, CheckId" +
                          "  FROM         dbo.SanadIndex" +
                          "  WHERE     (SanadId IN" +
                          " (SELECT     TOP (100) PERCENT dbo.Sanad.SanadId" +
                          "   FROM         dbo.Sanad INNER JOIN" +
                          "                      dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId" +
                          "   WHERE     (dbo.Sanad.StatusId = 1) "+Criteria+"))";
                    theList = db.Query<MororeHesabhaRizSanadIndexDATA>(Cmd, commandType: CommandType.Text).ToList();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return theList;
        }
    }
}
