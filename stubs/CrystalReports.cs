// Stand-in for the Crystal Reports engine and viewer (CrystalDecisions.*), a report renderer that
// is not rebuilt. A ReportDocument keeps what the code gives it (its data source, subreports and
// parameter values); the viewer control shows the report's data rows in a grid and its parameter
// values as text. No .rpt layout is read or drawn. Only members the project's code calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
        string Name { get; }
        object CurrentValue { get; }
    }

    public class ExportOptions { }

    public class RequestContext { }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ParameterFieldDefinition : IParameterField
    {
        public ParameterFieldDefinition(string name) { Name = name; }
        public string Name { get; private set; }
        public object CurrentValue { get; set; }
    }

    /// <summary>The report's parameters in the order they were first given a value.</summary>
    public class ParameterFieldDefinitions : List<ParameterFieldDefinition>
    {
        public ParameterFieldDefinition this[string name]
        {
            get
            {
                ParameterFieldDefinition field = this.FirstOrDefault(f => f.Name == name);
                // A name that is not yet present is added here with a null value, whereas the real
                // collection holds only the parameters defined in the loaded report.
                if (field == null) { field = new ParameterFieldDefinition(name); Add(field); }
                return field;
            }
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class Section
    {
        public Section(int index) { Index = index; }
        public int Index { get; private set; }
    }

    public class Sections
    {
        private readonly List<Section> sections = new List<Section>();
        public Section this[int index]
        {
            get
            {
                while (sections.Count <= index) sections.Add(new Section(sections.Count));
                return sections[index];
            }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    /// <summary>The subreports of a report, reached by name or position; a subreport exists once it is asked for.</summary>
    public class Subreports
    {
        private readonly List<ReportDocument> reports = new List<ReportDocument>();
        public int Count { get { return reports.Count; } }
        public ReportDocument this[int index]
        {
            get
            {
                while (reports.Count <= index) reports.Add(new ReportDocument { Name = "Subreport" + (reports.Count + 1) });
                return reports[index];
            }
        }
        public ReportDocument this[string name]
        {
            get
            {
                ReportDocument report = reports.FirstOrDefault(r => r.Name == name);
                if (report == null) { report = new ReportDocument { Name = name }; reports.Add(report); }
                return report;
            }
        }
        public IEnumerable<ReportDocument> All { get { return reports; } }
    }

    public class ReportDocument : Component
    {
        public string Name { get; set; }
        public object DataSource { get; private set; }
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Subreports Subreports { get; } = new Subreports();

        public void SetDataSource(DataTable table) { DataSource = table; }
        public void SetDataSource(DataSet dataSet) { DataSource = dataSet; }
        public void SetDataSource(IEnumerable rows) { DataSource = rows; }

        public void SetParameterValue(string name, object value)
        {
            DataDefinition.ParameterFields[name].CurrentValue = value;
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>Shows the report's parameter values as text above a grid of its data rows, then one grid per subreport that has data.</summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox parameters = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Top, Height = 90 };
        private readonly FlowLayoutPanel grids = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(grids);
            Controls.Add(parameters);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; Show(value as ReportDocument); }
        }

        public string ParameterText { get { return parameters.Text; } }

        public IEnumerable<DataGridView> Grids { get { return grids.Controls.OfType<DataGridView>(); } }

        private void Show(ReportDocument report)
        {
            parameters.Clear();
            grids.Controls.Clear();
            if (report == null) return;
            parameters.Text = string.Join(Environment.NewLine, report.DataDefinition.ParameterFields.Select(p => p.Name + ": " + p.CurrentValue));
            AddGrid(report.DataSource);
            foreach (ReportDocument sub in report.Subreports.All)
            {
                AddGrid(sub.DataSource);
            }
        }

        private void AddGrid(object data)
        {
            if (data == null) return;
            DataGridView grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, Width = Math.Max(600, ClientSize.Width - 30), Height = 300 };
            // Only the first table of a DataSet is shown; the real viewer draws whatever the
            // report layout uses.
            grid.DataSource = data is DataSet ? ((DataSet)data).Tables.Cast<DataTable>().FirstOrDefault() : data is DataTable ? data : ((IEnumerable)data).Cast<object>().ToList();
            grids.Controls.Add(grid);
        }
    }
}
