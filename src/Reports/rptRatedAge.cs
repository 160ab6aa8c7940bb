/*
 * Wraps the Crystal Reports layout named by the resource rptRatedAge.rpt in a ReportClass
 * subclass, which the CachedrptRatedAge wrapper creates on request. Fixed strings identify the
 * resource. The remaining properties are positional shortcuts: five sections read from
 * ReportDefinition.Sections and seven parameters read from DataDefinition.ParameterFields. Every
 * accessor depends on the layout keeping those items in the same order.
 */
namespace GALVOMEX.Reports
{
    
    /// <summary>
    /// Summary description for rptRatedAge.
    /// </summary>
    public partial class rptRatedAge : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Nothing to initialise. The accessors read the loaded definition each time they are
        /// called.
        /// </summary>
        public rptRatedAge()
        {
        }
        
        /// <summary>
        /// Must match the file name that follows the namespace prefix in FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptRatedAge.rpt";
            }
            // Ignored, so the name cannot be changed at run time.
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; any value assigned is discarded.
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
        /// Built as the namespace plus ResourceName: "GALVOMEX.Reports" + "." + "rptRatedAge.rpt".
        /// Renaming or moving the .rpt file means changing both strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GALVOMEX.Reports.rptRatedAge.rpt";
            }
            // Writes are dropped, which keeps the resource name fixed.
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Here the section names follow the index exactly. SectionN reads index N minus one, so
        /// Section1 is index 0 and Section5 is index 4, five sections in all.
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
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Parameters are read by zero-based position, at indexes 0 through 6, and cast to
        /// IParameterField. If the layout's parameter order changes, each property silently returns
        /// whichever field now sits at its index.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_ClaimantName
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]);
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DateOfBirth
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]);
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Gender
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]);
            }
        }
        
        /// <summary>
        /// Index 3. This date parameter is exposed the same way as the text ones; its value type is
        /// set by the layout, not by this accessor.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DateMedicalSent
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]);
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Consultant
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]);
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_OtherBroker
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[5]);
            }
        }
        
        /// <summary>
        /// Index 6, the last of the seven parameters. Its lower-case name is the public property
        /// name, and C# is case-sensitive, so references must use it exactly as written.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_showNotes
        {
            get
            {
                // The layout must define at least seven parameters for this read to reach an
                // existing field.
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[6]);
            }
        }
    }
}
