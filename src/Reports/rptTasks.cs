/*
 * Wraps the Crystal Reports layout named by the resource rptTasks.rpt in a ReportClass subclass,
 * which the CachedrptTasks wrapper creates. It exposes five sections and a single parameter by
 * fixed position in the loaded definition, so the layout's order is what keeps each accessor
 * pointing at the right item.
 */
namespace GALVOMEX.Reports
{
    
    /// <summary>
    /// Summary description for rptTasks.
    /// </summary>
    public partial class rptTasks : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// No setup here. The accessors read the loaded definition each time they run.
        /// </summary>
        public rptTasks()
        {
        }
        
        /// <summary>
        /// File name only; FullResourceName adds the namespace in front of it.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTasks.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always true; writes are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// "GALVOMEX.Reports" + "." + "rptTasks.rpt" gives this value. Keep it in step with
        /// ResourceName if the file is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GALVOMEX.Reports.rptTasks.rpt";
            }
            // Ignored, so the resource name stays fixed.
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// SectionN reads zero-based index N minus one, from Section1 at 0 to Section5 at 4.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// The only parameter, at index 0, cast to IParameterField. Because it comes first, adding
        /// any parameter ahead of it in the layout would make this property return that new field
        /// instead.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_UserName
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]);
            }
        }
    }
}
