// Zastępnik (stand-in) kontrolki raportów Microsoft Report Viewer (Microsoft.Reporting.WinForms):
// lokalny raport z jego parametrami i źródłami danych. Plik .rdlc nie jest czytany.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Holds the report's parameters and data sources and turns them into plain text through
    /// Render. Unlike Microsoft's LocalReport, its constructor is internal, so it is reached only
    /// through ReportViewer.LocalReport. Render also differs: it takes no format and returns a
    /// string rather than rendered bytes.
    /// </summary>
    public class LocalReport
    {
        readonly List<ReportParameter> parametry = new List<ReportParameter>();
        readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        internal LocalReport() { }

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get { return dataSources; } }

        /// <summary>Sets the given parameters; earlier parameters with other names stay.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                int i = parametry.FindIndex(x => x.Name == p.Name);
                if (i >= 0) parametry[i] = p; else parametry.Add(p);
            }
        }

        /// <summary>The report as plain text: its parameters, then the rows of each data source.</summary>
        internal string Render()
        {
            StringBuilder sb = new StringBuilder();
            string nazwa = ReportPath ?? ReportEmbeddedResource;
            if (!string.IsNullOrEmpty(nazwa))
                sb.AppendLine("Raport: " + Path.GetFileName(nazwa.Replace('\\', '/')));
            foreach (ReportParameter p in parametry)
                sb.AppendLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in dataSources)
            {
                sb.AppendLine();
                sb.AppendLine("[" + ds.Name + "]");
                DataTable t = ds.Value as DataTable;
                if (t == null)
                {
                    sb.AppendLine(Convert.ToString(ds.Value));
                    continue;
                }
                sb.AppendLine(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        sb.AppendLine(string.Join(" | ", r.ItemArray));
            }
            return sb.ToString();
        }
    }

    /// <summary>Data sources by name: adding one with a name already present replaces it.</summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        internal ReportDataSourceCollection() { }

        protected override void InsertItem(int index, ReportDataSource item)
        {
            for (int i = 0; i < Count; i++)
                if (item != null && this[i] != null && this[i].Name == item.Name)
                {
                    SetItem(i, item);
                    return;
                }
            base.InsertItem(index, item);
        }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Unlike Microsoft's ReportParameter, whose Name is public and whose values are held in a
    /// Values collection, this stub keeps a single string value and exposes both through internal
    /// getters.
    /// </summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; private set; }
        internal string Value { get; private set; }
    }
}
