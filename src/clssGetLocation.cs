/*
 * Reads the enabled web sources and their marker pairs from the database, then downloads each
 * source's text in SourceOrder. For every column of the Info table, it cuts out the text between
 * that column's start and end markers. The first source that yields any non-empty value ends the
 * search, and the collected values are inserted as one Info row stamped with the server date.
 * funStart also checks DataApplicationVer for a higher AppRank of the same AppName and publishes
 * any update details through clssFixed. Extraction depends on the binding sources that funGetData
 * and funGetColumnName fill, so those calls must come first.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace DesApplication
{
    public class clssGetLocation
    {

        /// <summary>
        /// bindSource holds the enabled DataSource rows sorted by SourceOrder. bindSourceNode holds
        /// the marker rows, which funGetAllUserLocation refilters for each lookup. bindInfoColumns
        /// holds the Info table's column schema rows.
        /// </summary>
        BindingSource bindSource = new BindingSource();
        BindingSource bindSourceNode = new BindingSource();
        BindingSource bindInfoColumns = new BindingSource();

        /// <summary>
        /// Maps each Info column name to the text extracted for it; funSave reads its values only
        /// from here.
        /// </summary>
        DataTable dtInfo = new DataTable("dtInfo");

        SqlConnection dbConnectionLocal = new SqlConnection();

        public clssGetLocation()
        {
            //Close any open connections before attempting to open a connection
            dbConnectionLocal.Close();
            // While this connection is closed, each adapter's Fill opens and closes it by itself;
            // only funSave opens it explicitly.
            dbConnectionLocal.ConnectionString = clssFixed.dbConnectionString;

            dtInfo.Columns.Add(new DataColumn("InfoColumn", typeof(string)));
            dtInfo.Columns.Add(new DataColumn("InfoData", typeof(string)));
        }

        public void funStart()
        {
            try
            {
                // The sources, nodes and Info columns must be loaded before dtInfo rows and
                // extraction below. An exception from funGetData or funGetColumnName jumps to the
                // outer catch and skips funSave.
                funGetData();
                funGetColumnName();
                funGetUpdate();
                // Adds one dtInfo row per Info column, with an empty value; columns that no node
                // matches stay empty.
                foreach (DataRowView rvColumn in bindInfoColumns)
                {
                    dtInfo.Rows.Add(new object[] { rvColumn["COLUMN_NAME"], "" });
                }

                bool isLoation = false;
                // Sources are tried in SourceOrder. A failed download or parse only drops that
                // source, and shows it in test mode.
                foreach (DataRowView rv in bindSource)
                {
                    isLoation = false;
                    try
                    {
                        string strData;
                        using (WebClient web = new WebClient()) strData = web.DownloadString(rv["SourceAdress"].ToString());
                        string strSourceNo = rv["SourceNo"].ToString();

                        // Every column is tried against the same downloaded text, and a matching
                        // column's value is overwritten.
                        foreach (DataRow dr in dtInfo.Rows)
                        {
                            string newIfo = "";
                            if (funGetAllUserLocation(strData, strSourceNo, dr["InfoColumn"].ToString(), ref newIfo))
                            {
                                dr["InfoData"] = newIfo;
                                // Only a non-empty value stops the search; an empty match between
                                // adjacent markers is stored but the next source is still tried.
                                if (newIfo != "") isLoation = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (clssFixed.isTest) MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                    }

                    if (isLoation)
                    {
                        break;
                    }
                }
                // Runs even if every source failed, so a row of empty strings can still be
                // inserted.
                funSave();
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest) MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        void funGetData()
        {
            DataTable dt = new DataTable("dt");
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM DataSource Where SourceIsUse = 1 ", dbConnectionLocal);
            da.Fill(dt);
            bindSource.DataSource = dt;
            bindSource.Sort = "SourceOrder";

            DataTable dtNode = new DataTable("dtN");
            SqlDataAdapter daNode = new SqlDataAdapter("SELECT * FROM DataSourceNode", dbConnectionLocal);
            daNode.Fill(dtNode);
            bindSourceNode.DataSource = dtNode;

        }

        void funGetColumnName()
        {
            DataTable dt = new DataTable("dtN");
            // Each returned row's COLUMN_NAME becomes a key in dtInfo.
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = N'Info'", dbConnectionLocal);
            da.Fill(dt);
            bindInfoColumns.DataSource = dt;
        }

        /// <summary>
        /// Finds this app's row by clssFixed.AppNo, then any row with the same AppName and a larger
        /// AppRank, taking the highest. For example, with current rank 3 and rows ranked 4 and 6,
        /// row 6's AppVer and decrypted AppUpdatSite are published. If no row matches, clssFixed is
        /// left untouched.
        /// </summary>
        void funGetUpdate()
        {
            try
            {
                DataTable dtAppVer = new DataTable("dtN");
                SqlDataAdapter daAppVer = new SqlDataAdapter("SELECT * FROM DataApplicationVer", dbConnectionLocal);
                daAppVer.Fill(dtAppVer);
                BindingSource bindAppVer = new BindingSource();
                bindAppVer.DataSource = dtAppVer;
                if (bindAppVer.Count > 0)
                {
                    bindAppVer.Filter = "AppNo = " + clssFixed.AppNo + " ";
                    if (bindAppVer.Count > 0)
                    {
                        DataRowView rvNew = (DataRowView)bindAppVer.Current;
                        string strNewAppName = rvNew["AppName"].ToString();
                        // AppRank must fit in a 16-bit integer; otherwise the exception is caught
                        // below and no update is set.
                        int intNewAppRank = Convert.ToInt16(rvNew["AppRank"]);


                        bindAppVer.Filter = "AppName = '" + strNewAppName.Replace("'", "''") + "' And AppRank > " + intNewAppRank + "  ";
                        // Sorting descending makes Current the highest remaining rank.
                        bindAppVer.Sort = "AppRank DESC";
                        if (bindAppVer.Count > 0)
                        {
                            DataRowView rvNewUpdate = (DataRowView)bindAppVer.Current;
                            clssEncryptDecrypt clssEncrypt = new clssEncryptDecrypt();
                            clssFixed.AppUpdateWebSite = clssEncrypt.DecryptIt(rvNewUpdate["AppUpdatSite"].ToString());
                            clssFixed.AppUpdate = rvNewUpdate["AppVer"].ToString();
                            clssFixed.IsAppUpdate = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest) MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Filters the nodes to this source and column, then returns the text between SourceStart
        /// and the first SourceEnd after it. Example: data "&lt;b&gt;Paris&lt;/b&gt;" with markers
        /// "&lt;b&gt;" and "&lt;/b&gt;" gives s=0, a1=3, e=8, a2=5, result "Paris". On false,
        /// strNewIfo keeps its prior value.
        /// </summary>
        bool funGetAllUserLocation(string strData, string strSourceNo, string strColName, ref string strNewIfo)
        {
            try
            {
                // SourceNo is inserted unquoted, so it is compared as a number; quotes in the
                // column name are doubled.
                bindSourceNode.Filter = "SourceNo = " + strSourceNo + " And SourceNodeName = '" + strColName.Replace("'", "''") + "' ";
                DataRowView rv = (DataRowView)bindSourceNode.Current;

                if (bindSourceNode.Count > 0)
                {
                    string strSourceStart = rv["SourceStart"].ToString();
                    string strSourceEnd = rv["SourceEnd"].ToString();

                    int s = 0;
                    int e = 0;

                    int a1 = 0;
                    int a2 = 0;

                    s = strData.IndexOf(strSourceStart);
                    // A missing start marker returns false; a missing end marker gives e=-1 and a
                    // negative length, which throws and returns false.
                    if (s == -1) return false;
                    // Searching after the start marker lets identical start and end markers still
                    // bracket a value.
                    e = strData.IndexOf(strSourceEnd, s + strSourceStart.Length);

                    a1 = s + strSourceStart.Length;
                    a2 = e - a1;

                    strNewIfo = strData.Substring(a1, a2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest) MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                return false;
            }
        }

        void funSave()
        {
            try
            {

                // ExecuteNonQuery needs an open connection; the finally block closes it whether or
                // not the insert succeeds.
                if (dbConnectionLocal.State != ConnectionState.Open) dbConnectionLocal.Open();

                // InfoDate comes from the server's GETDATE, not the client clock.
                SqlCommand myCommand = new SqlCommand(
                    "  BEGIN TRANSACTION; INSERT INTO Info (InfoIP, InfoCountry, InfoCity, InfoDate, InfoAddition1, InfoAddition2, InfoAddition3)  VALUES (@InfoIP, @InfoCountry, @InfoCity,  CONVERT(DATETIME, GETDATE(), 103) , @InfoAddition1, @InfoAddition2, @InfoAddition3)  COMMIT; "
                                                , dbConnectionLocal);
                // Each value is the first dtInfo row with that name. A name that is not an Info
                // column makes the [0] index throw, so nothing is inserted.
                myCommand.Parameters.AddWithValue("@InfoIP", dtInfo.Select("InfoColumn = 'InfoIP' ")[0]["InfoData"].ToString());
                myCommand.Parameters.AddWithValue("@InfoCountry", dtInfo.Select("InfoColumn = 'InfoCountry' ")[0]["InfoData"].ToString());
                myCommand.Parameters.AddWithValue("@InfoCity", dtInfo.Select("InfoColumn = 'InfoCity' ")[0]["InfoData"].ToString());
                myCommand.Parameters.AddWithValue("@InfoAddition1", dtInfo.Select("InfoColumn = 'InfoAddition1' ")[0]["InfoData"].ToString());
                myCommand.Parameters.AddWithValue("@InfoAddition2", dtInfo.Select("InfoColumn = 'InfoAddition2' ")[0]["InfoData"].ToString());
                myCommand.Parameters.AddWithValue("@InfoAddition3", dtInfo.Select("InfoColumn = 'InfoAddition3' ")[0]["InfoData"].ToString());
                // InfoCountry is published before the insert runs, so clssFixed keeps it even if
                // the insert fails.
                clssFixed.InfoCountry = dtInfo.Select("InfoColumn = 'InfoCountry' ")[0]["InfoData"].ToString();

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest) MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                dbConnectionLocal.Close();
            }
        }

    }
}
