/*
 * Builds an X12 834 EDI file from SQL tables when Generate is clicked; the other two buttons open
 * separate forms. The generate handler reads every interchange row, then that interchange's
 * functional groups, then each group's 834 header rows, then each header's member detail rows, and
 * so on down the child tables, joining each level to the next by a key column. As it reads each
 * level it creates the matching segments with the EDI framework library, strictly in the order
 * they appear in the file. All queries share one connection built from the EdiDb connection
 * string. When every loop is done, the finished document is shown in a message box and saved to
 * the outbound folder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;
using Edidev.FrameworkEDIx64;

namespace cSharp_Gen834X220A1
{
    public partial class frmGen834X220 : Form
    {
        /// <summary>
        /// Read when the form is constructed, not when Generate is clicked. If the config file has
        /// no EdiDb entry, the ConnectionStrings indexer returns null and reading ConnectionString
        /// throws, so the form cannot even be created.
        /// </summary>
        string sConnection = ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString;
        /// <summary>
        /// Only builds the controls. InitializeComponent also attaches btnGenerate_Click,
        /// btnAddDelRec_Click and btnViewTables_Click to their buttons, so nothing touches the
        /// database until a button is pressed.
        /// </summary>
        public frmGen834X220()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Produces the file in one pass, as deeply nested loops. Each parent row runs a
        /// parameterized query for its children, and each child row's segments are created before
        /// the next row is read. Segments are never created out of order or revisited later, so the
        /// order of the blocks below is the segment order in the output. Every query runs once per
        /// parent row, so the number of round trips grows with the number of members and coverages.
        /// There is no catch block: any SQL, configuration or library exception leaves the handler
        /// after the finally block has run.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Never opened explicitly. SqlDataAdapter.Fill opens a closed connection itself and
            // closes it again when the fill completes, so every query below opens and closes this
            // same connection once.
            SqlConnection conn = new SqlConnection(sConnection);

            // All library objects are declared outside the try and set to null, so the finally
            // block can test and dispose whichever of them were actually assigned before a
            // failure.
            Edidev.FrameworkEDIx64.ediDataSegment oSegment = null;
            Edidev.FrameworkEDIx64.ediDocument oDoc = null;
            Edidev.FrameworkEDIx64.ediSchema oInterchangeSchema = null;
            Edidev.FrameworkEDIx64.ediSchemas oSchemas = null;
            Edidev.FrameworkEDIx64.ediInterchange oInterchange = null;
            Edidev.FrameworkEDIx64.ediGroup oGroup = null;
            Edidev.FrameworkEDIx64.ediTransactionSet oTransactionSet = null;

            // The schema path is built by plain string concatenation of these two settings, so the
            // Seffolder value must already end with a path separator. A missing key reads as null,
            // and the concatenation then uses only the other part.
            string seffolder = ConfigurationManager.AppSettings["Seffolder"];
            string sefFile = ConfigurationManager.AppSettings["SefFile"];
            
            // The outbound folder is also joined to the file name by plain concatenation. The file
            // name is fixed, so every run writes to the same path inside that folder.
            string E_Outbound = ConfigurationManager.AppSettings["EDI_Outbound"];
            string sNewFile = "834_5010X220A1.X12";
            try
            {
                // The document is created first because every other object here, including
                // schemas, interchanges, groups, transaction sets and segments, is obtained from
                // it or from its children.
                ediDocument.Set(ref oDoc, new ediDocument());
                ediSchemas.Set(ref oSchemas, oDoc.GetSchemas());
                // Set on the schemas collection before LoadSchema is called below, so this setting
                // is already in effect when the SEF schema is loaded.
                oSchemas.EnableStandardReference = false;

                // Forward-write mode matches how the loops below work. Each segment is created
                // once, in final file order, and the code never goes back to an earlier segment
                // after it has moved on.
                oDoc.CursorType = DocumentCursorTypeConstants.Cursor_ForwardWrite;

                oDoc.set_Property(DocumentPropertyIDConstants.Property_DocumentBufferIO, 2000);
                // These three delimiters control how the saved text is split into segments,
                // elements and components. They are set in code and are separate from the ISA11
                // and ISA16 values, which come from the interchange row.
                oDoc.SegmentTerminator = "~";
                oDoc.ElementTerminator = "*";
                oDoc.CompositeTerminator = ":";

                // The loaded schema object is kept in oInterchangeSchema only so the finally block
                // can dispose it. If the SEF file path is wrong, the failure surfaces here, before
                // any database query runs.
                ediSchema.Set(ref oInterchangeSchema, oDoc.LoadSchema(seffolder + sefFile, SchemaTypeIDConstants.Schema_Standard_Exchange_Format));

                // No WHERE clause and no ORDER BY, so every row in InterchangeOutbound becomes an
                // interchange, in whatever order the server returns the rows. If the table is
                // empty, the loops are skipped but the document is still shown and saved.
                string sql = "select * from [InterchangeOutbound]";
                SqlDataAdapter das = new SqlDataAdapter(sql, conn);
                DataSet dsInterchange = new DataSet("dsInterchange");
                // The DataTable is named dsInterchange here, and the foreach below looks the table
                // up by that same name. The two strings must stay identical.
                das.Fill(dsInterchange, "dsInterchange");

                // One interchange per row. Each interchange's groups are read with that row's
                // InterchangeKey, so a group row whose key matches no interchange row is never
                // written.
                foreach (DataRow dr in dsInterchange.Tables["dsInterchange"].Rows)
                {
                    oInterchange = null;
                    // Creates a new interchange on the document for this row. The variable is
                    // overwritten on every pass, so after the loop it holds only the last
                    // interchange.
                    oInterchange = oDoc.CreateInterchange("X", "005010");

                    // Fills ISA01 through ISA16 by position from identically numbered columns.
                    // set_DataElementValue takes the element number, then a component index (0
                    // means a simple element), then the text. Each value is the column's ToString
                    // text, so a DBNull column becomes an empty string and a typed date or number
                    // column is written in the current culture's format.
                    oSegment = oInterchange.GetDataSegmentHeader();
                    oSegment.set_DataElementValue(1, 0, dr["ISA01_AuthorizationInfoQlfr"].ToString());
                    oSegment.set_DataElementValue(2, 0, dr["ISA02_AuthorizationInfo"].ToString());
                    oSegment.set_DataElementValue(3, 0, dr["ISA03_SecurityInfoQlfr"].ToString());
                    oSegment.set_DataElementValue(4, 0, dr["ISA04_SecurityInfo"].ToString());
                    oSegment.set_DataElementValue(5, 0, dr["ISA05_SenderIdQlfr"].ToString());
                    oSegment.set_DataElementValue(6, 0, dr["ISA06_SenderId"].ToString());
                    oSegment.set_DataElementValue(7, 0, dr["ISA07_ReceiverIdQlfr"].ToString());
                    oSegment.set_DataElementValue(8, 0, dr["ISA08_ReceiverId"].ToString());
                    oSegment.set_DataElementValue(9, 0, dr["ISA09_Date"].ToString());
                    oSegment.set_DataElementValue(10, 0, dr["ISA10_Time"].ToString());
                    oSegment.set_DataElementValue(11, 0, dr["ISA11_RepetitionSeparator"].ToString());
                    oSegment.set_DataElementValue(12, 0, dr["ISA12_ControlVersionNumber"].ToString());
                    // The control number is copied from the row as stored. Nothing in this method
                    // generates, increments or checks control numbers, so keeping them unique is
                    // up to the data in the table.
                    oSegment.set_DataElementValue(13, 0, dr["ISA13_ControlNumber"].ToString());
                    oSegment.set_DataElementValue(14, 0, dr["ISA14_AcknowledgmentRequested"].ToString());
                    oSegment.set_DataElementValue(15, 0, dr["ISA15_UsageIndicator"].ToString());
                    // The component separator written into the ISA comes from the row. It is
                    // independent of the colon set as CompositeTerminator above, and nothing here
                    // checks that the two agree.
                    oSegment.set_DataElementValue(16, 0, dr["ISA16_ComponentElementSeparator"].ToString());

                    // Selects only the groups belonging to the current interchange. The query runs
                    // once for every interchange row, with a new adapter and DataSet each time.
                    string sQueryFG = "select * from [FunctionalGroupOutbound] where InterchangeKey = @InterchangeKey";
                    SqlDataAdapter dasg = new SqlDataAdapter(sQueryFG, conn);
                    // AddWithValue infers the SQL parameter type from the boxed column value. If
                    // InterchangeKey is DBNull, the comparison with = is never true in SQL, so
                    // that interchange gets no groups.
                    dasg.SelectCommand.Parameters.AddWithValue("@InterchangeKey", dr["InterchangeKey"]);
                    DataSet dsg = new DataSet("dsGroup");
                    dasg.Fill(dsg, "dsGroup");
                    foreach (DataRow drg in dsg.Tables["dsGroup"].Rows)
                    {
                        oGroup = null;
                        // Every group is created with the same fixed version string, whatever GS08
                        // value the row supplies below.
                        oGroup = oInterchange.CreateGroup("005010X220A1");
                        // GS01 through GS08 are copied by position from the group row, in the same
                        // way as the ISA elements.
                        ediDataSegment.Set(ref oSegment, oGroup.GetDataSegmentHeader());
                        oSegment.set_DataElementValue(1, 0, drg["GS01_FunctionalIdfrCode"].ToString());
                        oSegment.set_DataElementValue(2, 0, drg["GS02_SendersCode"].ToString());
                        oSegment.set_DataElementValue(3, 0, drg["GS03_ReceiversCode"].ToString());
                        oSegment.set_DataElementValue(4, 0, drg["GS04_Date"].ToString());
                        oSegment.set_DataElementValue(5, 0, drg["GS05_Time"].ToString());
                        oSegment.set_DataElementValue(6, 0, drg["GS06_GroupControlNumber"].ToString());
                        oSegment.set_DataElementValue(7, 0, drg["GS07_ResponsibleAgencyCode"].ToString());
                        oSegment.set_DataElementValue(8, 0, drg["GS08_VersionReleaseCode"].ToString());

                        // Each 834 header row for this group becomes one transaction set. A group
                        // with no header rows still gets its GS header but contains no transaction
                        // sets.
                        string sHeaderQuery = "select * from [834X220_Header] where FunctionalGroupKey = @FunctionalGroupKey";
                        SqlDataAdapter dasp = new SqlDataAdapter(sHeaderQuery, conn);
                        dasp.SelectCommand.Parameters.AddWithValue("@FunctionalGroupKey", drg["FunctionalGroupKey"]);
                        DataSet dsp = new DataSet("dsHeader");
                        dasp.Fill(dsp, "dsHeader");

                        foreach (DataRow drp in dsp.Tables["dsHeader"].Rows)
                        {
                            // Creates the transaction set that all following segments for this
                            // header row are attached to. CreateDataSegment is always called on
                            // the most recently created transaction set, which is why this line
                            // must run before any segment for the header is created.
                            ediTransactionSet.Set(ref oTransactionSet, oGroup.CreateTransactionSet("834"));
                            
                            ediDataSegment.Set(ref oSegment, oTransactionSet.GetDataSegmentHeader());
                            // ST01 comes from the row even though the transaction set was created
                            // as 834 above, so the table's ST01 value and the created type can
                            // differ.
                            oSegment.set_DataElementValue(1, 0, drp["ST01_TransactionSetIdentifierCode"].ToString());
                            oSegment.set_DataElementValue(2, 0, drp["ST02_TransactionSetControlNumber"].ToString());
                            oSegment.set_DataElementValue(3, 0, drp["ST03_ImplementationConventionReference"].ToString());

                            // BGN elements 1 to 6 and 8 are filled. Element 7 is never set and is
                            // left as the library leaves it.
                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("BGN"));
                            oSegment.set_DataElementValue(1, 0, drp["BGN01_TransactionSetPurposeCode"].ToString());
                            oSegment.set_DataElementValue(2, 0, drp["BGN02_TransactionSetReferenceNumber"].ToString());
                            oSegment.set_DataElementValue(3, 0, drp["BGN03_TransactionSetCreationDate"].ToString());
                            oSegment.set_DataElementValue(4, 0, drp["BGN04_TransactionSetCreationTime"].ToString());
                            oSegment.set_DataElementValue(5, 0, drp["BGN05_TimeZoneCode"].ToString());
                            oSegment.set_DataElementValue(6, 0, drp["BGN06_OriginalTransactionSetReferenceNo"].ToString());
                            oSegment.set_DataElementValue(8, 0, drp["BGN08_ActionCode"].ToString());

                            // This REF is written for every header row with a fixed qualifier of
                            // 38. Only the master policy number comes from the data, and an empty
                            // value still produces the segment.
                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("REF"));
                            oSegment.set_DataElementValue(1, 0, "38");
                            oSegment.set_DataElementValue(2, 0, drp["REF02_MasterPolicyNumber"].ToString());

                            // Zero or more file-level dates per header, joined on Headerkey. Each
                            // row becomes one DTP with the date format fixed to D8, so DTP03 must
                            // already be text in that format.
                            string sFileEffectiveDatesQuery = "select * from [834X220_FileEffectiveDates] where Headerkey = @Headerkey";
                            SqlDataAdapter dasFileEffectiveDates = new SqlDataAdapter(sFileEffectiveDatesQuery, conn);
                            dasFileEffectiveDates.SelectCommand.Parameters.AddWithValue("@Headerkey", drp["Headerkey"]);
                            DataSet dsFileEffectiveDates = new DataSet("dsFileEffectiveDates");
                            dasFileEffectiveDates.Fill(dsFileEffectiveDates, "dsFileEffectiveDates");
                            foreach (DataRow drFileEffectiveDates in dsFileEffectiveDates.Tables["dsFileEffectiveDates"].Rows)
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("DTP"));
                                oSegment.set_DataElementValue(1, 0, drFileEffectiveDates["DTP01_DateTimeQlfr"].ToString());
                                oSegment.set_DataElementValue(2, 0, "D8");
                                oSegment.set_DataElementValue(3, 0, drFileEffectiveDates["DTP03_DateTime"].ToString());
                            }

                            // Each optional segment in this method is gated the same way:
                            // ToString, then Trim, then compare with the empty string. DBNull,
                            // empty and whitespace-only values all count as absent. The three QTY
                            // segments are independent, in the fixed order DT, ET, TO, and each is
                            // written only when its total column has text.
                            if (drp["QTY02_TransactionSetDependentTotal"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("QTY"));
                                oSegment.set_DataElementValue(1, 0, "DT");
                                oSegment.set_DataElementValue(2, 0, drp["QTY02_TransactionSetDependentTotal"].ToString());
                            }
                            if (drp["QTY02_TransactionSetEmployeeTotal"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("QTY"));
                                oSegment.set_DataElementValue(1, 0, "ET");
                                oSegment.set_DataElementValue(2, 0, drp["QTY02_TransactionSetEmployeeTotal"].ToString());
                            }

                            if (drp["QTY02_TransactionSetTotal"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("QTY"));
                                oSegment.set_DataElementValue(1, 0, "TO");
                                oSegment.set_DataElementValue(2, 0, drp["QTY02_TransactionSetTotal"].ToString());
                            }

                            // Up to four name loops are written, in the fixed order P5, IN, BO,
                            // TV. Each is present only when its N102 name column has text. The
                            // qualifier and ID columns are written as they are, even when empty,
                            // once the name is present.
                            if (drp["N102_PlanSponsorName"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\N1"));
                                oSegment.set_DataElementValue(1, 0, "P5");
                                oSegment.set_DataElementValue(2, 0, drp["N102_PlanSponsorName"].ToString());
                                oSegment.set_DataElementValue(3, 0, drp["N103_PlanSponsorIdCodeQlfr"].ToString());
                                oSegment.set_DataElementValue(4, 0, drp["N104_PlanSponsorIdCode"].ToString());
                            }
                            if (drp["N102_PayerInsurerName"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\N1"));
                                oSegment.set_DataElementValue(1, 0, "IN");
                                oSegment.set_DataElementValue(2, 0, drp["N102_PayerInsurerName"].ToString());
                                oSegment.set_DataElementValue(3, 0, drp["N103_PayerInsurerIdCodeQlfr"].ToString());
                                oSegment.set_DataElementValue(4, 0, drp["N104_PayerInsurerIdCode"].ToString());
                            }
                            if (drp["N102_BrokerSalesName"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\N1"));
                                oSegment.set_DataElementValue(1, 0, "BO");
                                oSegment.set_DataElementValue(2, 0, drp["N102_BrokerSalesName"].ToString());
                                oSegment.set_DataElementValue(3, 0, drp["N103_BrokerSalesIdCodeQlfr"].ToString());
                                oSegment.set_DataElementValue(4, 0, drp["N104_BrokerSalesIdCode"].ToString());
                                // Checked only inside the broker block, so an account number
                                // stored without a broker name is never written. ACT elements 2 to
                                // 5 are skipped, and ACT06 is written even when empty.
                                if (drp["ACT01_BrokerSalesAccountNumber"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\ACT\\ACT"));
                                    oSegment.set_DataElementValue(1, 0, drp["ACT01_BrokerSalesAccountNumber"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drp["ACT06_BrokerSalesAccountNumber2"].ToString());
                                }
                            }
                            // Same pattern as the broker loop: the N1 segment needs a TPA name,
                            // and the nested ACT segment additionally needs the first account
                            // number.
                            if (drp["N102_TPA_Name"].ToString().Trim() != "")
                            {
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\N1"));
                                oSegment.set_DataElementValue(1, 0, "TV");
                                oSegment.set_DataElementValue(2, 0, drp["N102_TPA_Name"].ToString());
                                oSegment.set_DataElementValue(3, 0, drp["N103_TPA_IdCodeQlfr"].ToString());
                                oSegment.set_DataElementValue(4, 0, drp["N104_TPA_IdCode"].ToString());
                                if (drp["ACT01_TPA_AccountNumber"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("N1\\ACT\\ACT"));
                                    oSegment.set_DataElementValue(1, 0, drp["ACT01_TPA_AccountNumber"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drp["ACT06_TPA_AccountNumber2"].ToString());
                                }
                            }

                            // Every member detail row for this header becomes one INS loop. The
                            // Detailkey of each row drives all the per-member child queries that
                            // follow, so those queries run once per member.
                            string sDA_Record = "select * from [834X220_MemberDetail] where Headerkey = @Headerkey";
                            SqlDataAdapter dasDaMemberDetail = new SqlDataAdapter(sDA_Record, conn);
                            dasDaMemberDetail.SelectCommand.Parameters.AddWithValue("@Headerkey", drp["Headerkey"]);
                            DataSet dsDaMemberDetail = new DataSet("dsDaMemberDetail");
                            dasDaMemberDetail.Fill(dsDaMemberDetail, "dsDaMemberDetail");
                            foreach (DataRow drDaMemberDetail in dsDaMemberDetail.Tables["dsDaMemberDetail"].Rows)
                            {
                                // INS01 to INS10, INS13 and INS17 come straight from the row.
                                // INS14 to INS16 are never set. INS11 and INS12 are set only when
                                // a death date exists.
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\INS"));
                                oSegment.set_DataElementValue(1, 0, drDaMemberDetail["INS01_MemberIndicator"].ToString());
                                oSegment.set_DataElementValue(2, 0, drDaMemberDetail["INS02_IndividualRelationshipCode"].ToString());
                                oSegment.set_DataElementValue(3, 0, drDaMemberDetail["INS03_MaintenanceTypeCode"].ToString());
                                oSegment.set_DataElementValue(4, 0, drDaMemberDetail["INS04_MaintenanceReasonCode"].ToString());
                                oSegment.set_DataElementValue(5, 0, drDaMemberDetail["INS05_BenefitStatusCode"].ToString());
                                // INS06 is a composite, so its two parts go to component indexes 1
                                // and 2 instead of 0.
                                oSegment.set_DataElementValue(6, 1, drDaMemberDetail["INS06_01_MedicarePlanCode"].ToString());
                                oSegment.set_DataElementValue(6, 2, drDaMemberDetail["INS06_02_MedicareEligibilityReasonCode"].ToString());
                                oSegment.set_DataElementValue(7, 0, drDaMemberDetail["INS07_COBRA_Qualify"].ToString());
                                oSegment.set_DataElementValue(8, 0, drDaMemberDetail["INS08_EmploymentStatusCode"].ToString());
                                oSegment.set_DataElementValue(9, 0, drDaMemberDetail["INS09_StudentStatusCode"].ToString());
                                oSegment.set_DataElementValue(10, 0, drDaMemberDetail["INS10_HandicapIndicator"].ToString());
                                // The format qualifier D8 is written only together with a death
                                // date. If the date column is empty or null, both INS11 and INS12
                                // stay unset.
                                if (drDaMemberDetail["INS12_MemberIndividualDeathDate"].ToString().Trim() != "")
                                {
                                    oSegment.set_DataElementValue(11, 0, "D8");
                                    oSegment.set_DataElementValue(12, 0, drDaMemberDetail["INS12_MemberIndividualDeathDate"].ToString());
                                }
                                oSegment.set_DataElementValue(13, 0, drDaMemberDetail["INS13_ConfidentialityCode"].ToString());
                                oSegment.set_DataElementValue(17, 0, drDaMemberDetail["INS17_BirthSequenceNumber"].ToString());
                                // Every member gets this REF with a fixed qualifier of 0F, even
                                // when the subscriber number is empty. It is always created before
                                // the optional 1L reference and the supplemental references.
                                ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\REF"));
                                oSegment.set_DataElementValue(1, 0, "0F");
                                oSegment.set_DataElementValue(2, 0, drDaMemberDetail["REF02_SubscriberNumber"].ToString());
                                // The group policy REF is optional. When present, it sits between
                                // the 0F reference and any supplemental IDs.
                                if (drDaMemberDetail["REF02_GroupPolicyNumber"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\REF"));
                                    oSegment.set_DataElementValue(1, 0, "1L");
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["REF02_GroupPolicyNumber"].ToString());
                                }

                                // Supplemental IDs supply both the qualifier and the value from
                                // the table, unlike the fixed-qualifier REFs above. They are
                                // written in the order the rows are returned, because the query
                                // has no ORDER BY.
                                string sMemberSupplementId = "select * from [834X220_MemberSupplementId] where Detailkey = @Detailkey";
                                SqlDataAdapter dasMSI = new SqlDataAdapter(sMemberSupplementId, conn);
                                dasMSI.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMSI = new DataSet("dsMemberSupplementId");
                                dasMSI.Fill(dsMSI, "dsMemberSupplementId");
                                foreach (DataRow drMSI in dsMSI.Tables["dsMemberSupplementId"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\REF"));
                                    oSegment.set_DataElementValue(1, 0, drMSI["REF01_ReferenceIdQlfr"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drMSI["REF02_ReferenceId"].ToString());
                                }

                                // Member-level dates work like the file-level ones: each row gives
                                // the qualifier and date, and the format is always D8.
                                string sMemberLevelDates = "select * from [834X220_MemberLevelDates] where Detailkey = @Detailkey";
                                SqlDataAdapter dasMemberLevelDates = new SqlDataAdapter(sMemberLevelDates, conn);
                                dasMemberLevelDates.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMemberLevelDates = new DataSet("dsMemberLevelDates");
                                dasMemberLevelDates.Fill(dsMemberLevelDates, "dsMemberLevelDates");
                                foreach (DataRow drMemberLevelDates in dsMemberLevelDates.Tables["dsMemberLevelDates"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\DTP"));
                                    oSegment.set_DataElementValue(1, 0, drMemberLevelDates["DTP01_DateTimeQlfr"].ToString());
                                    oSegment.set_DataElementValue(2, 0, "D8");
                                    oSegment.set_DataElementValue(3, 0, drMemberLevelDates["DTP03_DateTime"].ToString());
                                }

                                // The member's last name gates this whole block, including PER,
                                // N3, N4, DMG, EC, ICM, AMT, HLH and LUI. A member row without a
                                // last name gets none of these segments, even if its address or
                                // demographic columns are filled.
                                if (drDaMemberDetail["NM103_MemberLastName"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["NM101_MemberEntityIdCode"].ToString());
                                    // NM102 is fixed to 1 here. NM101 and the ID qualifier and
                                    // value come from the row.
                                    oSegment.set_DataElementValue(2, 0, "1");
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["NM103_MemberLastName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["NM104_MemberFirstName"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["NM105_MemberMiddleName"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["NM106_MemberPrefixName"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["NM107_MemberSuffixtName"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drDaMemberDetail["NM108_MemberIdCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drDaMemberDetail["NM109_MemberIdCode"].ToString());
                                    // PER01 is fixed to IP. PER02 is never set. The three number
                                    // and qualifier pairs are copied as they are, so empty pairs
                                    // are still passed to the segment.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\PER"));
                                    oSegment.set_DataElementValue(1, 0, "IP");
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["PER03_MemberInsuredNumberQlfr"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["PER04_MemberInsuredNumber"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["PER05_MemberInsuredNumberQlfr2"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["PER06_MemberInsuredNumber2"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["PER07_MemberInsuredNumberQlfr3"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drDaMemberDetail["PER08_MemberInsuredNumber3"].ToString());


                                    // Inside the name block, N3 and N4 are created
                                    // unconditionally, so a member with a name but no address
                                    // still gets empty N3 and N4 segments.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N301_MemberAddress"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N302_MemberAddress2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N401_MemberCity"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N402_MemberState"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["N403_MemberZip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["N404_MemberCountryCode"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["N405_MemberLocationQlfr"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["N406_MemberLocationId"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["N407_MemberCountrySubdivisionCode"].ToString());
                                    // DMG05 is a composite: component 1 and component 3 come from
                                    // the row, and component 2 is fixed to RET. DMG01 is fixed to
                                    // D8, so the birth date must already be stored in that format.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\DMG"));
                                    oSegment.set_DataElementValue(1, 0, "D8");
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["DMG02_MemberBirthDate"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["DMG03_MemberGenderCode"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["DMG04_MemberMaritalStatusCode"].ToString());
                                    oSegment.set_DataElementValue(5, 1, drDaMemberDetail["DMG05_01_MemberRaceEthnicityCode"].ToString());
                                    oSegment.set_DataElementValue(5, 2, "RET");
                                    oSegment.set_DataElementValue(5, 3, drDaMemberDetail["DMG05_03_MemberRaceEthnicityIndustryCode"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["DMG06_MemberCitizenshipStatusCode"].ToString());
                                    // DMG elements 7 to 9 are skipped. DMG10 is fixed to REC, and
                                    // DMG11 comes from the row.
                                    oSegment.set_DataElementValue(10, 0, "REC");
                                    oSegment.set_DataElementValue(11, 0, drDaMemberDetail["DMG11_MemberRaceEthnicityCollectionCode"].ToString());
                                    // EC, ICM, AMT, HLH and LUI are each created once per named
                                    // member, with no emptiness test. Their order here is their
                                    // order in the output.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\EC"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["EC01_EmploymentClassCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["EC02_EmploymentClassCode2"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["EC03_EmploymentClassCode3"].ToString());

                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\ICM"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["ICM01_MemberFrequencyCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["ICM02_MemberWageAmount"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["ICM03_MemberWorkHoursCount"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["ICM04_MemberLocationIdCode"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["ICM05_MemberSalaryGrade"].ToString());

                                    // Only one AMT is written per member, with the qualifier taken
                                    // from the row, unlike the coverage-level AMTs further down,
                                    // which use fixed qualifiers.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\AMT"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["AMT01_MemberPolicyQlfr"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["AMT02_MemberPolicyContractAmount"].ToString());

                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\HLH"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["HLH01_MemberHealthRelatedCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["HLH02_MemberHeight"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["HLH03_MemberWeight"].ToString());

                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\LUI"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["LUI01_MemberLanguageQlfr"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["LUI02_MemberLanguageCode"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["LUI03_MemberLanguageDescription"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["LUI04_MemberUseLanguageIndicator"].ToString());
                                }

                                // Written only when an incorrect last name is stored. NM101 is
                                // fixed to 70 and NM102 to 1, and the DMG that follows mirrors the
                                // member DMG, including the fixed D8, RET and REC values.
                                if (drDaMemberDetail["NM103_IncorrectMemberLastName"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, "70");
                                    oSegment.set_DataElementValue(2, 0, "1");
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["NM103_IncorrectMemberLastName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["NM104_IncorrectMemberFirstName"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["NM105_IncorrectMemberMiddleName"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["NM106_IncorrectMemberPrefixName"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["NM107_IncorrectMemberSuffixtName"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drDaMemberDetail["NM108_IncorrectMemberIdCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drDaMemberDetail["NM109_IncorrectMemberIdCode"].ToString());

                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\DMG"));
                                    oSegment.set_DataElementValue(1, 0, "D8");
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["DMG02_IncorrectMemberBirthDate"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["DMG03_IncorrectMemberGenderCode"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["DMG04_IncorrectMemberMaritalStatusCode"].ToString());
                                    oSegment.set_DataElementValue(5, 1, drDaMemberDetail["DMG05_01_IncorrectMemberRaceEthnicityCode"].ToString());
                                    oSegment.set_DataElementValue(5, 2, "RET");
                                    oSegment.set_DataElementValue(5, 3, drDaMemberDetail["DMG05_03_IncorrectMemberRaceEthnicityIndustryCode"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["DMG06_IncorrectMemberCitizenshipStatusCode"].ToString());
                                    oSegment.set_DataElementValue(10, 0, "REC");
                                    oSegment.set_DataElementValue(11, 0, drDaMemberDetail["DMG11_IncorrectMemberRaceEthnicityCollectionCode"].ToString());
                                }

                                // The mailing address block is gated by its first address line,
                                // not by a name. Only NM101, fixed to 31, and NM102, fixed to 1,
                                // are set on its NM1 before the N3 and N4.
                                if (drDaMemberDetail["N301_MemberMailAddress"].ToString().Trim() != "")
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, "31");
                                    oSegment.set_DataElementValue(2, 0, "1");
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N301_MemberMailAddress"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N302_MemberMailAddress2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N401_MemberMailCity"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N402_MemberMailState"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["N403_MemberMailZip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["N404_MemberMailCountryCode"].ToString());
                                    // N405 and N406 are skipped for the mailing address, while the
                                    // member's main N4 above sets elements 1 to 7.
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["N407_MemberMailCountrySubdivisionCode"].ToString());
                                }

                                // The employer and school rows share one table, split by NM101.
                                // This query takes the rows equal to 36, and the next one takes
                                // the rest, so employer loops always come before school loops for
                                // a member.
                                string sMemberEmployer = "select * from [834X220_MemberEmployerSchool] where NM101_EntityIdentifierCode = '36' and Detailkey = @Detailkey";
                                SqlDataAdapter dasMEmployer = new SqlDataAdapter(sMemberEmployer, conn);
                                dasMEmployer.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMEmployer = new DataSet("dsMemberEmployer");
                                dasMEmployer.Fill(dsMEmployer, "dsMemberEmployer");
                                // Each employer row writes four segments, NM1, PER, N3 and N4,
                                // with every element taken from the row and no emptiness checks.
                                foreach (DataRow drEmployer in dsMEmployer.Tables["dsMemberEmployer"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, drEmployer["NM101_EntityIdentifierCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drEmployer["NM102_EntityType_Qualifier"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drEmployer["NM103_NameLastOrganizationName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drEmployer["NM104_NameFirst"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drEmployer["NM105_NameMiddle"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drEmployer["NM106_NamePrefix"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drEmployer["NM107_NameSuffix"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drEmployer["NM108_IdentificationCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drEmployer["NM109_IdentificationCode"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\PER"));
                                    oSegment.set_DataElementValue(1, 0, drEmployer["PER01_Contact_Function_Code"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drEmployer["PER02_Name"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drEmployer["PER03_CommunicationNumberQlfr"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drEmployer["PER04_CommunicationNumber"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drEmployer["PER05_CommunicationNumberQlfr2"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drEmployer["PER06_CommunicationNumber2"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drEmployer["PER07_CommunicationNumberQlfr3"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drEmployer["PER08_CommunicationNumber3"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drEmployer["N301_Address1"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drEmployer["N302_Address2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drEmployer["N401_City"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drEmployer["N402_State"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drEmployer["N403_Zip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drEmployer["N404_CountryCode"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drEmployer["N407_CountrySubdivisionCode"].ToString());
                                }

                                // Uses not-equal to 36. In SQL a NULL NM101 satisfies neither =
                                // nor <>, so a row with a NULL entity code is returned by neither
                                // this query nor the employer query and is never written.
                                string sMemberSchool = "select * from [834X220_MemberEmployerSchool] where NM101_EntityIdentifierCode <> '36' and Detailkey = @Detailkey";
                                SqlDataAdapter dasMSchool = new SqlDataAdapter(sMemberSchool, conn);
                                dasMSchool.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMSchool = new DataSet("dsMemberSchool");
                                dasMSchool.Fill(dsMSchool, "dsMemberSchool");
                                foreach (DataRow drSchool in dsMSchool.Tables["dsMemberSchool"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, drSchool["NM101_EntityIdentifierCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drSchool["NM102_EntityType_Qualifier"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drSchool["NM103_NameLastOrganizationName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drSchool["NM104_NameFirst"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drSchool["NM105_NameMiddle"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drSchool["NM106_NamePrefix"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drSchool["NM107_NameSuffix"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drSchool["NM108_IdentificationCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drSchool["NM109_IdentificationCode"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\PER"));
                                    oSegment.set_DataElementValue(1, 0, drSchool["PER01_Contact_Function_Code"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drSchool["PER02_Name"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drSchool["PER03_CommunicationNumberQlfr"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drSchool["PER04_CommunicationNumber"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drSchool["PER05_CommunicationNumberQlfr2"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drSchool["PER06_CommunicationNumber2"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drSchool["PER07_CommunicationNumberQlfr3"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drSchool["PER08_CommunicationNumber3"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drSchool["N301_Address1"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drSchool["N302_Address2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drSchool["N401_City"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drSchool["N402_State"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drSchool["N403_Zip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drSchool["N404_CountryCode"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drSchool["N407_CountrySubdivisionCode"].ToString());
                                }

                                // Custodial parent and responsible person rows also share one
                                // table, split on NM101 = 'S3'. As with the employer split,
                                // custodial loops come first, and rows with a NULL NM101 match
                                // neither query.
                                string sMemberCustodialParent = "select * from [834X220_MemberCustodialResponsiblePerson] where " +
                                    " NM101_EntityIdentifierCode = 'S3' AND Detailkey = @Detailkey";
                                SqlDataAdapter dasMCustodialParent = new SqlDataAdapter(sMemberCustodialParent, conn);
                                dasMCustodialParent.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMCustodialParent = new DataSet("dsMemberCustodialParent");
                                dasMCustodialParent.Fill(dsMCustodialParent, "dsMemberCustodialParent");
                                foreach (DataRow drCustodialParent in dsMCustodialParent.Tables["dsMemberCustodialParent"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, drCustodialParent["NM101_EntityIdentifierCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drCustodialParent["NM102_EntityType_Qualifier"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drCustodialParent["NM103_NameLastOrganizationName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drCustodialParent["NM104_NameFirst"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drCustodialParent["NM105_NameMiddle"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drCustodialParent["NM106_NamePrefix"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drCustodialParent["NM107_NameSuffix"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drCustodialParent["NM108_IdentificationCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drCustodialParent["NM109_IdentificationCode"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\PER"));
                                    oSegment.set_DataElementValue(1, 0, drCustodialParent["PER01_Contact_Function_Code"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drCustodialParent["PER02_Name"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drCustodialParent["PER03_CommunicationNumberQlfr"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drCustodialParent["PER04_CommunicationNumber"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drCustodialParent["PER05_CommunicationNumberQlfr2"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drCustodialParent["PER06_CommunicationNumber2"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drCustodialParent["PER07_CommunicationNumberQlfr3"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drCustodialParent["PER08_CommunicationNumber3"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drCustodialParent["N301_Address1"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drCustodialParent["N302_Address2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drCustodialParent["N401_City"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drCustodialParent["N402_State"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drCustodialParent["N403_Zip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drCustodialParent["N404_CountryCode"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drCustodialParent["N407_CountrySubdivisionCode"].ToString());
                                }

                                // Takes all non-S3 rows for the member. Each one writes the same
                                // four-segment NM1, PER, N3, N4 pattern as the custodial parent
                                // loop above.
                                string sMemberResponsiblePerson = "select * from [834X220_MemberCustodialResponsiblePerson] where " +
                                    "NM101_EntityIdentifierCode <> 'S3' AND Detailkey = @Detailkey";
                                SqlDataAdapter dasMResponsiblePerson = new SqlDataAdapter(sMemberResponsiblePerson, conn);
                                dasMResponsiblePerson.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMResponsiblePerson = new DataSet("dsMemberResponsiblePerson");
                                dasMResponsiblePerson.Fill(dsMResponsiblePerson, "dsMemberResponsiblePerson");
                                foreach (DataRow drResponsiblePerson in dsMResponsiblePerson.Tables["dsMemberResponsiblePerson"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\NM1"));
                                    oSegment.set_DataElementValue(1, 0, drResponsiblePerson["NM101_EntityIdentifierCode"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drResponsiblePerson["NM102_EntityType_Qualifier"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drResponsiblePerson["NM103_NameLastOrganizationName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drResponsiblePerson["NM104_NameFirst"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drResponsiblePerson["NM105_NameMiddle"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drResponsiblePerson["NM106_NamePrefix"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drResponsiblePerson["NM107_NameSuffix"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drResponsiblePerson["NM108_IdentificationCodeQlfr"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drResponsiblePerson["NM109_IdentificationCode"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\PER"));
                                    oSegment.set_DataElementValue(1, 0, drResponsiblePerson["PER01_Contact_Function_Code"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drResponsiblePerson["PER02_Name"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drResponsiblePerson["PER03_CommunicationNumberQlfr"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drResponsiblePerson["PER04_CommunicationNumber"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drResponsiblePerson["PER05_CommunicationNumberQlfr2"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drResponsiblePerson["PER06_CommunicationNumber2"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drResponsiblePerson["PER07_CommunicationNumberQlfr3"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drResponsiblePerson["PER08_CommunicationNumber3"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                    oSegment.set_DataElementValue(1, 0, drResponsiblePerson["N301_Address1"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drResponsiblePerson["N302_Address2"].ToString());
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                    oSegment.set_DataElementValue(1, 0, drResponsiblePerson["N401_City"].ToString());
                                    oSegment.set_DataElementValue(2, 0, drResponsiblePerson["N402_State"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drResponsiblePerson["N403_Zip"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drResponsiblePerson["N404_CountryCode"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drResponsiblePerson["N407_CountrySubdivisionCode"].ToString());
                                }

                                // Written when either the drop-off last name or its first address
                                // line has text. So an address with no name still produces an NM1
                                // whose name elements are empty.
                                if (drDaMemberDetail["NM103_MemberDropOffLocationLastName"].ToString().Trim() != "" || drDaMemberDetail["N301_MemberDropOffLocationAddress"].ToString().Trim() != "")
                                {
                                    // Assigned directly instead of through ediDataSegment.Set,
                                    // unlike the neighboring lines. Either way, the segment is
                                    // created by CreateDataSegment on the current transaction set.
                                    oSegment = oTransactionSet.CreateDataSegment("INS\\NM1\\NM1");
                                    oSegment.set_DataElementValue(1, 0, "45");
                                    oSegment.set_DataElementValue(2, 0, "1");
                                    oSegment.set_DataElementValue(3, 0, drDaMemberDetail["NM103_MemberDropOffLocationLastName"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drDaMemberDetail["NM104_MemberDropOffLocationFirstName"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drDaMemberDetail["NM105_MemberDropOffLocationMiddleName"].ToString());
                                    oSegment.set_DataElementValue(6, 0, drDaMemberDetail["NM106_MemberDropOffLocationPrefixName"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDaMemberDetail["NM107_MemberDropOffLocationSuffixtName"].ToString());
                                    // N3 and N4 are created only when the drop-off address exists,
                                    // so a drop-off entry with a name only ends at its NM1.
                                    if (drDaMemberDetail["N301_MemberDropOffLocationAddress"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N3"));
                                        oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N301_MemberDropOffLocationAddress"].ToString());
                                        oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N302_MemberDropOffLocationAddress2"].ToString());
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\NM1\\N4"));
                                        oSegment.set_DataElementValue(1, 0, drDaMemberDetail["N401_MemberDropOffLocationCity"].ToString());
                                        oSegment.set_DataElementValue(2, 0, drDaMemberDetail["N402_MemberDropOffLocationState"].ToString());
                                        oSegment.set_DataElementValue(3, 0, drDaMemberDetail["N403_MemberDropOffLocationZip"].ToString());
                                        oSegment.set_DataElementValue(4, 0, drDaMemberDetail["N404_MemberDropOffLocationCountryCode"].ToString());
                                        oSegment.set_DataElementValue(7, 0, drDaMemberDetail["N407_MemberDropOffLocationCountrySubdivisionCode"].ToString());
                                    }
                                }

                                // Each disability row becomes one DSB loop. Only DSB01, DSB07 and
                                // DSB08 are set.
                                string sDisabilityInfo = "select * from [834X220_DisabilityInfo] where Detailkey = @Detailkey";
                                SqlDataAdapter dasDinfo = new SqlDataAdapter(sDisabilityInfo, conn);
                                dasDinfo.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsDinfo = new DataSet("dsDisabilityInfo");
                                dasDinfo.Fill(dsDinfo, "dsDisabilityInfo");
                                foreach (DataRow drDinfo in dsDinfo.Tables["dsDisabilityInfo"].Rows)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\DSB\\DSB"));
                                    oSegment.set_DataElementValue(1, 0, drDinfo["DSB01_DisabilityTypeCode"].ToString());
                                    oSegment.set_DataElementValue(7, 0, drDinfo["DSB07_ProductServiceIdQlfr"].ToString());
                                    oSegment.set_DataElementValue(8, 0, drDinfo["DSB08_MedicalCodeValue"].ToString());
                                    // Start and end dates are optional and independent, with fixed
                                    // qualifiers 360 and 361 and format D8. When both are present,
                                    // the start date comes first.
                                    if (drDinfo["DTP03_InitialDisabilityStartDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\DSB\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "360");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drDinfo["DTP03_InitialDisabilityStartDate"].ToString());
                                    }
                                    if (drDinfo["DTP03_InitialDisabilityEndDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\DSB\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "361");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drDinfo["DTP03_InitialDisabilityEndDate"].ToString());
                                    }
                                }
                                // Each health coverage row becomes one HD loop. Its
                                // HealthCoverageKey then drives the ID card, provider and
                                // coordination of benefits queries inside this loop, so those
                                // three queries run once per coverage.
                                string sHealthCoverage = "select * from [834X220_HealthCoverage] where Detailkey = @Detailkey";
                                SqlDataAdapter dasHCoverage = new SqlDataAdapter(sHealthCoverage, conn);
                                dasHCoverage.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsHCoverage = new DataSet("dsHealthCoverage");
                                dasHCoverage.Fill(dsHCoverage, "dsHealthCoverage");
                                foreach (DataRow drHC in dsHCoverage.Tables["dsHealthCoverage"].Rows)
                                {
                                    // HD elements 2 and 6 to 8 are never set. Elements 1, 3, 4, 5
                                    // and 9 come straight from the row.
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\HD"));
                                    oSegment.set_DataElementValue(1, 0, drHC["HD01_MaintenanceTypeCode"].ToString());
                                    oSegment.set_DataElementValue(3, 0, drHC["HD03_InsuranceLineCode"].ToString());
                                    oSegment.set_DataElementValue(4, 0, drHC["HD04_Plan_Coverage_Description"].ToString());
                                    oSegment.set_DataElementValue(5, 0, drHC["HD05_CoverageLevelCode"].ToString());
                                    oSegment.set_DataElementValue(9, 0, drHC["HD09_LateEnrollmentIndicator"].ToString());
                                    // Up to four coverage dates, each written only when present,
                                    // in the fixed qualifier order 348, 349, 300, 543, each with
                                    // format D8. For example, a row with only a begin date and a
                                    // last-premium date produces two DTPs, 348 and then 543.
                                    if (drHC["DTP03_BenefitBeginDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "348");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drHC["DTP03_BenefitBeginDate"].ToString());
                                    }
                                    if (drHC["DTP03_BenefitEndDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "349");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drHC["DTP03_BenefitEndDate"].ToString());
                                    }
                                    if (drHC["DTP03_EnrollmentSignDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "300");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drHC["DTP03_EnrollmentSignDate"].ToString());
                                    }
                                    if (drHC["DTP03_LastPremiumPaidDate"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\DTP"));
                                        oSegment.set_DataElementValue(1, 0, "543");
                                        oSegment.set_DataElementValue(2, 0, "D8");
                                        oSegment.set_DataElementValue(3, 0, drHC["DTP03_LastPremiumPaidDate"].ToString());
                                    }
                                    // Up to five amounts follow the dates, each with a fixed
                                    // qualifier in the order B9, C1, D2, P3, R. Each is written
                                    // only when its column has text, and the amount is written
                                    // exactly as ToString renders it.
                                    if (drHC["AMT02_CoInsuranceAmount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\AMT"));
                                        oSegment.set_DataElementValue(1, 0, "B9");
                                        oSegment.set_DataElementValue(2, 0, drHC["AMT02_CoInsuranceAmount"].ToString());
                                    }
                                    if (drHC["AMT02_CoPaymentAmount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\AMT"));
                                        oSegment.set_DataElementValue(1, 0, "C1");
                                        oSegment.set_DataElementValue(2, 0, drHC["AMT02_CoPaymentAmount"].ToString());
                                    }
                                    if (drHC["AMT02_DeductibleAmount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\AMT"));
                                        oSegment.set_DataElementValue(1, 0, "D2");
                                        oSegment.set_DataElementValue(2, 0, drHC["AMT02_DeductibleAmount"].ToString());
                                    }
                                    if (drHC["AMT02_PremiumAmount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\AMT"));
                                        oSegment.set_DataElementValue(1, 0, "P3");
                                        oSegment.set_DataElementValue(2, 0, drHC["AMT02_PremiumAmount"].ToString());
                                    }
                                    if (drHC["AMT02_SpenDownAmount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\AMT"));
                                        oSegment.set_DataElementValue(1, 0, "R");
                                        oSegment.set_DataElementValue(2, 0, drHC["AMT02_SpenDownAmount"].ToString());
                                    }
                                    // Up to four coverage REFs follow the amounts, with the fixed
                                    // qualifiers 1L, X9, XM, QQ in that order, each gated on its
                                    // own column.
                                    if (drHC["REF02_GroupPolicyNumber"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\REF"));
                                        oSegment.set_DataElementValue(1, 0, "1L");
                                        oSegment.set_DataElementValue(2, 0, drHC["REF02_GroupPolicyNumber"].ToString());
                                    }
                                    if (drHC["REF02_InternalControlNumber"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\REF"));
                                        oSegment.set_DataElementValue(1, 0, "X9");
                                        oSegment.set_DataElementValue(2, 0, drHC["REF02_InternalControlNumber"].ToString());
                                    }
                                    if (drHC["REF02_IssuerNumber"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\REF"));
                                        oSegment.set_DataElementValue(1, 0, "XM");
                                        oSegment.set_DataElementValue(2, 0, drHC["REF02_IssuerNumber"].ToString());
                                    }
                                    if (drHC["REF02_PriorCoverageMonthCount"].ToString().Trim() != "")
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\REF"));
                                        oSegment.set_DataElementValue(1, 0, "QQ");
                                        oSegment.set_DataElementValue(2, 0, drHC["REF02_PriorCoverageMonthCount"].ToString());
                                    }
                                    // ID card rows come after every REF for this coverage. Each
                                    // row writes one IDC with all four elements taken from the
                                    // table.
                                    string squeryIdCard = "select * from [834X220_IdCard] where HealthCoverageKey = @HealthCoverageKey";
                                    SqlDataAdapter dasIdCard = new SqlDataAdapter(squeryIdCard, conn);
                                    dasIdCard.SelectCommand.Parameters.AddWithValue("@HealthCoverageKey", drHC["HealthCoverageKey"]);
                                    DataSet dsIdCard = new DataSet("dsIdCard");
                                    dasIdCard.Fill(dsIdCard, "dsIdCard");
                                    foreach (DataRow drdsIdCard in dsIdCard.Tables["dsIdCard"].Rows)
                                    {
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\IDC"));
                                        oSegment.set_DataElementValue(1, 0, drdsIdCard["IDC01_PlanCoverageDescription"].ToString());
                                        oSegment.set_DataElementValue(2, 0, drdsIdCard["IDC02_IdentificationCardTypeCode"].ToString());
                                        oSegment.set_DataElementValue(3, 0, drdsIdCard["IDC03_IdCardCount"].ToString());
                                        oSegment.set_DataElementValue(4, 0, drdsIdCard["IDC04_ActionCode"].ToString());
                                    }
                                    // Each provider row becomes one LX loop under the coverage.
                                    // LX01 is taken from the row, so any numbering of the LX
                                    // segments depends on the stored data.
                                    string squeryProviderInfo = "select * from [834X220_ProviderInfo] where HealthCoverageKey = @HealthCoverageKey";
                                    SqlDataAdapter dasProviderInfo = new SqlDataAdapter(squeryProviderInfo, conn);
                                    dasProviderInfo.SelectCommand.Parameters.AddWithValue("@HealthCoverageKey", drHC["HealthCoverageKey"]);
                                    DataSet dsProviderInfo = new DataSet("dsProviderInfo");
                                    dasProviderInfo.Fill(dsProviderInfo, "dsProviderInfo");
                                    foreach (DataRow dr_dsPI in dsProviderInfo.Tables["dsProviderInfo"].Rows)
                                    {
                                        // Starts the provider loop with its LX segment, followed
                                        // by NM1, N3, N4, PER and PLA, all created unconditionally
                                        // for every provider row.
                                        oSegment = oTransactionSet.CreateDataSegment("INS\\HD\\LX\\LX");
                                        oSegment.set_DataElementValue(1, 0, dr_dsPI["LX01_Assigned_Number"].ToString());

                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\LX\\NM1"));
                                        oSegment.set_DataElementValue(1, 0, dr_dsPI["NM101_EntityIdentifierCode"].ToString());
                                        oSegment.set_DataElementValue(2, 0, dr_dsPI["NM102_EntityTyp_Qualifier"].ToString());
                                        oSegment.set_DataElementValue(3, 0, dr_dsPI["NM103_ProvideNameLastOrganization"].ToString());
                                        oSegment.set_DataElementValue(4, 0, dr_dsPI["NM104_ProvideNameFirst"].ToString());
                                        oSegment.set_DataElementValue(5, 0, dr_dsPI["NM105_ProvideNameMiddle"].ToString());
                                        oSegment.set_DataElementValue(6, 0, dr_dsPI["NM106_ProvideNamePrefix"].ToString());
                                        oSegment.set_DataElementValue(7, 0, dr_dsPI["NM107_ProvideNameSuffix"].ToString());
                                        oSegment.set_DataElementValue(8, 0, dr_dsPI["NM108_ProvideIdQlfr"].ToString());
                                        oSegment.set_DataElementValue(9, 0, dr_dsPI["NM109_ProvideId"].ToString());
                                        oSegment.set_DataElementValue(10, 0, dr_dsPI["NM110_EntityRelationshipCode"].ToString());

                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\LX\\N3"));
                                        oSegment.set_DataElementValue(1, 0, dr_dsPI["N301_ProvideAddress"].ToString());
                                        oSegment.set_DataElementValue(2, 0, dr_dsPI["N302_ProvideAddress2"].ToString());
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\LX\\N4"));
                                        oSegment.set_DataElementValue(1, 0, dr_dsPI["N401_ProvideCity"].ToString());
                                        oSegment.set_DataElementValue(2, 0, dr_dsPI["N402_ProvideState"].ToString());
                                        oSegment.set_DataElementValue(3, 0, dr_dsPI["N403_ProvideZip"].ToString());
                                        oSegment.set_DataElementValue(4, 0, dr_dsPI["N404_ProvideCountryCode"].ToString());
                                        oSegment.set_DataElementValue(7, 0, dr_dsPI["N407_ProvideCountrySubdivisionCode"].ToString());

                                        // Next free element position for the PER contact pairs.
                                        // Each present number writes its qualifier at cntr - 1 and
                                        // the number at cntr, then advances by 2. Example: with no
                                        // cell number but a home number and a fax number, HP goes
                                        // to elements 3 and 4, FX to 5 and 6, and cntr ends at 8.
                                        // If all five are present, the fifth pair goes to elements
                                        // 11 and 12.
                                        int cntr = 4;


                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\LX\\PER"));
                                        // PER01 is fixed to IC and PER02 is left unset, which is
                                        // why the first pair starts at element 3 with cntr at 4.
                                        oSegment.set_DataElementValue(1, 0, "IC");
                                        // The five contact checks run in the fixed order CP, HP,
                                        // WP, FX, EM. Absent numbers are skipped instead of
                                        // leaving gaps, so a number's element position depends on
                                        // which numbers before it are present.
                                        if (dr_dsPI["PER0X_ProviderCellPhoneNumber"].ToString().Trim() != "")
                                        {
                                            oSegment.set_DataElementValue(cntr - 1, 0, "CP");
                                            oSegment.set_DataElementValue(cntr, 0, dr_dsPI["PER0X_ProviderCellPhoneNumber"].ToString());
                                            cntr = cntr + 2;
                                        }
                                        if (dr_dsPI["PER0X_ProviderHomeNumber"].ToString().Trim() != "")
                                        {
                                            oSegment.set_DataElementValue(cntr - 1, 0, "HP");
                                            oSegment.set_DataElementValue(cntr, 0, dr_dsPI["PER0X_ProviderHomeNumber"].ToString());
                                            cntr = cntr + 2;
                                        }
                                        if (dr_dsPI["PER0X_ProviderWorkNumber"].ToString().Trim() != "")
                                        {
                                            oSegment.set_DataElementValue(cntr - 1, 0, "WP");
                                            oSegment.set_DataElementValue(cntr, 0, dr_dsPI["PER0X_ProviderWorkNumber"].ToString());
                                            cntr = cntr + 2;
                                        }
                                        if (dr_dsPI["PER0X_ProviderFaxNumber"].ToString().Trim() != "")
                                        {
                                            oSegment.set_DataElementValue(cntr - 1, 0, "FX");
                                            oSegment.set_DataElementValue(cntr, 0, dr_dsPI["PER0X_ProviderFaxNumber"].ToString());
                                            cntr = cntr + 2;
                                        }
                                        if (dr_dsPI["PER0X_ProviderEmail"].ToString().Trim() != "")
                                        {
                                            oSegment.set_DataElementValue(cntr - 1, 0, "EM");
                                            oSegment.set_DataElementValue(cntr, 0, dr_dsPI["PER0X_ProviderEmail"].ToString());
                                            cntr = cntr + 2;
                                        }

                                        // PLA01 is fixed to 2 and PLA02 to 1P. The change date and
                                        // reason come from the row, and PLA04 is skipped.
                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\LX\\PLA"));
                                        oSegment.set_DataElementValue(1, 0, "2");
                                        oSegment.set_DataElementValue(2, 0, "1P");
                                        oSegment.set_DataElementValue(3, 0, dr_dsPI["PLA03_ProviderEffectiveChangeDate"].ToString());
                                        oSegment.set_DataElementValue(5, 0, dr_dsPI["PLA05_MaintenanceReasonCode"].ToString());
                                    }

                                    // Coordination of benefits rows come after every provider loop
                                    // for this coverage. Each row writes a COB loop, followed by
                                    // its related entities from the next nested query.
                                    string squeryCoordinationBenefits = "select * from [834X220_CoordinationBenefits] where HealthCoverageKey = @HealthCoverageKey";
                                    SqlDataAdapter dasCoordinationBenefits = new SqlDataAdapter(squeryCoordinationBenefits, conn);
                                    dasCoordinationBenefits.SelectCommand.Parameters.AddWithValue("@HealthCoverageKey", drHC["HealthCoverageKey"]);
                                    DataSet dsCoordinationBenefits = new DataSet("dsCoordinationBenefits");
                                    dasCoordinationBenefits.Fill(dsCoordinationBenefits, "dsCoordinationBenefits");
                                    foreach (DataRow drCoordinationBenefits in dsCoordinationBenefits.Tables["dsCoordinationBenefits"].Rows)
                                    {
                                        // COB01 to COB04 are copied as they are. The REF and DTP
                                        // segments after it are each optional.
                                        oSegment = oTransactionSet.CreateDataSegment("INS\\HD\\COB\\COB");
                                        oSegment.set_DataElementValue(1, 0, drCoordinationBenefits["COB01_PayerResponsibility_SequenceNumberCode"].ToString());
                                        oSegment.set_DataElementValue(2, 0, drCoordinationBenefits["COB02_MemberGroupPolicyNo"].ToString());
                                        oSegment.set_DataElementValue(3, 0, drCoordinationBenefits["COB03_CoordinationOfBenefitsCode"].ToString());
                                        oSegment.set_DataElementValue(4, 0, drCoordinationBenefits["COB04_ServiceTypeCode"].ToString());
                                        // Up to three REFs, with fixed qualifiers in the order 60,
                                        // 6P, SY, then up to two dates, 344 and 345, with format
                                        // D8. Each is gated on its own column.
                                        if (drCoordinationBenefits["REF02_AccountSuffixCode"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\REF"));
                                            oSegment.set_DataElementValue(1, 0, "60");
                                            oSegment.set_DataElementValue(2, 0, drCoordinationBenefits["REF02_AccountSuffixCode"].ToString());
                                        }
                                        if (drCoordinationBenefits["REF02_GroupNumber"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\REF"));
                                            oSegment.set_DataElementValue(1, 0, "6P");
                                            oSegment.set_DataElementValue(2, 0, drCoordinationBenefits["REF02_GroupNumber"].ToString());
                                        }
                                        if (drCoordinationBenefits["REF02_SocialSecurityNo"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\REF"));
                                            oSegment.set_DataElementValue(1, 0, "SY");
                                            oSegment.set_DataElementValue(2, 0, drCoordinationBenefits["REF02_SocialSecurityNo"].ToString());
                                        }
                                        if (drCoordinationBenefits["DTP03_COB_BeginDate"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\DTP"));
                                            oSegment.set_DataElementValue(1, 0, "344");
                                            oSegment.set_DataElementValue(2, 0, "D8");
                                            oSegment.set_DataElementValue(3, 0, drCoordinationBenefits["DTP03_COB_BeginDate"].ToString());
                                        }
                                        if (drCoordinationBenefits["DTP03_COB_EndDate"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\DTP"));
                                            oSegment.set_DataElementValue(1, 0, "345");
                                            oSegment.set_DataElementValue(2, 0, "D8");
                                            oSegment.set_DataElementValue(3, 0, drCoordinationBenefits["DTP03_COB_EndDate"].ToString());
                                        }

                                        // Related entities are read with CoordinationBenefitsKey,
                                        // so each one nests under the COB that produced it. Each
                                        // row writes NM1, N3, N4 and PER.
                                        string squeryCOB_RelatedEntity = "select * from [834X220_COB_RelatedEntity] where CoordinationBenefitsKey = @CoordinationBenefitsKey";
                                        SqlDataAdapter dasCOB_RelatedEntity = new SqlDataAdapter(squeryCOB_RelatedEntity, conn);
                                        dasCOB_RelatedEntity.SelectCommand.Parameters.AddWithValue("@CoordinationBenefitsKey", drCoordinationBenefits["CoordinationBenefitsKey"]);
                                        DataSet dsCOB_RelatedEntity = new DataSet("dsCOB_RelatedEntity");
                                        dasCOB_RelatedEntity.Fill(dsCOB_RelatedEntity, "dsCOB_RelatedEntity");
                                        foreach (DataRow drCOB_RelatedEntity in dsCOB_RelatedEntity.Tables["dsCOB_RelatedEntity"].Rows)
                                        {
                                            // NM102 is fixed to 2, and only NM101, NM103, NM108
                                            // and NM109 are taken from the row, so person name
                                            // parts are never written for these entities.
                                            oSegment = oTransactionSet.CreateDataSegment("INS\\HD\\COB\\NM1\\NM1");
                                            oSegment.set_DataElementValue(1, 0, drCOB_RelatedEntity["NM101_COB_RelatedEntityIdentifierCode"].ToString());
                                            oSegment.set_DataElementValue(2, 0, "2");
                                            oSegment.set_DataElementValue(3, 0, drCOB_RelatedEntity["NM103_COB_RelatedEntityOrganizationName"].ToString());
                                            oSegment.set_DataElementValue(8, 0, drCOB_RelatedEntity["NM108_COB_RelatedEntityIdQlfr"].ToString());
                                            oSegment.set_DataElementValue(9, 0, drCOB_RelatedEntity["NM109_COB_RelatedEntityId"].ToString());

                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\NM1\\N3"));
                                            oSegment.set_DataElementValue(1, 0, drCOB_RelatedEntity["N301_COB_RelatedEntityAddress"].ToString());
                                            oSegment.set_DataElementValue(2, 0, drCOB_RelatedEntity["N302_COB_RelatedEntityAddress2"].ToString());
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\NM1\\N4"));
                                            oSegment.set_DataElementValue(1, 0, drCOB_RelatedEntity["N401_COB_RelatedEntityCity"].ToString());
                                            oSegment.set_DataElementValue(2, 0, drCOB_RelatedEntity["N402_COB_RelatedEntityState"].ToString());
                                            oSegment.set_DataElementValue(3, 0, drCOB_RelatedEntity["N403_COB_RelatedEntityZip"].ToString());
                                            oSegment.set_DataElementValue(4, 0, drCOB_RelatedEntity["N404_COB_RelatedEntityCountryCode"].ToString());
                                            oSegment.set_DataElementValue(7, 0, drCOB_RelatedEntity["N407_COB_RelatedEntityCountrySubdivisionCode"].ToString());
                                            // The contact uses the fixed function code CN and the
                                            // fixed qualifier TE. Only the number comes from the
                                            // row, and PER02 is left unset.
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\HD\\COB\\NM1\\PER"));
                                            oSegment.set_DataElementValue(1, 0, "CN");
                                            oSegment.set_DataElementValue(3, 0, "TE");
                                            oSegment.set_DataElementValue(4, 0, drCOB_RelatedEntity["PER04_TelephoneNumber"].ToString());
                                        }
                                    }
                                }

                                // Reporting categories are queried after all coverage loops. If
                                // the query returns any rows, the LX loops are wrapped in an LS
                                // segment before them and an LE segment after them, both with
                                // 2700.
                                string squeryMemberReportingCategories = "select * from [834X220_MemberReportingCategories] where Detailkey = @Detailkey";
                                SqlDataAdapter dasMemberReportingCategories = new SqlDataAdapter(squeryMemberReportingCategories, conn);
                                dasMemberReportingCategories.SelectCommand.Parameters.AddWithValue("@Detailkey", drDaMemberDetail["Detailkey"]);
                                DataSet dsMemberReportingCategories = new DataSet("dsMemberReportingCategories");
                                dasMemberReportingCategories.Fill(dsMemberReportingCategories, "dsMemberReportingCategories");
                                // Tested before the loop, so LS is written only when at least one
                                // category row exists. With zero rows, neither LS nor LE is
                                // written.
                                if (dsMemberReportingCategories.Tables["dsMemberReportingCategories"].Rows.Count > 0)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\LS"));
                                    oSegment.set_DataElementValue(1, 0, "2700");
                                }
                                // Every category row writes its LX with LX01 from the table. The
                                // N1, REF and DTP under it depend on the participant name.
                                foreach (DataRow drMemberReportingCategories in dsMemberReportingCategories.Tables["dsMemberReportingCategories"].Rows)
                                {
                                    oSegment = oTransactionSet.CreateDataSegment("INS\\LX\\LX");
                                    oSegment.set_DataElementValue(1, 0, drMemberReportingCategories["LX01_Assigned_Number"].ToString());
                                    // Without a participant name, only the LX is written for that
                                    // category. The REF is written whenever the name is present,
                                    // even if its qualifier and ID are empty.
                                    if (drMemberReportingCategories["N102_ParticipantName"].ToString().Trim() != "")
                                    {
                                        oSegment = oTransactionSet.CreateDataSegment("INS\\LX\\N1\\N1");
                                        oSegment.set_DataElementValue(1, 0, "75");
                                        oSegment.set_DataElementValue(2, 0, drMemberReportingCategories["N102_ParticipantName"].ToString());

                                        ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\LX\\N1\\REF"));
                                        oSegment.set_DataElementValue(1, 0, drMemberReportingCategories["REF01_ParticipantIdQlfr"].ToString());
                                        oSegment.set_DataElementValue(2, 0, drMemberReportingCategories["REF02_ParticipantId"].ToString());

                                        // Unlike the other DTPs in this method, the format
                                        // qualifier comes from the row instead of being fixed to
                                        // D8, and DTP01 is fixed to 007.
                                        if (drMemberReportingCategories["DTP03_EfectiveDates"].ToString().Trim() != "")
                                        {
                                            ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\LX\\N1\\DTP"));
                                            oSegment.set_DataElementValue(1, 0, "007");
                                            oSegment.set_DataElementValue(2, 0, drMemberReportingCategories["DTP02_EfectiveDateFormatQlfr"].ToString());
                                            oSegment.set_DataElementValue(3, 0, drMemberReportingCategories["DTP03_EfectiveDates"].ToString());
                                        }
                                    }
                                }
                                // Same row-count test as before the loop, so LE is written exactly
                                // when LS was, closing the wrapper after the last category LX.
                                if (dsMemberReportingCategories.Tables["dsMemberReportingCategories"].Rows.Count > 0)
                                {
                                    ediDataSegment.Set(ref oSegment, oTransactionSet.CreateDataSegment("INS\\LE"));
                                    oSegment.set_DataElementValue(1, 0, "2700");
                                }
                            }
                        }
                    }
                }
                // The entire document text is shown in one message box before saving, and Show
                // blocks until the user dismisses it, so the file is written only after the box is
                // closed.
                MessageBox.Show(oDoc.GetEdiString());
                // Written only if every loop finished without an exception. The path is the
                // outbound setting joined directly to the fixed file name.
                oDoc.Save(E_Outbound + sNewFile);
            }
            finally
            {
                // Runs on success and on failure. Each variable holds only the object last
                // assigned to it, so only that one segment, transaction set, group and interchange
                // are disposed here, followed by the schema, the schemas collection and the
                // document.
                if (oSegment != null)
                    oSegment.Dispose();
                if (oTransactionSet != null)
                    oTransactionSet.Dispose();
                if (oGroup != null)
                    oGroup.Dispose();
                if (oInterchange != null)
                    oInterchange.Dispose();
                if (oInterchangeSchema != null)
                    oInterchangeSchema.Dispose();
                if (oSchemas != null)
                    oSchemas.Dispose();
                if (oDoc != null)
                    oDoc.Dispose();
                // Disposed last, after all library objects. The adapters and DataSets created in
                // the loops are never disposed explicitly.
                conn.Dispose();
            }
        }
        /// <summary>
        /// Opens the add and delete record form without a modal wait. Each click creates a new
        /// instance, so several can be open at once, and this form keeps no reference to them.
        /// </summary>
        private void btnAddDelRec_Click(object sender, EventArgs e)
        {
            frmAddRec fAddRec = new frmAddRec();
            fAddRec.Show();
        }

        /// <summary>
        /// Opens the table viewer in the same way: non-modal, with a new instance per click and no
        /// reference kept here.
        /// </summary>
        private void btnViewTables_Click(object sender, EventArgs e)
        {
            frmViewTables fViewTables = new frmViewTables();
            fViewTables.Show();
        }

    }
}
