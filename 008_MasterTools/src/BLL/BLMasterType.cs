/*
 * Declares two parameterless delegate types: one producing a master entry, one producing a
 * listing.
 */
using System.Windows.Forms;
using MasterTools.DAL;
using MasterTools.BOL;
using DataAccess.BLL;
using BasicTools.BLL;
using System.Data;



namespace MasterTools.BLL
{
    public delegate BOMasterBasic CreateMasterEntry();
    public delegate DataTable ShowMasterListing();
}
