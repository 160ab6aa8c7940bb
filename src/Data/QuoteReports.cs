/*
 * Defines the typed DataSet the reports bind to. ReportTable creates each table's listed columns,
 * all of one given type, and makes DataTable build rows of the matching typed row class. It does
 * this by reflection on the row class's non-public builder constructor, so NewRow returns a
 * BestQuoteRow, a RatedAgeRow and so on. Each concrete table passes its name and column names to
 * the base. Its row class reads and writes those columns by name.
 */
using System;
using System.Data;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Typed dataset that feeds the printed reports: one table per report or subreport, with typed
    /// rows whose properties are the report's columns.
    /// </summary>
    public class QuoteReports : DataSet
    {
        public QuoteReports()
        {
            // Only the dataset name is set; this constructor adds no tables.
            DataSetName = "QuoteReports";
        }

        /// <summary>
        /// A report table whose rows are of type TRow. Columns are created in the order given,
        /// which is the order the Add...Row methods take their values in.
        /// </summary>
        public abstract class ReportTable<TRow> : DataTable where TRow : DataRow
        {
            /// <summary>
            /// Every column named here gets the same columnType. A table that needs columns of
            /// other types adds them after this constructor, as BestQuoteDataTable does.
            /// </summary>
            protected ReportTable(string tableName, Type columnType, params string[] columnNames)
            {
                TableName = tableName;
                foreach (string columnName in columnNames)
                {
                    Columns.Add(columnName, columnType);
                }
            }

            /// <summary>
            /// Tells DataTable which class its rows are. This must agree with the class
            /// NewRowFromBuilder creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// The row classes have only internal constructors that take a DataRowBuilder, so
            /// NonPublic with Instance binding is needed to reach them. A TRow without such a
            /// constructor makes the first NewRow throw.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { builder }, null);
            }

            /// <summary>
            /// The cast holds because NewRow creates its row through NewRowFromBuilder, which
            /// builds a TRow.
            /// </summary>
            protected TRow NewTypedRow()
            {
                return (TRow)NewRow();
            }
        }

        public class BestQuoteDataTable : ReportTable<BestQuoteRow>
        {
            /// <summary>
            /// The base adds the three string columns first and the typed columns follow.
            /// Positionally the columns are therefore Name, ApplicationName, Description, then age
            /// through PurchaseDate in the order listed.
            /// </summary>
            public BestQuoteDataTable() : base("BestQuote", typeof(string), "Name", "ApplicationName", "Description")
            {
                Columns.Add("age", typeof(int));
                Columns.Add("ClientId", typeof(int));
                Columns.Add("LifeExpectancy", typeof(int));
                Columns.Add("BenefitAmount", typeof(double));
                Columns.Add("ExpectedAmount", typeof(double));
                Columns.Add("GuaranteedAmount", typeof(double));
                Columns.Add("Premium", typeof(double));
                Columns.Add("DateOfBirth", typeof(DateTime));
                Columns.Add("PurchaseDate", typeof(DateTime));
            }

            public BestQuoteRow NewBestQuoteRow() { return NewTypedRow(); }
        }

        public class BestQuoteRow : DataRow
        {
            internal BestQuoteRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// These getters cast the stored value directly. A new row's columns hold DBNull, so
            /// reading a column that was never set throws InvalidCastException.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string ApplicationName { get { return (string)this["ApplicationName"]; } set { this["ApplicationName"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public int age { get { return (int)this["age"]; } set { this["age"] = value; } }
            public int ClientId { get { return (int)this["ClientId"]; } set { this["ClientId"] = value; } }
            public int LifeExpectancy { get { return (int)this["LifeExpectancy"]; } set { this["LifeExpectancy"] = value; } }
            public double BenefitAmount { get { return (double)this["BenefitAmount"]; } set { this["BenefitAmount"] = value; } }
            public double ExpectedAmount { get { return (double)this["ExpectedAmount"]; } set { this["ExpectedAmount"] = value; } }
            public double GuaranteedAmount { get { return (double)this["GuaranteedAmount"]; } set { this["GuaranteedAmount"] = value; } }
            public double Premium { get { return (double)this["Premium"]; } set { this["Premium"] = value; } }
            public DateTime DateOfBirth { get { return (DateTime)this["DateOfBirth"]; } set { this["DateOfBirth"] = value; } }
            public DateTime PurchaseDate { get { return (DateTime)this["PurchaseDate"]; } set { this["PurchaseDate"] = value; } }
        }

        public class RatedAgeDataTable : ReportTable<RatedAgeRow>
        {
            /// <summary>
            /// All eight columns are strings, dates included, so each date is kept in whatever text
            /// form the caller gives.
            /// </summary>
            public RatedAgeDataTable() : base("RatedAge", typeof(string), "LifeCompany", "RatedAge", "DateReceived", "RevisedRatedAge", "DateRevised", "RevisedRatedAge2", "DateRevised2", "ExpirationDate") { }

            public RatedAgeRow NewRatedAgeRow() { return NewTypedRow(); }
        }

        public class RatedAgeRow : DataRow
        {
            internal RatedAgeRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// These getters use ToString instead of a cast, so a column that was never set reads
            /// as an empty string rather than throwing.
            /// </summary>
            public string LifeCompany { get { return this["LifeCompany"].ToString(); } set { this["LifeCompany"] = value; } }
            public string RatedAge { get { return this["RatedAge"].ToString(); } set { this["RatedAge"] = value; } }
            public string DateReceived { get { return this["DateReceived"].ToString(); } set { this["DateReceived"] = value; } }
            public string RevisedRatedAge { get { return this["RevisedRatedAge"].ToString(); } set { this["RevisedRatedAge"] = value; } }
            public string DateRevised { get { return this["DateRevised"].ToString(); } set { this["DateRevised"] = value; } }
            public string RevisedRatedAge2 { get { return this["RevisedRatedAge2"].ToString(); } set { this["RevisedRatedAge2"] = value; } }
            public string DateRevised2 { get { return this["DateRevised2"].ToString(); } set { this["DateRevised2"] = value; } }
            public string ExpirationDate { get { return this["ExpirationDate"].ToString(); } set { this["ExpirationDate"] = value; } }
        }

        public class RatedAgeNoteDataTable : ReportTable<RatedAgeNoteRow>
        {
            /// <summary>
            /// Both columns are strings: the broker's name and the note text.
            /// </summary>
            public RatedAgeNoteDataTable() : base("RatedAgeNote", typeof(string), "BrokerName", "Note") { }

            public RatedAgeNoteRow NewRatedAgeNoteRow() { return NewTypedRow(); }
        }

        public class RatedAgeNoteRow : DataRow
        {
            internal RatedAgeNoteRow(DataRowBuilder builder) : base(builder) { }
            public string BrokerName { get { return this["BrokerName"].ToString(); } set { this["BrokerName"] = value; } }
            public string Note { get { return this["Note"].ToString(); } set { this["Note"] = value; } }
        }

        public class CaseContactDataTable : ReportTable<CaseContactRow>
        {
            public CaseContactDataTable() : base("CaseContact", typeof(string), "ContactName", "Role", "PhoneNumber", "EmailAddress") { }

            public CaseContactRow NewCaseContactRow() { return NewTypedRow(); }

            /// <summary>
            /// The row should come from NewCaseContactRow on this same table. Rows.Add throws for a
            /// row that belongs to another table or is already in this one.
            /// </summary>
            public void AddCaseContactRow(CaseContactRow row) { Rows.Add(row); }
        }

        public class CaseContactRow : DataRow
        {
            internal CaseContactRow(DataRowBuilder builder) : base(builder) { }
            public string ContactName { get { return this["ContactName"].ToString(); } set { this["ContactName"] = value; } }
            public string Role { get { return this["Role"].ToString(); } set { this["Role"] = value; } }
            public string PhoneNumber { get { return this["PhoneNumber"].ToString(); } set { this["PhoneNumber"] = value; } }
            public string EmailAddress { get { return this["EmailAddress"].ToString(); } set { this["EmailAddress"] = value; } }
        }

        public class AnnuitantDataDataTable : ReportTable<AnnuitantDataRow>
        {
            /// <summary>
            /// DateOfBirth is a string column here, unlike the DateTime column of the same name in
            /// BestQuote.
            /// </summary>
            public AnnuitantDataDataTable() : base("AnnuitantData", typeof(string), "AnnuitantName", "SSN", "DateOfBirth", "Gender") { }

            public AnnuitantDataRow NewAnnuitantDataRow() { return NewTypedRow(); }

            public void AddAnnuitantDataRow(AnnuitantDataRow row) { Rows.Add(row); }
        }

        public class AnnuitantDataRow : DataRow
        {
            internal AnnuitantDataRow(DataRowBuilder builder) : base(builder) { }
            public string AnnuitantName { get { return this["AnnuitantName"].ToString(); } set { this["AnnuitantName"] = value; } }
            public string SSN { get { return this["SSN"].ToString(); } set { this["SSN"] = value; } }
            public string DateOfBirth { get { return this["DateOfBirth"].ToString(); } set { this["DateOfBirth"] = value; } }
            public string Gender { get { return this["Gender"].ToString(); } set { this["Gender"] = value; } }
        }

        public class InsuranceDataDataTable : ReportTable<InsuranceDataRow>
        {
            /// <summary>
            /// PolicyLimit is stored as text, not as a number.
            /// </summary>
            public InsuranceDataDataTable() : base("InsuranceData", typeof(string), "Insured", "InsuredCarrier", "PolicyLimit") { }

            public InsuranceDataRow NewInsuranceDataRow() { return NewTypedRow(); }

            public void AddInsuranceDataRow(InsuranceDataRow row) { Rows.Add(row); }
        }

        public class InsuranceDataRow : DataRow
        {
            internal InsuranceDataRow(DataRowBuilder builder) : base(builder) { }
            public string Insured { get { return this["Insured"].ToString(); } set { this["Insured"] = value; } }
            public string InsuredCarrier { get { return this["InsuredCarrier"].ToString(); } set { this["InsuredCarrier"] = value; } }
            public string PolicyLimit { get { return this["PolicyLimit"].ToString(); } set { this["PolicyLimit"] = value; } }
        }

        /// <summary>
        /// The printed task list. Both task windows add rows positionally; the sixth column holds
        /// the due time, which one window fills with the priority.
        /// </summary>
        public class TaskDataDataTable : ReportTable<TaskDataRow>
        {
            /// <summary>
            /// This column order is the order in which AddTaskDataRow's arguments are stored;
            /// TaskId is a string like every other column.
            /// </summary>
            public TaskDataDataTable() : base("TaskData", typeof(string), "DueDate", "TaskName", "CaseName", "Contact", "FilingDate", "DueTime", "TaskType", "TaskDescription", "AssignedBy", "TaskId") { }

            /// <summary>
            /// Values are written by position through ItemArray. Each argument therefore lands in
            /// the column at the same index, whatever the argument's name. The row is added to the
            /// table before it is returned.
            /// </summary>
            public TaskDataRow AddTaskDataRow(string DueDate, string TaskName, string CaseName, string Contact, string FilingDate, string DueTime, string TaskType, string TaskDescription, string AssignedBy, string TaskId)
            {
                TaskDataRow row = NewTypedRow();
                row.ItemArray = new object[] { DueDate, TaskName, CaseName, Contact, FilingDate, DueTime, TaskType, TaskDescription, AssignedBy, TaskId };
                Rows.Add(row);
                return row;
            }
        }

        /// <summary>
        /// This row class has no typed properties, so its values are read by column name or by
        /// index.
        /// </summary>
        public class TaskDataRow : DataRow
        {
            internal TaskDataRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
