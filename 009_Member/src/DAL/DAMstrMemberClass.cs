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
        public bool SaveDetails(BOMasterBasic boMain)
        {
            bool flag = false;
            try
            {
                if (this.SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        return this.EditDetails(boMain);
                    }
                    flag = this.InsertDetails(boMain);
                }
                return flag;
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
                boMain.Number = base.NextKeyNumber((BOMaster) boMain);
                string str = "INSERT INTO MstrMemberClass(MemberClassNumber, MemberClassName, MemberClassStatus)";
                str = str + "VALUES (" + Convert.ToInt32(boMain.Number) + ", '" + (Convert.ToString(boMain.Name) ?? string.Empty).Replace("'", "''") + "', " + Convert.ToInt32(boMain.Status) + ")";
                bool flag = BLDataAccess.ExecuteNonQuery(str);
                DAMaster.objErr = BLDataAccess.objErr;
                return flag;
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
                string str = "UPDATE MstrMemberClass SET MemberClassName = '" + boMain.Name.ToString().Trim().Replace("'", "''") + "', MemberClassStatus = " + Convert.ToByte(boMain.Status) + " ";
                str = str + "WHERE (MemberClassNumber = " + boMain.Number + ")";
                bool flag = BLDataAccess.ExecuteNonQuery(str);
                DAMaster.objErr = BLDataAccess.objErr;
                return flag;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : EditDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails()
        {
            string str;
            DataTable table = new DataTable();
            try
            {
                str = "SELECT MemberClassNumber AS NumberColumn, MemberClassName AS NameColumn ";
                str = str + "FROM MstrMemberClass ";
                str = str + "ORDER BY MemberClassName ";
                table = BLDataAccess.ExecuteDataQuery(str);
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : ListDetailsTable", ex.Message);
            }
            return table;
        }

        public BOMasterBasic FindDetails(long lngKeyNumber)
        {
            string str;
            DataTable table = new DataTable();
            BOMasterBasic basic = new BOMstrMemberClass();
            try
            {
                str = "SELECT MemberClassNumber, MemberClassName, MemberClassStatus ";
                str = str + "FROM MstrMemberClass ";
                str = str + "WHERE (MemberClassNumber = " + lngKeyNumber + ")";
                table = BLDataAccess.ExecuteDataQuery(str);
                if (table.Rows.Count != 0)
                {
                    basic.EditMode = true;
                    basic.Number = Convert.ToInt64(table.Rows[0]["MemberClassNumber"]);
                    basic.Name = table.Rows[0]["MemberClassName"].ToString().Trim();
                    basic.Status = Convert.ToByte(table.Rows[0]["MemberClassStatus"]);
                }
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : FindDetails", ex.Message);
            }
            return basic;
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                bool flag = BLDataAccess.ExecuteNonQuery(("DELETE FROM MstrMemberClass WHERE (MemberClassNumber = " + lngKeyNumber) + ")");
                DAMaster.objErr = BLDataAccess.objErr;
                return flag;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(BOMasterBasic boMstr)
        {
            bool flag = true;
            DAMasterValidation validation = new DAMasterValidation();
            try
            {
                flag = validation.CheckValuesDuplication(boMstr);
                DAMaster.objErr = validation.objErr;
                return flag;
            }
            catch (Exception ex)
            {
                DAMaster.objErr.SetError(-1, "DAMstrMemberClass : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
