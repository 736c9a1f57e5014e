/*
 * Defines the service transaction grid layout as a fixed table of strings. Each of the 26 rows
 * holds a data field name, a position taken from the matching eColTransService member, a header
 * caption, a width, and a fifth value. Only the PriceInclusive row fills that fifth value.
 */
using System;
using BasicTools.BLL;

namespace ServiceInvoice.BOL
{
    public class TransServiceColumns
    {
        /// <summary>
        /// Builds a new array on each call and returns it, or null if building it throws.
        /// </summary>
        public string[,] GridColumnService()
        {
            string[,] strColumn;

            try
            {

                // The position is the enum member converted to Int16 and then to text, so a member
                // with value 3 becomes "3"; a value outside the Int16 range throws, and the method
                // then returns null. The first slot does not always repeat the enum name: HSNCode
                // takes SACCode, ItemDescription takes Description, and PriceInclusive takes
                // PriceInclude. Widths are strings, and several rows use "0".
                string[,] GridColumns = new string[,]{ 
                                            {"SlNumber", Convert.ToInt16(eColTransService.SlNumber).ToString(),"SlNo","40",""}, 
                                            {"ServiceCode", Convert.ToInt16(eColTransService.ServiceCode).ToString(),"Code","100",""}, 
                                            {"ServiceName", Convert.ToInt16(eColTransService.ServiceName).ToString(),"Service","250",""}, 
                                            {"HSNCode", Convert.ToInt16(eColTransService.SACCode).ToString(),"HSNCode","100",""}, 
                                            {"ItemDescription", Convert.ToInt16(eColTransService.Description).ToString(),"Description","200",""}, 
                                            {"ItemQuantity", Convert.ToInt16(eColTransService.ItemQuantity).ToString(),"Quantity","80",""}, 
                                            {"PriceInclusive", Convert.ToInt16(eColTransService.PriceInclude).ToString(),"Price (Incl)","100","PriceInclusive"}, 
                                            {"PriceExclude", Convert.ToInt16(eColTransService.PriceExclude).ToString(),"Price(Excl)","80",""}, 
                                            {"ItemGrossAmount", Convert.ToInt16(eColTransService.GrossAmount).ToString(),"GrossAmt","100",""}, 
                                            {"ItemDiscRate", Convert.ToInt16(eColTransService.DiscRate).ToString(),"Disc%","0",""}, 
                                            {"ItemDiscAmount", Convert.ToInt16(eColTransService.DiscAmount).ToString(),"DiscAmt","0",""}, 
                                            {"ItemNetAmount", Convert.ToInt16(eColTransService.NetAmount).ToString(),"NetAmount","0",""},
											{"GSTRate", Convert.ToInt16(eColTransService.GSTRate).ToString(),"Tax%","50",""}, 
                                            {"GSTAmount", Convert.ToInt16(eColTransService.GSTAmount).ToString(),"TaxAmt","70",""}, 
                                            {"CessRate", Convert.ToInt16(eColTransService.CessRate).ToString(),"Cess%","0",""}, 
                                            {"CessAmount", Convert.ToInt16(eColTransService.CessAmount).ToString(),"CessAmt","0",""}, 
                                            {"KFCRate", Convert.ToInt16(eColTransService.KFCRate).ToString(),"KFC%","0",""}, 
                                            {"KFCAmount", Convert.ToInt16(eColTransService.KFCAmount).ToString(),"KFCAmt","0",""}, 
                                            {"ItemTotalAmount", Convert.ToInt16(eColTransService.TotalAmount).ToString(),"Total","100",""}, 
                                            {"IGSTRate", Convert.ToInt16(eColTransService.IGSTRate).ToString(),"IGST%","50",""}, 
                                            {"IGSTAmount", Convert.ToInt16(eColTransService.IGSTAmount).ToString(),"IGSTAmt","70",""}, 
                                            {"CGSTRate", Convert.ToInt16(eColTransService.CGSTRate).ToString(),"CGST%","50",""}, 
                                            {"CGSTAmount", Convert.ToInt16(eColTransService.CGSTAmount).ToString(),"CGSTAmt","70",""}, 
                                            {"SGSTRate", Convert.ToInt16(eColTransService.SGSTRate).ToString(),"SGST%","50",""}, 
                                            {"SGSTAmount", Convert.ToInt16(eColTransService.SGSTAmount).ToString(),"SGSTAmt","70",""}, 
                                            {"ServiceNumber", Convert.ToInt16(eColTransService.ServiceNumber).ToString(),"ServiceNumber","0",""} 
                                            }; 

                strColumn = GridColumns;
                return strColumn;
            }
            catch (Exception)
            {
               // The exception is discarded, so callers must check for null.
               return null;
            }
        }
    }
}
