/*
 * Reads and writes rows of the MstrMemberClass table by building SQL strings and running them
 * through BLDataAccess. SaveDetails is the entry point for writes: it runs the duplicate check in
 * SaveValidation, then picks EditDetails or InsertDetails by the object's EditMode flag.
 * FindDetails sets that flag only when it loads an existing row. Each method catches exceptions
 * and records them in the shared DAMaster.objErr instead of throwing, so callers check that error
 * after a false or empty result.
 */
namespace Member.DAL
{
    using DataAccess.BLL;
    using MasterTools.BOL;
    using MasterTools.DAL;
    using Member.BOL;
    using System;
    using System.Data;

    public class DAMstrMemberClass : DAMasterBasic
    {
        /// <summary>
        /// Returns false without writing anything when validation fails; when it passes, the result
        /// comes straight from the update or the insert.
        /// </summary>
        public bool SaveDetails(BOMasterBasic boMain)
        {
            bool blnReturn = false;
            try
            {
                if (this.SaveValidation(boMain))
                {
                    // EditMode true means the row already exists, so its stored key is kept and
                    // the row is updated instead of inserted.
                    if (boMain.EditMode)
                    {
                        return this.EditDetails(boMain);
                    }
                    blnReturn = this.InsertDetails(boMain);
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOMasterBasic boMain)
        {
            try
            {
                // Any number the caller set is replaced with the next key from the base class, and
                // the new key stays on boMain where the caller can read it.
                boMain.Number = base.NextKeyNumber(boMain);
                string strQry = "INSERT INTO MstrMemberClass(MemberClassNumber, MemberClassName, MemberClassStatus)";
                // Single quotes are doubled, so a name such as O'Neil is written as the literal
                // 'O''Neil'. Convert.ToString turns a null name into an empty string, and the
                // status is written as an integer.
                strQry = strQry + "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + (Convert.ToString(boMain.Name) ?? string.Empty).Replace("'", "''") + "', " + Convert.ToInt32(boMain.Status) + ")";
                bool blnReturn = BLDataAccess.ExecuteNonQuery(strQry);
                // Copies the data layer's error object so the outcome of this query is visible
                // through DAMaster.objErr.
                DAMaster.objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : InsertDetails", ex.Message);
                return false;
            }
        }

        public bool EditDetails(BOMasterBasic boMain)
        {
            try
            {
                // Unlike the insert, the name is trimmed here, and the status goes through
                // Convert.ToByte, so a status above 255 throws and ends up in the catch below.
                string strQry = "UPDATE MstrMemberClass SET MemberClassName = '" + boMain.Name.ToString().Trim().Replace("'", "''") + "', MemberClassStatus = " + Convert.ToByte(boMain.Status) + " ";
                strQry = strQry + "WHERE (MemberClassNumber = " + boMain.Number + ")";
                bool blnReturn = BLDataAccess.ExecuteNonQuery(strQry);
                DAMaster.objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : EditDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails()
        {
            string strQry;
            DataTable dtResult = new DataTable();
            try
            {
                // Aliasing the columns to NumberColumn and NameColumn gives callers fixed column
                // names, and rows come back in name order.
                strQry = "SELECT MemberClassNumber AS NumberColumn, MemberClassName AS NameColumn ";
                strQry = strQry + "FROM MstrMemberClass ";
                strQry = strQry + "ORDER BY MemberClassName ";
                dtResult = BLDataAccess.ExecuteDataQuery(strQry);
            }
            catch (Exception ex)
            {
                // On failure, the empty DataTable created above is returned.
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : ListDetailsTable", ex.Message);
            }
            return dtResult;
        }

        public BOMasterBasic FindDetails(long lngKeyNumber)
        {
            string strQry;
            DataTable dtResult = new DataTable();
            // A fresh object is returned even when no row matches, with EditMode not set to true,
            // so saving it afterwards takes the insert path.
            BOMasterBasic boMemberClass = new BOMstrMemberClass();
            try
            {
                strQry = "SELECT MemberClassNumber, MemberClassName, MemberClassStatus ";
                strQry = strQry + "FROM MstrMemberClass ";
                strQry = strQry + "WHERE (MemberClassNumber = " + lngKeyNumber + ")";
                dtResult = BLDataAccess.ExecuteDataQuery(strQry);
                if (dtResult.Rows.Count != 0)
                {
                    boMemberClass.EditMode = true;
                    boMemberClass.Number = Convert.ToInt64(dtResult.Rows[0]["MemberClassNumber"]);
                    // The name is trimmed and the status is narrowed to a byte, matching the way
                    // EditDetails writes it.
                    boMemberClass.Name = dtResult.Rows[0]["MemberClassName"].ToString().Trim();
                    boMemberClass.Status = Convert.ToByte(dtResult.Rows[0]["MemberClassStatus"]);
                }
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : FindDetails", ex.Message);
            }
            return boMemberClass;
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                // Removes only the row whose MemberClassNumber equals the given key.
                bool blnReturn = BLDataAccess.ExecuteNonQuery(("DELETE FROM MstrMemberClass WHERE (MemberClassNumber = " + lngKeyNumber) + ")");
                DAMaster.objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOMasterBasic boMstr)
        {
            bool blnValid = true;
            DAMasterValidation daValidation = new DAMasterValidation();
            try
            {
                // The result of CheckValuesDuplication decides whether the save goes ahead, and
                // its error object replaces DAMaster.objErr so the caller of SaveDetails sees why
                // a save was refused.
                blnValid = daValidation.CheckValuesDuplication(boMstr);
                DAMaster.objErr = daValidation.objErr;
                return blnValid;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
