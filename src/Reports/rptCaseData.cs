/*
 * Binds the Crystal Reports layout named by the resource rptCaseData.rpt to a strongly typed class
 * deriving from ReportClass. The class adds no behaviour of its own. Fixed strings name the
 * resource, and each remaining property is a positional shortcut into the loaded definition:
 * either a section in ReportDefinition.Sections or a parameter in DataDefinition.ParameterFields.
 * The CachedrptCaseData wrapper builds instances through its CreateReport method and copies its
 * own Site onto each one. Because every accessor indexes by position, the order of sections and
 * parameters in the .rpt layout is the contract this class depends on.
 */
namespace GALVOMEX.Reports
{
    
    /// <summary>
    /// Summary description for rptCaseData.
    /// </summary>
    public partial class rptCaseData : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Nothing is initialised here. The section and parameter accessors below only become
        /// usable once a report definition is loaded, because each one reads ReportDefinition or
        /// DataDefinition when it is called.
        /// </summary>
        public rptCaseData()
        {
        }
        
        /// <summary>
        /// Short file name of the report layout. It must stay equal to the last part of
        /// FullResourceName, which puts the namespace in front of it.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptCaseData.rpt";
            }
            // Assignments are ignored, so the getter keeps returning the fixed name whatever a
            // caller or the designer tries to set.
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always reports true. Writes are discarded, so no caller can switch it off at run time.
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
        /// Built by joining the namespace and ResourceName: "GALVOMEX.Reports" + "." +
        /// "rptCaseData.rpt" gives the value returned here. If the .rpt file is moved to another
        /// folder or namespace, this string must change with it, or it will no longer match the
        /// resource's name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "GALVOMEX.Reports.rptCaseData.rpt";
            }
            // Ignored like the other setters, which keeps the resource name constant.
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Sections are addressed by zero-based position, so Section1 is index 0. The names do not
        /// track the index all the way through: PageHeaderSection1 takes index 2, which shifts the
        /// rest so that Section3 is index 3 and Section5 is index 5, six sections in all.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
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
        
        /// <summary>
        /// Sits at index 2, between Section2 and Section3. If the page header is removed or moved
        /// in the layout, this accessor and every later section accessor would return a different
        /// section than its name suggests.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Index 3, not 2, because PageHeaderSection1 occupies index 2.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// The parameter accessors cover sixteen fields, at indexes 0 through 15, in the order they
        /// sit in DataDefinition.ParameterFields. Each element is cast to the IParameterField
        /// interface rather than returned as a concrete field type, so callers read or set the
        /// parameter through that interface.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_KeyContact
        {
            get
            {
                // The lookup runs on every call, so the property reflects the currently loaded
                // definition rather than a value captured at construction.
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_KeyContactPhone
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_KeyContactEmail
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_AdjusterName
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Adjuster_Phone
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[4]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_AdjusterEmail
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[5]);
            }
        }
        
        /// <summary>
        /// Index 6, the seventh parameter. Adding, deleting or reordering a parameter ahead of this
        /// one in the layout would make this property return a neighbouring field, such as the one
        /// now exposed as Parameter_AccidentLocation, with no compile-time error.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DateOfLoss
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[6]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_AccidentLocation
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[7]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_StatusOfCase
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[8]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_MediationDate
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[9]);
            }
        }
        
        /// <summary>
        /// Index 10, followed by Parameter_OfferAmount at 11. The accessor says nothing about the
        /// value's type; that is decided by the parameter as defined in the layout.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_DemandAmount
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[10]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_OfferAmount
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[11]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_EstateInvolved
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[12]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_Trust
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[13]);
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_LienResolution
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[14]);
            }
        }
        
        /// <summary>
        /// The highest index used, 15. The layout must therefore define at least sixteen parameters
        /// for every accessor here to resolve to an existing field.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_CMSApproved
        {
            get
            {
                return (global::CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[15]);
            }
        }
    }
}
