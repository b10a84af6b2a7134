/*
 * Displays sixteen enrollment-data tables side by side. When the form loads, it opens one SQL
 * Server connection from the EdiDb connection string and runs a select-all query for each table.
 * Each result goes into its own DataSet, and that table is bound to a matching grid.
 * InitializeComponent creates, sizes and places the grids and captions and wires the Load handler,
 * so the queries run on first load rather than in the constructor. The interchange, group, header
 * and file-effective-dates grids are read-only with no add or delete row; the others keep default
 * editing, which changes only the in-memory tables because no adapter Update is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace cSharp_Gen834X220A1
{
	public class frmViewTables : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DataGridView dgvCOB_RelatedEntity;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.DataGridView dgvMemberReportingCategories;
		private System.Windows.Forms.DataGridView dgvCoordinationBenefits;
		private System.Windows.Forms.DataGridView dgvProviderInfo;
		private System.Windows.Forms.DataGridView dgvIdCard;
		private System.Windows.Forms.DataGridView dgvHealthCoverage;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DataGridView dgvDisabilityInfo;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DataGridView dgvMemberLevelDates;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridView dgvMemberEmployerSchool;
		private System.Windows.Forms.DataGridView dgvMemberDetail;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView dgvMemberCustodialResponsiblePerson;
		private System.Windows.Forms.DataGridView dgvMemberSupplementId;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.DataGridView dgvFileEffectiveDates;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.DataGridView dgvHeader;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.DataGridView dgvGroup;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.DataGridView dgvInterchange;
		/// <summary>
		/// Read while the form is being constructed, before InitializeComponent runs; if the
		/// configuration has no EdiDb entry, the indexer yields null and reading ConnectionString
		/// throws, so the form cannot be created at all.
		/// </summary>
		private string sConnection = ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString;
		public frmViewTables()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Every query shares the single connection opened below and runs in the order listed; if
		/// any Fill throws, for example because a table is absent, the exception leaves this
		/// handler, the later grids stay unbound and the finally block still closes the connection.
		/// </summary>
		private void frmViewTables_Load(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(sConnection);
			// Opened once up front so every adapter reuses it; Fill leaves an already open
			// connection open, whereas on a closed one it would open and close it again for each
			// call.
			myConnection.Open();

			try
			{
				//------------ Interchange SQL ---------------------------------
				SqlDataAdapter myCommand1 = new SqlDataAdapter("select * from [InterchangeOutbound]", myConnection);
				DataSet dsI = new DataSet("dsInterchange");
				// Fill creates a table named dsInterchange inside the DataSet, and the lookup on the
				// next line must use the same name, otherwise it returns null and the grid stays
				// empty; an empty result still binds a table, showing column headers and no rows.
				myCommand1.Fill(dsI, "dsInterchange");
				dgvInterchange.DataSource = dsI.Tables["dsInterchange"];

				//---------------- Group  SQL ---------------------------------
				SqlDataAdapter myCommand2 = new SqlDataAdapter("select * from [FunctionalGroupOutbound]", myConnection);
				DataSet dsG = new DataSet("dsGroup");
				myCommand2.Fill(dsG, "dsGroup");
				dgvGroup.DataSource = dsG.Tables["dsGroup"];

				//---------------- Header Sql -------------------------------------
				SqlDataAdapter myCommand3 = new SqlDataAdapter("select * from [834X220_Header]", myConnection);
				// The square brackets in the query above are needed because these table names start
				// with a digit, which SQL Server does not accept as a plain identifier.
				DataSet dsH = new DataSet("dsHeader");
				myCommand3.Fill(dsH, "dsHeader");
				dgvHeader.DataSource = dsH.Tables["dsHeader"];

				//--------------- Member Detail ---------------------------------
				SqlDataAdapter myCommand4 = new SqlDataAdapter("select * from [834X220_MemberDetail]", myConnection);
				DataSet dsMD = new DataSet("dsMemberDetail");
				myCommand4.Fill(dsMD, "dsMemberDetail");
				// Each grid has its own DataSet, so the tables carry no relations to one another, and
				// each grid generates its columns from whatever select * returns.
				dgvMemberDetail.DataSource = dsMD.Tables["dsMemberDetail"];

				//--------------- File Effective Dates ---------------------------------
				SqlDataAdapter myCommand5 = new SqlDataAdapter("select * from [834X220_FileEffectiveDates]", myConnection);
				DataSet dsFED = new DataSet("dsFileEffectiveDates");
				myCommand5.Fill(dsFED, "dsFileEffectiveDates");
				dgvFileEffectiveDates.DataSource = dsFED.Tables["dsFileEffectiveDates"];

				//---------------- Member Supplement Id ---------------------------------
				SqlDataAdapter myCommand6 = new SqlDataAdapter("select * from [834X220_MemberSupplementId]", myConnection);
				DataSet dsMSI = new DataSet("dsMemberSupplementId");
				myCommand6.Fill(dsMSI, "dsMemberSupplementId");
				dgvMemberSupplementId.DataSource = dsMSI.Tables["dsMemberSupplementId"];

				//--------------- Member Level Dates -------------------------------
				SqlDataAdapter myCommand7 = new SqlDataAdapter("select * from [834X220_MemberLevelDates]", myConnection);
				DataSet dsMLD = new DataSet("dsMemberLevelDates");
				myCommand7.Fill(dsMLD, "dsMemberLevelDates");
				dgvMemberLevelDates.DataSource = dsMLD.Tables["dsMemberLevelDates"];

				//---------------- Member Employer School -------------------------------------
				SqlDataAdapter myCommand8 = new SqlDataAdapter("select * from [834X220_MemberEmployerSchool]", myConnection);
				DataSet dsMES = new DataSet("dsMemberEmployerSchool");
				myCommand8.Fill(dsMES, "dsMemberEmployerSchool");
				dgvMemberEmployerSchool.DataSource = dsMES.Tables["dsMemberEmployerSchool"];

				//---------------- Member Custodial Responsible Person -------------------------------------
				SqlDataAdapter myCommand9 = new SqlDataAdapter("select * from [834X220_MemberCustodialResponsiblePerson]", myConnection);
				DataSet dsMCRP = new DataSet("dsMemberCustodialResponsiblePerson");
				myCommand9.Fill(dsMCRP, "dsMemberCustodialResponsiblePerson");
				dgvMemberCustodialResponsiblePerson.DataSource = dsMCRP.Tables["dsMemberCustodialResponsiblePerson"];

				//---------------- Disability Info Sql -------------------------------------
				SqlDataAdapter myCommand11 = new SqlDataAdapter("select * from [834X220_DisabilityInfo]", myConnection);
				DataSet dsDI = new DataSet("dsDisabilityInfo");
				myCommand11.Fill(dsDI, "dsDisabilityInfo");
				dgvDisabilityInfo.DataSource = dsDI.Tables["dsDisabilityInfo"];

				//---------------- Health Coverage Sql -------------------------------------
				SqlDataAdapter myCommand12 = new SqlDataAdapter("select * from [834X220_HealthCoverage]", myConnection);
				DataSet dsHC = new DataSet("dsHealthCoverage");
				myCommand12.Fill(dsHC, "dsHealthCoverage");
				dgvHealthCoverage.DataSource = dsHC.Tables["dsHealthCoverage"];

				//---------------- ID Card Sql -------------------------------------
				SqlDataAdapter myCommand13 = new SqlDataAdapter("select * from [834X220_IdCard]", myConnection);
				DataSet dsIdc = new DataSet("dsIdCard");
				myCommand13.Fill(dsIdc, "dsIdCard");
				dgvIdCard.DataSource = dsIdc.Tables["dsIdCard"];

				//---------------- Provider Info Sql -------------------------------------
				SqlDataAdapter myCommand14 = new SqlDataAdapter("select * from [834X220_ProviderInfo]", myConnection);
				DataSet dsPI = new DataSet("dsProviderInfo");
				myCommand14.Fill(dsPI, "dsProviderInfo");
				dgvProviderInfo.DataSource = dsPI.Tables["dsProviderInfo"];

				//---------------- Coordinated Benefits Sql -------------------------------------
				SqlDataAdapter myCommand15 = new SqlDataAdapter("select * from [834X220_CoordinationBenefits]", myConnection);
				DataSet dsCB = new DataSet("dsCoordinationBenefits");
				myCommand15.Fill(dsCB, "dsCoordinationBenefits");
				dgvCoordinationBenefits.DataSource = dsCB.Tables["dsCoordinationBenefits"];

				//---------------- COB Related Entity Sql -------------------------------------
				SqlDataAdapter myCommand16 = new SqlDataAdapter("select * from [834X220_COB_RelatedEntity]", myConnection);
				DataSet dsCOB = new DataSet("dsCOB_RelatedEntity");
				myCommand16.Fill(dsCOB, "dsCOB_RelatedEntity");
				dgvCOB_RelatedEntity.DataSource = dsCOB.Tables["dsCOB_RelatedEntity"];

				//---------------- Member Reporting Categories Sql -------------------------------------
				SqlDataAdapter myCommand17 = new SqlDataAdapter("select * from [834X220_MemberReportingCategories]", myConnection);
				DataSet dsMRC = new DataSet("dsMemberReportingCategories");
				myCommand17.Fill(dsMRC, "dsMemberReportingCategories");
				dgvMemberReportingCategories.DataSource = dsMRC.Tables["dsMemberReportingCategories"];
			}
			finally
			{
				// The filled DataTables are disconnected copies, so the grids keep showing their rows
				// after the connection closes.
				myConnection.Close();
			}
		}
		/// <summary>
		/// Disposing the form also disposes its child grids and labels through base.Dispose; the
		/// null check covers the case where no components container was created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the property settings so each
		/// grid and the form lay out once at the end rather than after every single change.
		/// </summary>
		private void InitializeComponent()
		{
			this.label16 = new System.Windows.Forms.Label();
			this.dgvCOB_RelatedEntity = new System.Windows.Forms.DataGridView();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.dgvMemberReportingCategories = new System.Windows.Forms.DataGridView();
			this.dgvCoordinationBenefits = new System.Windows.Forms.DataGridView();
			this.dgvProviderInfo = new System.Windows.Forms.DataGridView();
			this.dgvIdCard = new System.Windows.Forms.DataGridView();
			this.dgvHealthCoverage = new System.Windows.Forms.DataGridView();
			this.label10 = new System.Windows.Forms.Label();
			this.dgvDisabilityInfo = new System.Windows.Forms.DataGridView();
			this.label9 = new System.Windows.Forms.Label();
			this.dgvMemberLevelDates = new System.Windows.Forms.DataGridView();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.dgvMemberEmployerSchool = new System.Windows.Forms.DataGridView();
			this.dgvMemberDetail = new System.Windows.Forms.DataGridView();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.dgvMemberCustodialResponsiblePerson = new System.Windows.Forms.DataGridView();
			this.dgvMemberSupplementId = new System.Windows.Forms.DataGridView();
			this.Label4 = new System.Windows.Forms.Label();
			this.dgvFileEffectiveDates = new System.Windows.Forms.DataGridView();
			this.Label3 = new System.Windows.Forms.Label();
			this.dgvHeader = new System.Windows.Forms.DataGridView();
			this.Label2 = new System.Windows.Forms.Label();
			this.dgvGroup = new System.Windows.Forms.DataGridView();
			this.Label1 = new System.Windows.Forms.Label();
			this.dgvInterchange = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)this.dgvCOB_RelatedEntity).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberReportingCategories).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvCoordinationBenefits).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvProviderInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvIdCard).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvHealthCoverage).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvDisabilityInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberLevelDates).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberEmployerSchool).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberCustodialResponsiblePerson).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberSupplementId).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvFileEffectiveDates).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvGroup).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dgvInterchange).BeginInit();
			this.SuspendLayout();
			//
			//label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(737, 468);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(147, 13);
			this.label16.TabIndex = 115;
			this.label16.Text = "Member Reporting Categories";
			//
			//dgvCOB_RelatedEntity
			//
			this.dgvCOB_RelatedEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCOB_RelatedEntity.Location = new System.Drawing.Point(500, 484);
			this.dgvCOB_RelatedEntity.Name = "dgvCOB_RelatedEntity";
			this.dgvCOB_RelatedEntity.Size = new System.Drawing.Size(228, 86);
			this.dgvCOB_RelatedEntity.TabIndex = 114;
			//
			//label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(497, 468);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(98, 13);
			this.label15.TabIndex = 113;
			this.label15.Text = "COB Related Entity";
			//
			//label14
			//
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(260, 468);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(104, 13);
			this.label14.TabIndex = 112;
			this.label14.Text = "Coordinates Benefits";
			//
			//label13
			//
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(17, 468);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(67, 13);
			this.label13.TabIndex = 111;
			this.label13.Text = "Provider Info";
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(671, 350);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 13);
			this.label12.TabIndex = 110;
			this.label12.Text = "ID Card";
			//
			//label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(345, 350);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(87, 13);
			this.label11.TabIndex = 109;
			this.label11.Text = "Health Coverage";
			//
			//dgvMemberReportingCategories
			//
			this.dgvMemberReportingCategories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberReportingCategories.Location = new System.Drawing.Point(740, 484);
			this.dgvMemberReportingCategories.Name = "dgvMemberReportingCategories";
			this.dgvMemberReportingCategories.Size = new System.Drawing.Size(228, 86);
			this.dgvMemberReportingCategories.TabIndex = 108;
			//
			//dgvCoordinationBenefits
			//
			this.dgvCoordinationBenefits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCoordinationBenefits.Location = new System.Drawing.Point(259, 484);
			this.dgvCoordinationBenefits.Name = "dgvCoordinationBenefits";
			this.dgvCoordinationBenefits.Size = new System.Drawing.Size(228, 86);
			this.dgvCoordinationBenefits.TabIndex = 107;
			//
			//dgvProviderInfo
			//
			this.dgvProviderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvProviderInfo.Location = new System.Drawing.Point(18, 484);
			this.dgvProviderInfo.Name = "dgvProviderInfo";
			this.dgvProviderInfo.Size = new System.Drawing.Size(228, 86);
			this.dgvProviderInfo.TabIndex = 106;
			//
			//dgvIdCard
			//
			this.dgvIdCard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvIdCard.Location = new System.Drawing.Point(665, 366);
			this.dgvIdCard.Name = "dgvIdCard";
			this.dgvIdCard.Size = new System.Drawing.Size(303, 86);
			this.dgvIdCard.TabIndex = 105;
			//
			//dgvHealthCoverage
			//
			this.dgvHealthCoverage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHealthCoverage.Location = new System.Drawing.Point(339, 366);
			this.dgvHealthCoverage.Name = "dgvHealthCoverage";
			this.dgvHealthCoverage.Size = new System.Drawing.Size(309, 86);
			this.dgvHealthCoverage.TabIndex = 104;
			//
			//label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(18, 350);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 103;
			this.label10.Text = "Disability Info";
			//
			//dgvDisabilityInfo
			//
			this.dgvDisabilityInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDisabilityInfo.Location = new System.Drawing.Point(18, 366);
			this.dgvDisabilityInfo.Name = "dgvDisabilityInfo";
			this.dgvDisabilityInfo.Size = new System.Drawing.Size(309, 86);
			this.dgvDisabilityInfo.TabIndex = 102;
			//
			//label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(18, 231);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(105, 13);
			this.label9.TabIndex = 101;
			this.label9.Text = "Member Level Dates";
			//
			//dgvMemberLevelDates
			//
			this.dgvMemberLevelDates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberLevelDates.Location = new System.Drawing.Point(18, 247);
			this.dgvMemberLevelDates.Name = "dgvMemberLevelDates";
			this.dgvMemberLevelDates.Size = new System.Drawing.Size(309, 89);
			this.dgvMemberLevelDates.TabIndex = 100;
			//
			//label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(345, 231);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(129, 13);
			this.label7.TabIndex = 99;
			this.label7.Text = "Member Employer/School";
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 113);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 13);
			this.label5.TabIndex = 98;
			this.label5.Text = "Member Detail";
			//
			//dgvMemberEmployerSchool
			//
			this.dgvMemberEmployerSchool.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberEmployerSchool.Location = new System.Drawing.Point(339, 247);
			this.dgvMemberEmployerSchool.Name = "dgvMemberEmployerSchool";
			this.dgvMemberEmployerSchool.Size = new System.Drawing.Size(309, 89);
			this.dgvMemberEmployerSchool.TabIndex = 97;
			//
			//dgvMemberDetail
			//
			this.dgvMemberDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberDetail.Location = new System.Drawing.Point(18, 129);
			this.dgvMemberDetail.Name = "dgvMemberDetail";
			this.dgvMemberDetail.Size = new System.Drawing.Size(309, 89);
			this.dgvMemberDetail.TabIndex = 96;
			//
			//label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(671, 231);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(190, 13);
			this.label8.TabIndex = 95;
			this.label8.Text = "Member Custodial/Responsible Person";
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(671, 113);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(118, 13);
			this.label6.TabIndex = 94;
			this.label6.Text = "Member Supplement ID";
			//
			//dgvMemberCustodialResponsiblePerson
			//
			this.dgvMemberCustodialResponsiblePerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberCustodialResponsiblePerson.Location = new System.Drawing.Point(665, 247);
			this.dgvMemberCustodialResponsiblePerson.Name = "dgvMemberCustodialResponsiblePerson";
			this.dgvMemberCustodialResponsiblePerson.Size = new System.Drawing.Size(303, 89);
			this.dgvMemberCustodialResponsiblePerson.TabIndex = 93;
			//
			//dgvMemberSupplementId
			//
			this.dgvMemberSupplementId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMemberSupplementId.Location = new System.Drawing.Point(665, 129);
			this.dgvMemberSupplementId.Name = "dgvMemberSupplementId";
			this.dgvMemberSupplementId.Size = new System.Drawing.Size(303, 89);
			this.dgvMemberSupplementId.TabIndex = 92;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(345, 113);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(99, 13);
			this.Label4.TabIndex = 91;
			this.Label4.Text = "File Effective Dates";
			//
			//dgvFileEffectiveDates
			//
			this.dgvFileEffectiveDates.AllowUserToAddRows = false;
			this.dgvFileEffectiveDates.AllowUserToDeleteRows = false;
			this.dgvFileEffectiveDates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFileEffectiveDates.Location = new System.Drawing.Point(339, 129);
			this.dgvFileEffectiveDates.Name = "dgvFileEffectiveDates";
			this.dgvFileEffectiveDates.ReadOnly = true;
			this.dgvFileEffectiveDates.Size = new System.Drawing.Size(311, 89);
			this.dgvFileEffectiveDates.TabIndex = 90;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(671, 16);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(42, 13);
			this.Label3.TabIndex = 89;
			this.Label3.Text = "Header";
			//
			//dgvHeader
			//
			this.dgvHeader.AllowUserToAddRows = false;
			this.dgvHeader.AllowUserToDeleteRows = false;
			this.dgvHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHeader.Location = new System.Drawing.Point(664, 31);
			this.dgvHeader.Name = "dgvHeader";
			this.dgvHeader.ReadOnly = true;
			this.dgvHeader.Size = new System.Drawing.Size(300, 70);
			this.dgvHeader.TabIndex = 88;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(345, 15);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(91, 13);
			this.Label2.TabIndex = 87;
			this.Label2.Text = "Functional Group:";
			//
			//dgvGroup
			//
			this.dgvGroup.AllowUserToAddRows = false;
			this.dgvGroup.AllowUserToDeleteRows = false;
			this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvGroup.Location = new System.Drawing.Point(339, 31);
			this.dgvGroup.Name = "dgvGroup";
			this.dgvGroup.ReadOnly = true;
			this.dgvGroup.Size = new System.Drawing.Size(311, 70);
			this.dgvGroup.TabIndex = 86;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(18, 15);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(67, 13);
			this.Label1.TabIndex = 85;
			this.Label1.Text = "Interchange:";
			//
			//dgvInterchange
			//
			this.dgvInterchange.AllowUserToAddRows = false;
			this.dgvInterchange.AllowUserToDeleteRows = false;
			this.dgvInterchange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInterchange.Location = new System.Drawing.Point(20, 31);
			this.dgvInterchange.Name = "dgvInterchange";
			this.dgvInterchange.ReadOnly = true;
			this.dgvInterchange.Size = new System.Drawing.Size(307, 70);
			this.dgvInterchange.TabIndex = 84;
			//
			//frmViewTables
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1001, 606);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.dgvCOB_RelatedEntity);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.dgvMemberReportingCategories);
			this.Controls.Add(this.dgvCoordinationBenefits);
			this.Controls.Add(this.dgvProviderInfo);
			this.Controls.Add(this.dgvIdCard);
			this.Controls.Add(this.dgvHealthCoverage);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.dgvDisabilityInfo);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.dgvMemberLevelDates);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.dgvMemberEmployerSchool);
			this.Controls.Add(this.dgvMemberDetail);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dgvMemberCustodialResponsiblePerson);
			this.Controls.Add(this.dgvMemberSupplementId);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.dgvFileEffectiveDates);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.dgvHeader);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.dgvGroup);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.dgvInterchange);
			this.Name = "frmViewTables";
			this.Text = "frmViewTables";
			this.Load += new System.EventHandler(this.frmViewTables_Load);
			((System.ComponentModel.ISupportInitialize)this.dgvCOB_RelatedEntity).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberReportingCategories).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvCoordinationBenefits).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvProviderInfo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvIdCard).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvHealthCoverage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvDisabilityInfo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberLevelDates).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberEmployerSchool).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberCustodialResponsiblePerson).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvMemberSupplementId).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvFileEffectiveDates).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvHeader).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvGroup).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dgvInterchange).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
