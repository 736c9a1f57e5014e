/*
 * Defines the in-memory record that the data-access classes read and write: a key number, a name
 * and a status byte, plus the table, column and caption names that tell those classes which table
 * and columns to build SQL against. Each class extends the one before it. BOMasterBasic adds
 * merge, search and related-table settings along with reset and copy helpers, BOMasterDetail adds
 * a code and remarks, and BOMasterGroup adds a nested BOMasterBasic for a parent group. EditMode
 * decides between update and insert on save. A non-zero KeyValue makes key generation reuse that
 * number instead of computing a new one.
 */
using System;
using BasicTools.BOL;
using BasicTools.BLL;

namespace MasterTools.BOL
{
    /// <summary>
    /// BOMaster contains the basic properties shared by
    /// all master entities
    /// 
    /// Master and Details concept, Key to all entities
    /// </summary>
    public class BOMaster
    {
        //Properties for various values
        public long Number { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A status of 1 marks an enabled record, because the enabled-only listing filters on
        /// StatusField = 1.
        /// </summary>
        public byte Status { get; set; }
        //Keys pointers
        public long KeyValue { get; set; }
        //Datas Import
        public bool DataImport { get; set; }
        //Properties for table schema names and caption.
        public virtual string KeyField { get; set; }
        public virtual string NameField { get; set; }
        /// <summary>
        /// When this is left empty, the query builders derive it from NameField by replacing "Name"
        /// with "Status"; for example, "ItemName" gives "ItemStatus".
        /// </summary>
        public virtual string StatusField { get; set; }
        public virtual long MasterNumber { get; set; }
        public virtual string MasterCaption { get; set; }
        /// <summary>
        /// Names starting with CONFIG skip delete validation, and the names MstrItems, MstrLedger
        /// and MstrItemBatch pick extra detail deletes during merging.
        /// </summary>
        public virtual string MasterTableName { get; set; }
        public virtual bool ChangeEnableOnly { get; set; }
        public virtual long PrivilegeNumber { get; set; }
        public virtual string PrivilegeValue { get; set; }
        //Common properties
        public bool EditMode { get; set; }
        /// <summary>
        /// When true, the search listing returns only rows with status 1 and does not apply
        /// SearchCondition.
        /// </summary>
        public virtual bool ListEnabledOnly { get; set; }
        public byte DelConfirmation { get; set; }
    }

    /// <summary>
    /// BOMasterBasic contains any methods for using Basic BOL functions
    /// Clear, ObjectClone
    /// </summary>
    public class BOMasterBasic : BOMaster
    {
        //Merge properties for current
        public long MergeSource { get; set; }
        /// <summary>
        /// Merging rewrites every reference from MergeSource to MergeDestination and then deletes
        /// the MergeSource row.
        /// </summary>
        public long MergeDestination { get; set; }
        //Search extra conditions
        public string SearchCondition { get; set; }
        //Related master tables
        public virtual string[] RelatedMasters { get; set; }

        /// <summary>
        /// Creates the reference names table of master details
        /// </summary>
        public virtual System.Data.DataTable MasterLookup()
        {
                // The base version returns an empty table with no columns; the method is virtual
                // so a subclass can supply its own table.
                return new System.Data.DataTable();
        }

        /// <summary>
        /// Clears all values
        /// </summary>
        public bool Clear()
        {
            try
            {
                // Reads the properties of the runtime type, so properties added by subclasses are
                // reset too.
                System.Reflection.PropertyInfo[] boProperties = this.GetType().GetProperties();
                EditMode = false; DelConfirmation = 0;
                foreach (System.Reflection.PropertyInfo objItem in boProperties)
                {
                    // Properties lacking either a getter or a setter are left alone.
                    if (objItem.CanRead && objItem.CanWrite)
                    {
                        // Matching is by the type's short name in upper case; for example, a long
                        // property has the name Int64 and a bool property has the name Boolean.
                        switch (objItem.PropertyType.Name.ToString().ToUpper())
                        {
                            // Lists, string arrays, the nested Group object and DataTables keep
                            // their values, so Clear neither empties RelatedMasters nor replaces
                            // Group.
                            case "LIST`1":
                                break;
                            case "STRING[]":
                                break;
                            case "BOMASTERBASIC":
                                break;
                            case "DATATABLE":
                                break;
                            case "STRING":
                                // Because KeyField, MasterTableName and the other schema names are
                                // writable strings, they are emptied too and must be set again
                                // before the object is used for another query.
                                objItem.SetValue(this, "", null);
                                break;
                            case "BOOL":
                                objItem.SetValue(this, false, null);
                                break;
                            case "BOOLEAN":
                                objItem.SetValue(this, false, null);
                                break;
                            case "BYTE":
                                objItem.SetValue(this, Convert.ToByte(0), null);
                                break;
                            case "SBYTE":
                                objItem.SetValue(this, Convert.ToSByte(0), null);
                                break;
                            case "DATETIME":
                                // Dates reset to the current time rather than to a minimum value.
                                objItem.SetValue(this, System.Convert.ToDateTime(System.DateTime.Now), null);
                                break;
                            case "DOUBLE":
                                objItem.SetValue(this, Convert.ToDouble(0), null);
                                break;
                            default:
                                // Any remaining type whose direct base type is not Object, such as
                                // Int64 with base ValueType, is given 0. Types deriving directly
                                // from Object are set to null.
                                if (objItem.PropertyType.BaseType.Name.ToUpper() != "OBJECT")
                                {
                                    objItem.SetValue(this, 0, null);
                                }
                                else
                                {
                                    objItem.SetValue(this, null, null);
                                }
                                break;
                        }
                    }
                }
                return true;
            }
            catch
            {
                // If any SetValue fails, the loop ends and the method returns false. Properties
                // already visited stay reset and the rest keep their values.
                return false;
            }
        }
        
        /// <summary>
        /// Returns a copy
        /// </summary>
        public BOMasterBasic ObjectClone()
        {
            try
            {
                // MemberwiseClone makes a shallow copy of the same runtime type, so reference
                // members such as Group and RelatedMasters are shared with the original.
                return (BOMasterBasic)this.MemberwiseClone();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// BOMasterDetails contains any methods for using Details BOL functions
    /// </summary>
    public class BOMasterDetail : BOMasterBasic
    {
        //Properties for various values
        public string Code { get; set; }
        public string Remarks { get; set; }
        public bool RemarksLookup { get; set; }

        //Extra properties not fixed in all tables
        //Properties for table schema names and caption.
        public virtual string CodeField { get; set; }
        public virtual string RemarkField { get; set; }
        
    }

    /// <summary>
    /// BOMasterGroup contains any methods for using Details
    /// Group Reference BOL functions
    /// </summary>
    public class BOMasterGroup : BOMasterDetail
    {
        public BOMasterGroup()
        {
            // The default constructor gives Group an empty object, so Group starts out non-null.
            Group = new BOMasterBasic();
        }

        public BOMasterGroup(BOMasterBasic boBasic)
        {
            // Group refers to the passed object rather than to a copy, so changes made through
            // either reference are seen by both.
            Group = boBasic;
        }

        public virtual BOMasterBasic Group { get; set; }
        //Properties for table schema names and caption.
        public virtual string GroupField { get; set; }
        public virtual bool ListGroupedOnly { get; set; }
    }

    /// <summary>
    /// SearchItemEventArgs contains arguments for handle events
    /// </summary>
    public class SearchItemEventArgs : System.EventArgs
    {
        //Properties
        public long ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
    }
}
