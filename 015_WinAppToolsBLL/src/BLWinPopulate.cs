/*
 * Helpers for WinForms combo boxes and menus: they set a combo box's value and display members,
 * flatten a menu strip into every nested menu item, collect a menu item's separators, and hide a
 * menu item that has no available submenu items. Each helper catches its exceptions and shows them
 * in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms;

namespace WinAppTools.BLL
{
    public class BLWinPopulate
    {
        public static void PopulateCombobox(ComboBox cboPopulate, Int64 MasterNumber)
        {
            try
            {
                // The combo box's data source must expose columns named NumberColumn and
                // SearchFieldName for these members to resolve.
                cboPopulate.ValueMember = "NumberColumn";
                cboPopulate.DisplayMember = "SearchFieldName";
                // ListItems makes autocomplete suggest from the combo box's own items.
                cboPopulate.AutoCompleteSource = AutoCompleteSource.ListItems;

              
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "PopulateCombobox", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        public static List<ToolStripMenuItem> GetMainMenuItems(MenuStrip menuStrip)

        {
            List<ToolStripMenuItem> _MenuItems = new List<ToolStripMenuItem>();

            try
            {

                // Each top-level item is cast to ToolStripMenuItem, so any other item type there
                // throws InvalidCastException, and the catch returns null.
                foreach (ToolStripMenuItem item in menuStrip.Items)

                {

                    // Depth-first, parent before descendants: File, File>Open, File>Recent,
                    // File>Recent>A, then Edit.
                    GetMenuItems(item, _MenuItems);

                }
                return _MenuItems;

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GetMainMenuItems", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null ;
            }
        }

        private static void GetMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items)
        {
            try
            {
                items.Add(item);

                foreach (ToolStripItem childItem in item.DropDownItems)

                {

                    // Separators and other non-menu items are neither added nor descended into.
                    if (childItem is ToolStripMenuItem)

                    {

                       
                        GetMenuItems((ToolStripMenuItem)childItem, items);

                    }
           

                }
            }
            catch (Exception Ex)
            {
                // The error is shown but not rethrown, so the walk goes on with the items added so
                // far.
                MessageBox.Show(Ex.Message, "GetMenuItems", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            }

        }

        /// <summary>
        /// Looks only at direct children of the given item, not at deeper dropdowns.
        /// </summary>
        public static List<ToolStripSeparator> GetMenuSeperators(ToolStripMenuItem menuStrip)
        {
            List<ToolStripSeparator> toolStrips=new List<ToolStripSeparator>();

            try
            {
                foreach (ToolStripItem childItem in menuStrip.DropDownItems)
                {

                    if (childItem is ToolStripSeparator)
                    {

                        toolStrips.Add((ToolStripSeparator)childItem);
                    }

                }
                return toolStrips;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GetMenuSeperators", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
           
        }

        /// <summary>
        /// The item becomes visible only if at least one direct child ToolStripMenuItem is
        /// Available; separators don't count, so an item with only separators or no children is
        /// hidden.
        /// </summary>
        public static void GetMenuSubmenus(ToolStripMenuItem menuStrip)
        {
            bool AvailableStatus=false;

            try
            {

                foreach (ToolStripItem childItem in menuStrip.DropDownItems)
                {

                    if (childItem is ToolStripMenuItem)
                    {
                        if (childItem.Available)
                        {
                            AvailableStatus = true;
                        }
                    }


                }
                menuStrip.Visible = AvailableStatus;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "GetMenuSubmenus", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            }

        }

    }
}
