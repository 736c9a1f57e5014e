// Stand-in for LocalReport of Microsoft.Reporting.WinForms (not that product): holds the report
// file name, its data sources and parameters, and gives them as tables and text for the stand-in
// viewer. The layout file itself is not read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly List<ReportParameter> lstParameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }
        /// <summary>
        /// Only stored in this stub: LocalReport in the library loads the report definition from
        /// this embedded resource, but nothing here reads it, and ReportText and the viewer name
        /// only ReportPath.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }
        /// <summary>
        /// Kept but never read in this stub; in the library it decides whether images from outside
        /// the report file are shown.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }

        internal IList<ReportParameter> Parameters
        {
            get { return lstParameters; }
        }

        public void SetParameters(ReportParameter parameter)
        {
            lstParameters.RemoveAll(p => p.Name == parameter.Name);
            lstParameters.Add(parameter);
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter rptParameter in parameters)
            {
                SetParameters(rptParameter);
            }
        }

        /// <summary>
        /// The data source as a table: a DataTable as it is, a list of objects as one column per
        /// public property, nothing as an empty table.
        /// </summary>
        internal static DataTable SourceTable(ReportDataSource rdsSource)
        {
            DataTable dtbl = new DataTable(rdsSource.Name);
            if (rdsSource.Value is DataTable)
            {
                return (DataTable)rdsSource.Value;
            }
            IEnumerable objItems = rdsSource.Value as IEnumerable;
            if (objItems == null && rdsSource.Value != null)
            {
                objItems = new object[] { rdsSource.Value };
            }
            if (objItems == null)
            {
                return dtbl;
            }
            PropertyDescriptorCollection pdcColumns = null;
            foreach (object objItem in objItems)
            {
                if (pdcColumns == null)
                {
                    pdcColumns = TypeDescriptor.GetProperties(objItem);
                    foreach (PropertyDescriptor pdColumn in pdcColumns)
                    {
                        dtbl.Columns.Add(pdColumn.Name, Nullable.GetUnderlyingType(pdColumn.PropertyType) ?? pdColumn.PropertyType);
                    }
                }
                DataRow dRow = dtbl.NewRow();
                foreach (PropertyDescriptor pdColumn in pdcColumns)
                {
                    dRow[pdColumn.Name] = pdColumn.GetValue(objItem) ?? DBNull.Value;
                }
                dtbl.Rows.Add(dRow);
            }
            return dtbl;
        }

        /// <summary>
        /// The report as plain text: the file, the parameters, then each data source with a header
        /// line and one tab-separated line per row.
        /// </summary>
        /// <summary>The stand-in renders no layout: any format gives the plain text above, UTF-8.</summary>
        public byte[] Render(string format)
        {
            return Encoding.UTF8.GetBytes(ReportText());
        }

        internal string ReportText()
        {
            StringBuilder sbText = new StringBuilder();
            sbText.Append(ReportPath).Append('\n');
            foreach (ReportParameter rptParameter in lstParameters)
            {
                sbText.Append(rptParameter.Name).Append(" = ").Append(string.Join(", ", rptParameter.Values)).Append('\n');
            }
            foreach (ReportDataSource rdsSource in DataSources)
            {
                DataTable dtbl = SourceTable(rdsSource);
                sbText.Append('\n').Append(rdsSource.Name).Append('\n');
                List<string> lstCells = new List<string>();
                foreach (DataColumn dCol in dtbl.Columns) lstCells.Add(dCol.ColumnName);
                sbText.Append(string.Join("\t", lstCells)).Append('\n');
                foreach (DataRow dRow in dtbl.Rows)
                {
                    lstCells.Clear();
                    foreach (object objCell in dRow.ItemArray) lstCells.Add(Convert.ToString(objCell));
                    sbText.Append(string.Join("\t", lstCells)).Append('\n');
                }
            }
            return sbText.ToString();
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new List<string>();
        }

        public ReportParameter(string name) : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value) : this(name)
        {
            Values.Add(value);
        }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
    }
}
