/*
 * Stores application settings as named rows in the Setup1 table, each with a Name and separate
 * integer, decimal, boolean, date and string value columns. The Update methods change one typed
 * column of the row with the given name and never add a row. Each Get method reads one typed
 * column by name. When the name has no row, the Get method inserts one holding that type's default
 * and returns the default, so a setting is created the first time it is read. The Insert methods
 * run on a SqlCommand passed in by the Get methods, reusing that command's still-open connection.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace SoldeNia.MODEL.DA
{
    /// <summary>
    /// Holds only the connection string. Every method opens a connection of its own, so one
    /// instance can serve any sequence of calls.
    /// </summary>
    public class SoftwareSettingDA
    {
        //******************************************************************Methods***********************************************
        //============================== Var ========================
        String _ConSTR;
        //============================== Construct ================
        public SoftwareSettingDA()
        {
            // Taken from the MyConstring config entry when the object is created.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        //-----------------------UpdateId--------------------------------------
        public void UpdateId(String Name, int IntegerValue)
        {
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Rows are matched by Name only. When no row has that name, zero rows are
                    // affected and no error is raised, so the setting must exist first, for
                    // example after a GetIdByName call.
                    var Cmd = "update Setup1 set IntegerValue=@IntegerValue  where Name=@Name";
                    db.Execute(Cmd, new { Name = Name, IntegerValue = IntegerValue }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex) { throw; }
        }
        //-----------------------UpdateDecimal--------------------------------------
        public void UpdateDecimal(String Name, decimal DecimalValue)
        {
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Only an existing row's DecimalValue changes; the other typed columns keep
                    // their values.
                    var Cmd = "update Setup1 set DecimalValue=@DecimalValue  where Name=@Name";
                    db.Execute(Cmd, new { Name = Name, DecimalValue = DecimalValue }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex) { throw; }
        }
        //-----------------------UpdateBool--------------------------------------
        public void UpdateBool(String Name, Boolean BooleanValue)
        {
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The bool is sent as a bit parameter, and nothing is written if the name has
                    // no row.
                    var Cmd = "update Setup1 set BooleanValue=@BooleanValue  where Name=@Name";
                    db.Execute(Cmd, new { Name = Name, BooleanValue = BooleanValue }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex) { throw; }
        }
        //-----------------------UpdateDate--------------------------------------
        public void UpdateDate(String Name, DateTime DateValue)
        {
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // The full DateTime, time part included, is stored; an unknown name changes
                    // nothing.
                    var Cmd = "update Setup1 set DateValue=@DateValue  where Name=@Name";
                    db.Execute(Cmd, new { Name = Name, DateValue = DateValue }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex) { throw; }
        }
        //-----------------------UpdateString--------------------------------------
        public void UpdateString(String Name, String StringValue)
        {
            try
            {
                using (IDbConnection db = new SqlConnection(_ConSTR))
                {
                    // Passing null writes NULL into StringValue. As with the other updates, an
                    // unknown name changes nothing.
                    var Cmd = "update Setup1 set StringValue=@StringValue  where Name=@Name";
                    db.Execute(Cmd, new { Name = Name, StringValue = StringValue }, commandType: CommandType.Text);
                }
            }
            catch (Exception ex) { throw; }
        }
        //-----------------------InsertInteger--------------------------------------
        public void InsertInteger(String Name, int IntegerValue, SqlCommand theCommand)
        {
            // theCommand must already have an open connection with no open reader on it. Its
            // previous text and parameters are replaced here.
            theCommand.CommandText = "Insert Into Setup1  (Name,IntegerValue ) Values  (@Name,@IntegerValue)";
            // Clearing first drops the @Name parameter left by the calling Get method, so the
            // parameter set matches this INSERT only.
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@IntegerValue", IntegerValue);
            // Only Name and IntegerValue are supplied, so the other value columns receive the
            // table's defaults for an insert.
            theCommand.ExecuteNonQuery();
        }
        //-----------------------GetIdByName--------------------------------------
        public int GetIdByName(String Setup1Name)
        {
            // 0 is returned for a missing or NULL value and is also the value written when the
            // name is new.
            int IntegerValue = 0;
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    // Despite the method name, this reads the setting's IntegerValue, not a row
                    // id.
                    theCommand.CommandText = "select IntegerValue from Setup1 where Name=@Name";
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@Name", Setup1Name);
                    try
                    {
                        theConnection.Open();
                        using (SqlDataReader theDataReader = theCommand.ExecuteReader())
                        {
                            // Read moves to the first matching row if there is one; if a name
                            // appears twice, only that first row is used.
                            theDataReader.Read();
                            // HasRows separates a missing name from a row whose value is NULL. A
                            // NULL keeps the default 0 and inserts nothing.
                            if (theDataReader.HasRows)
                            {
                                int Ordinal;
                                Ordinal = theDataReader.GetOrdinal("IntegerValue");
                                if (!theDataReader.IsDBNull(Ordinal))
                                    IntegerValue = Convert.ToInt32(theDataReader[Ordinal]);
                            }
                            else
                            {
                                // The reader has to be closed before the same connection runs
                                // another command, which is why this happens before the insert
                                // rather than at the end of the using block.
                                theDataReader.Close();
                                // The insert reuses the open connection and the name just looked
                                // up, so the next read finds the row.
                                InsertInteger(Setup1Name, IntegerValue, theCommand);
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
            }
            // Example: an unknown name returns 0 and leaves a new row with IntegerValue 0, after
            // which UpdateId on that name takes effect.
            return IntegerValue;
        }
        //-----------------------InsertDecimal--------------------------------------
        public void InsertDecimal(String Name, decimal DecimalValue, SqlCommand theCommand)
        {
            // Same contract as InsertInteger: theCommand needs an open connection, and its text
            // and parameters are overwritten.
            theCommand.CommandText = "Insert Into Setup1  (Name,DecimalValue ) Values  (@Name,@DecimalValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@DecimalValue", DecimalValue);
            theCommand.ExecuteNonQuery();
        }
        //-----------------------GetDecimalByName--------------------------------------
        public decimal GetDecimalByName(String Setup1Name)
        {
            // A new name gets 0 returned and stored, while a NULL DecimalValue also gives 0 but
            // inserts nothing.
            decimal DecimalValue;
            DecimalValue = 0;
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    theCommand.CommandText = "select DecimalValue from Setup1 where Name=@Name";
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@Name", Setup1Name);
                    try
                    {
                        theConnection.Open();
                        using (SqlDataReader theDataReader = theCommand.ExecuteReader())
                        {
                            // Only the first matching row is read, as in GetIdByName.
                            theDataReader.Read();
                            if (theDataReader.HasRows)
                            {
                                int Ordinal;
                                Ordinal = theDataReader.GetOrdinal("DecimalValue");
                                if (!theDataReader.IsDBNull(Ordinal))
                                    DecimalValue = Convert.ToDecimal(theDataReader[Ordinal]);
                            }
                            else
                            {
                                theDataReader.Close();
                                // Adds the missing setting with DecimalValue 0 on the same open
                                // connection.
                                InsertDecimal(Setup1Name, DecimalValue, theCommand);
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
            }
            return DecimalValue;
        }
        //-----------------------InsertString--------------------------------------
        public void InsertString(string Name, string StringValue, SqlCommand theCommand)
        {
            // Writes only Name and StringValue, using the connection already open on theCommand.
            theCommand.CommandText = "Insert Into Setup1  (Name,StringValue ) Values  (@Name,@StringValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@StringValue", StringValue);
            theCommand.ExecuteNonQuery();
        }
        //-----------------------GetStringByName--------------------------------------
        public String GetStringByName(String Setup1Name)
        {
            // An empty string is both the result for a missing or NULL value and the text stored
            // for a new name.
            String StringValue = "";
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    theCommand.CommandText = "select StringValue from Setup1 where Name=@Name";
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@Name", Setup1Name);
                    try
                    {
                        theConnection.Open();
                        using (SqlDataReader theDataReader = theCommand.ExecuteReader())
                        {
                            theDataReader.Read();
                            if (theDataReader.HasRows)
                            {
                                int Ordinal;
                                Ordinal = theDataReader.GetOrdinal("StringValue");
                                if (!theDataReader.IsDBNull(Ordinal))
                                    StringValue = Convert.ToString(theDataReader[Ordinal]);
                            }
                            else
                            {
                                theDataReader.Close();
                                // New names are stored with an empty StringValue rather than NULL,
                                // so a later read returns "" from the row itself.
                                InsertString(Setup1Name, StringValue, theCommand);
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
            }
            return StringValue;
        }
        //-----------------------InsertDate--------------------------------------
        public void InsertDate(String Name, DateTime DateValue, SqlCommand theCommand)
        {
            // Stores the given date under the name, replacing theCommand's text and parameters.
            theCommand.CommandText = "Insert Into Setup1  (Name,DateValue ) Values  (@Name,@DateValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@DateValue", DateValue);
            theCommand.ExecuteNonQuery();
        }
        //-----------------------GetDateByName--------------------------------------
        public DateTime GetDateByName(String Setup1Name)
        {
            // Unlike the other getters, the default is the current local time at the moment of the
            // call. A NULL DateValue and a new setting therefore both return that moment.
            DateTime DateValue = DateTime.Now;
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    theCommand.CommandText = "select DateValue from Setup1 where Name=@Name";
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@Name", Setup1Name);
                    try
                    {
                        theConnection.Open();
                        using (SqlDataReader theDataReader = theCommand.ExecuteReader())
                        {
                            theDataReader.Read();
                            if (theDataReader.HasRows)
                            {
                                int Ordinal;
                                Ordinal = theDataReader.GetOrdinal("DateValue");
                                if (!theDataReader.IsDBNull(Ordinal))
                                    DateValue = Convert.ToDateTime(theDataReader[Ordinal]);
                            }
                            else
                            {
                                theDataReader.Close();
                                // The first read of an unknown date setting fixes the stored value
                                // to the time of that read.
                                InsertDate(Setup1Name, DateValue, theCommand);
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
            }
            return DateValue;
        }
        //-----------------------InsertBoolean--------------------------------------
        public void InsertBoolean(string Name, Boolean BooleanValue, SqlCommand theCommand)
        {
            // Same pattern as the other inserters, filling only Name and BooleanValue.
            theCommand.CommandText = "Insert Into Setup1  (Name,BooleanValue ) Values  (@Name,@BooleanValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@BooleanValue", BooleanValue);
            theCommand.ExecuteNonQuery();
        }
        //-----------------------GetBoolByName--------------------------------------
        public Boolean GetBoolByName(String Setup1Name)
        {
            // false is returned for a missing or NULL value and stored for a new name.
            Boolean BooleanValue = false;
            using (SqlConnection theConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theCommand = new SqlCommand())
                {
                    theCommand.Connection = theConnection;
                    theCommand.CommandType = CommandType.Text;
                    theCommand.CommandText = "select BooleanValue from Setup1 where Name=@Name";
                    theCommand.Parameters.Clear();
                    theCommand.Parameters.AddWithValue("@Name", Setup1Name);
                    try
                    {
                        theConnection.Open();
                        using (SqlDataReader theDataReader = theCommand.ExecuteReader())
                        {
                            theDataReader.Read();
                            if (theDataReader.HasRows)
                            {
                                int Ordinal;
                                Ordinal = theDataReader.GetOrdinal("BooleanValue");
                                if (!theDataReader.IsDBNull(Ordinal))
                                    BooleanValue = Convert.ToBoolean(theDataReader[Ordinal]);
                            }
                            else
                            {
                                theDataReader.Close();
                                // Creates the row with BooleanValue false, so later UpdateBool
                                // calls on this name take effect.
                                InsertBoolean(Setup1Name, BooleanValue, theCommand);
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
            }
            return BooleanValue;
        }
    }
}
