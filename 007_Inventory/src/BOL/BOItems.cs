/*
 * Adds item identity fields to the master settings of BOItemStart and projects them onto the
 * shared BOItemMaster type. Each read of ToMasterBasic builds a new BOItemMaster from the current
 * values.
 */
using MasterTools.BOL;
using System;

namespace Inventory.BOL
{
    public class BOItems : BOItemStart
    {
        public long ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public byte ItemStatus { get; set; }

        public long KeyValue { get; set; }
        public bool DataImport { get; set; }

        public BOItemMaster ToMasterBasic
        {
            get
            {

                BOItemMaster boMasterBasic = new BOItemMaster();
                try
                {

                    boMasterBasic.Number = ItemNumber;
                    boMasterBasic.Name = ItemName;
                    boMasterBasic.EditMode = EditMode;
                    // PrivilegeNumber is virtual, so the subclass value is copied: 11303 for a
                    // BOUnitBasic, 11301 for a BOMstrItems.
                    boMasterBasic.PrivilegeNumber = PrivilegeNumber;

                    boMasterBasic.PrivilegeValue = PrivilegeValue;

                    return boMasterBasic;

                }

                catch (Exception)
                {
                    return null;
                }

            }
        }
    }
}
