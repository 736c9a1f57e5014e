/*
 * Reads and writes the per-series transaction numbering stored in ConfigTransNumber, always scoped
 * to the year in BOGlobal.YearNumber. FindDetails returns one row per transaction type in a group,
 * with that type's next number and last date for a series. SaveDetails takes a table with those
 * same column names and writes each row back with an UPDATE. This means the table read by
 * FindDetails can be edited and passed straight back.
 */
using System;
using System.Data;
using DataAccess.BLL;
using MasterTools.DAL;
using BasicTools.BLL;

namespace GeneralTools.DAL
{
	public class DASeriesNumber:DAMasterBasic
	{
        public bool SaveDetails(DataTable boMain, int intSeriesNumber)
		{
			string strSql="";
			bool success=false;
			string strDate = "";
			int intYearNumber = 0;
			int intTransTypeNumber = 0;
			long lngTransactionNumber = 0;
		    DAMstrSeries daSeries = new DAMstrSeries();

			try
            {
                // The year comes from global state, so only the numbering of the currently
                // selected year is changed.
                intYearNumber = BasicTools.BOL.BOGlobal.YearNumber;

                // Each row issues its own UPDATE; success is false once any row has failed, and an empty
                // table returns false.
                for (int i = 0; i < boMain.Rows.Count; ++i)
                {
                    intTransTypeNumber = BasicTools.BLL.BLCommon.UnboxByte(boMain.Rows[i]["TransTypeNumber"]);
                    lngTransactionNumber = BasicTools.BLL.BLCommon.UnboxLongInt(boMain.Rows[i]["TransNextNumber"]);
                    strDate = boMain.Rows[i]["TransLastDate"].ToString();
                    // The result is concatenated into the SQL without quotes, so it must already
                    // be a complete SQL date value.
                    strDate = BasicTools.BLL.BLCommon.UnboxDateString(strDate);

                    // An UPDATE only changes rows that already exist: a type with no
                    // ConfigTransNumber row for this series and year gets no row created here.
                    strSql = "UPDATE ConfigTransNumber ";
                    strSql += "SET TransactionNumber = " + lngTransactionNumber + ", TransactionDate = " + strDate + " ";
                    strSql += "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + intYearNumber + ")";
                    // Example: rows returning true, false, true give success true, then false,
                    // then true && false = false. objErr is overwritten on every pass, so only the
                    // last row's error remains.
                    success = BLDataAccess.ExecuteNonQuery(strSql) && (i == 0 || success);
                    objErr = BLDataAccess.objErr;
                }
                
 				return success;
			}

			catch(Exception ex)
			{
				objErr.SetError(-1,"DASeriesNumber : SaveDetails", ex.Message);
				return false;
			}
		}

        public DataTable FindDetails(int intTransTypeGroup, int intSeriesNumber)
		{
			string strSql;
            int intYearNumber = 0;
			DataTable tblMain= new DataTable();
			try
			{
				intYearNumber = BasicTools.BOL.BOGlobal.YearNumber;

				// The LEFT OUTER JOIN keeps every type in the group. A type with no numbering row
				// for this series and year still appears, with null TransNextNumber and
				// TransLastDate.
				strSql = "SELECT ConfigTransType.TransTypeNumber, ConfigTransType.TransTypeName, TransSeriesNumber.TransactionNumber AS TransNextNumber, TransSeriesNumber.TransactionDate AS TransLastDate ";
				strSql += "FROM ConfigTransType LEFT OUTER JOIN (SELECT TransTypeNumber, TransactionNumber, TransactionDate FROM ConfigTransNumber ";
				strSql += "WHERE (SeriesNumber = " + intSeriesNumber + ") AND (YearNumber = " + intYearNumber + ")) AS TransSeriesNumber ON ConfigTransType.TransTypeNumber = TransSeriesNumber.TransTypeNumber ";
				strSql += "WHERE (ConfigTransType.TransTypeGroup = " + intTransTypeGroup + ")";
				tblMain = BLDataAccess.ExecuteDataQuery(strSql);
				objErr = BLDataAccess.objErr;
 				return tblMain;
			}

			catch(Exception ex)
			{
				objErr.SetError(-1,"DASeriesNumber : FindDetails", ex.Message);
				return null;
			}
		}
	}
}
