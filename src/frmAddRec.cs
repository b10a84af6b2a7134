/*
 * Creates and deletes one fixed sample of an X12 834 enrollment transaction (005010X220A1) across
 * sixteen SQL Server tables, starting from a form with two buttons. The add handler inserts rows
 * parent first: interchange, functional group, header, then file effective dates and member
 * detail, then the member's child rows, and finally the health coverage children and the
 * coordination of benefits child. Each INSERT is batched with SELECT scope_identity(), and the
 * returned identity becomes the parent key value of the next level down. The delete handler
 * empties the same tables in the reverse order. Both handlers open a new connection from the
 * "EdiDb" connection string into the shared oConnection field and close it in a finally block, and
 * each statement commits on its own.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;

namespace cSharp_Gen834X220A1
{
    public partial class frmAddRec : Form
    {
        /// <summary>
        /// Runs as a field initializer, so it is read once per form instance, before the
        /// constructor body. ConfigurationManager.ConnectionStrings returns null for a name it does
        /// not find. A configuration file without an "EdiDb" entry therefore makes constructing the
        /// form throw a NullReferenceException here, rather than later on a button click.
        /// </summary>
        private string sConnection = ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString;
        /// <summary>
        /// Holds whichever connection the most recent click created. Both handlers replace it with
        /// a new SqlConnection, open it, and close it in their finally block, so between clicks it
        /// refers to a closed connection.
        /// </summary>
        private SqlConnection oConnection;
        /// <summary>
        /// Only its InsertCommand property is used. The add handler stores the interchange INSERT
        /// there and runs it directly with ExecuteScalar, so this adapter never fills or updates a
        /// DataSet.
        /// </summary>
        private SqlDataAdapter oDaInterchange = new SqlDataAdapter();
        /// <summary>
        /// Identity of the InterchangeOutbound row from the latest add click. It is sent as the
        /// InterchangeKey of the functional group row inserted right after it. It stays 0 until an
        /// insert succeeds.
        /// </summary>
        private int nInterchangeKey;
        /// <summary>
        /// Holds the FunctionalGroupOutbound INSERT command, in the same way oDaInterchange holds
        /// the interchange command.
        /// </summary>
        private SqlDataAdapter oDaFuncGroup = new SqlDataAdapter();
        /// <summary>
        /// Identity of the new FunctionalGroupOutbound row. It is passed as FunctionalGroupKey to
        /// the header insert, which links the header one level below the group.
        /// </summary>
        private int nFunctionalGroupKey;
        /// <summary>
        /// Holds the header INSERT. The header is the parent of both the file effective dates row
        /// and the member detail row.
        /// </summary>
        private SqlDataAdapter oDaHeader = new SqlDataAdapter();
        /// <summary>
        /// Identity of the header row. It is read twice: as Headerkey for the file effective dates
        /// insert and again as Headerkey for the member detail insert.
        /// </summary>
        private int nHeaderkey;
        /// <summary>
        /// Holds the INSERT for the single file effective dates row placed under the header.
        /// </summary>
        private SqlDataAdapter oDaFileEffectiveDates = new SqlDataAdapter();
        /// <summary>
        /// Identity of the file effective dates row. That row is a leaf of the hierarchy, so no
        /// other insert takes this value as a parent key.
        /// </summary>
        private int nFileEffectiveDatesKey;
        /// <summary>
        /// Holds the member detail INSERT, the widest statement in the add handler, covering the
        /// member's own, mailing, drop-off and incorrect-demographics fields.
        /// </summary>
        private SqlDataAdapter oDaMemberDetail = new SqlDataAdapter();
        /// <summary>
        /// Identity of the member detail row. Seven child inserts take it as Detailkey: supplement
        /// id, level dates, employer/school, custodial person, disability, health coverage and
        /// reporting categories.
        /// </summary>
        private int nDetailkey;
        /// <summary>
        /// Holds the member supplement id INSERT, whose single row hangs off the member detail key.
        /// </summary>
        private SqlDataAdapter oDaMemberSupplementId = new SqlDataAdapter();
        /// <summary>
        /// Identity of the member supplement id row, a leaf with no children.
        /// </summary>
        private int nMemberSupplementKey;
        /// <summary>
        /// Holds the level dates command. The add handler replaces this InsertCommand once, so that
        /// two rows can be inserted with the same SQL text.
        /// </summary>
        private SqlDataAdapter oDaMemberLevelDates = new SqlDataAdapter();
        /// <summary>
        /// Receives the identity of each level dates insert in turn. After a full run it holds the
        /// second row's key, because the second assignment overwrites the first.
        /// </summary>
        private int nMemberLevelDatesKey;
        /// <summary>
        /// Holds the employer/school command. Like the level dates command it is rebuilt once, for
        /// a second row.
        /// </summary>
        private SqlDataAdapter oDaMemberEmployerSchool = new SqlDataAdapter();
        /// <summary>
        /// Identity of the latest employer/school row. After a full run it is the second row's key.
        /// </summary>
        private int nMemberEmployerSchoolKey;
        /// <summary>
        /// Holds the custodial/responsible person command. It is also rebuilt once, so the handler
        /// inserts two rows under the same member.
        /// </summary>
        private SqlDataAdapter oDaMemberCustodialResponsiblePerson = new SqlDataAdapter();
        /// <summary>
        /// Identity of the most recent custodial/responsible person row. The second insert
        /// overwrites the first row's key.
        /// </summary>
        private int nMemberCustodialResponsibleKey;
        /// <summary>
        /// Holds the disability INSERT, one row under the member detail.
        /// </summary>
        private SqlDataAdapter oDaDisabilityInfo = new SqlDataAdapter();
        /// <summary>
        /// Identity of the disability row, which is a leaf.
        /// </summary>
        private int nDisabilityInfoKey;
        /// <summary>
        /// Holds the health coverage INSERT. That row is the second-level parent of the ID card,
        /// provider and coordination of benefits rows.
        /// </summary>
        private SqlDataAdapter oDaHealthCoverage = new SqlDataAdapter();
        /// <summary>
        /// Identity of the health coverage row. It is passed as HealthCoverageKey to three inserts:
        /// ID card, provider info and coordination of benefits.
        /// </summary>
        private int nHealthCoverageKey;
        /// <summary>
        /// Holds the ID card INSERT under the health coverage row.
        /// </summary>
        private SqlDataAdapter oDaIdCard = new SqlDataAdapter();
        /// <summary>
        /// Identity of the ID card row, a leaf.
        /// </summary>
        private int nIdCardKey;
        /// <summary>
        /// Holds the provider information INSERT under the health coverage row.
        /// </summary>
        private SqlDataAdapter oDaProviderInfo = new SqlDataAdapter();
        /// <summary>
        /// Identity of the provider information row, a leaf.
        /// </summary>
        private int nProviderInfoKey;
        /// <summary>
        /// Holds the coordination of benefits INSERT. That row is the parent of the COB related
        /// entity row.
        /// </summary>
        private SqlDataAdapter oDaCoordinationBenefits = new SqlDataAdapter();
        /// <summary>
        /// Identity of the coordination of benefits row. It is passed as CoordinationBenefitsKey to
        /// the COB related entity insert.
        /// </summary>
        private int nCoordinationBenefitsKey;
        /// <summary>
        /// Holds the COB related entity INSERT, the deepest level the add handler reaches: member
        /// detail, then health coverage, then coordination of benefits, then this row.
        /// </summary>
        private SqlDataAdapter oDaCOB_RelatedEntity = new SqlDataAdapter();
        /// <summary>
        /// Identity of the COB related entity row, a leaf.
        /// </summary>
        private int nCOB_RelatedEntityKey;
        /// <summary>
        /// Holds the reporting categories INSERT. Its row hangs directly off the member detail key.
        /// </summary>
        private SqlDataAdapter oDaMemberReportingCategories = new SqlDataAdapter();
        /// <summary>
        /// Identity of the reporting categories row, the last row the add handler creates.
        /// </summary>
        private int nMemberReportingCategoriesKey;


        /// <summary>
        /// Builds the form. The field initializers above, including the configuration lookup for
        /// sConnection, have already run before this body executes.
        /// </summary>
        public frmAddRec()
        {
            // Creates the two labels and two buttons, and attaches btnAddRec_Click and
            // btnDelRec_Click to the buttons' Click events. Without this call neither handler
            // would ever run.
            InitializeComponent();
        }
        /// <summary>
        /// Empties all sixteen tables that btnAddRec_Click fills, using one unqualified DELETE per
        /// table. It works from the deepest child tables up to InterchangeOutbound, so each row
        /// goes before the row whose key it carries. If those links are enforced as foreign keys,
        /// any other order would make a parent delete fail. There is no surrounding transaction, so
        /// an exception partway leaves the earlier tables empty and the later ones untouched.
        /// </summary>
        private void btnDelRec_Click(object sender, EventArgs e)
        {
            // A local adapter used only as a place to hang each DeleteCommand in turn. Every
            // statement replaces the previous command, and the finally block disposes the adapter.
            SqlDataAdapter oDaDel = new SqlDataAdapter();
            // Assigns a fresh connection to the shared field. A connection left from an earlier
            // click is already closed and is not reused.
            oConnection = new SqlConnection(sConnection);
            // Opening happens before the try. If Open throws, the exception leaves the handler
            // directly, the finally block never runs, and there is nothing to close.
            oConnection.Open();

            // There is no catch, so any SqlException from a delete propagates out of the click
            // handler after the finally block has closed the connection.
            try
            {
                // Without a WHERE clause this removes every row in the table, not only rows
                // created by the add button. Reporting categories go first because they reference
                // member detail, which is deleted later.
                string sSql = "delete [834X220_MemberReportingCategories]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                // ExecuteNonQuery returns the affected row count, which is discarded. An empty
                // table simply deletes zero rows and is not an error.
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // COB related entity rows carry CoordinationBenefitsKey, so they must be removed
                // before coordination benefits on the next step.
                sSql = "delete [834X220_COB_RelatedEntity]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // This table and the next two (provider info and ID card) all carry
                // HealthCoverageKey. Deleting all three before health coverage keeps their parent
                // in place until no child remains.
                sSql = "delete [834X220_CoordinationBenefits]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Provider info is a child of health coverage, so it is cleared here, ahead of the
                // health coverage delete.
                sSql = "delete [834X220_ProviderInfo]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // The ID card is the last health coverage child to be cleared.
                sSql = "delete [834X220_IdCard]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Runs only after its three children are gone. It must also come before member
                // detail, because health coverage rows carry Detailkey.
                sSql = "delete [834X220_HealthCoverage]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // From here to the member detail delete, each table is a direct Detailkey child,
                // so their order among themselves does not matter. They only need to precede the
                // member detail delete.
                sSql = "delete [834X220_DisabilityInfo]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();


                // Clears both custodial/responsible person rows the add handler creates per run,
                // along with any others in the table.
                sSql = "delete [834X220_MemberCustodialResponsiblePerson]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Removes every employer/school row, including both rows the add handler inserts
                // per run.
                sSql = "delete [834X220_MemberEmployerSchool]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Removes every level dates row, including both rows the add handler inserts per
                // run.
                sSql = "delete [834X220_MemberLevelDates]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Supplement id rows are the last Detailkey children removed before their parent.
                sSql = "delete [834X220_MemberSupplementId]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // By this point all seven Detailkey child tables, including reporting categories
                // at the top, have been cleared.
                sSql = "delete [834X220_MemberDetail]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();


                // File effective dates rows carry Headerkey, so they must go before the header
                // delete two steps below.
                sSql = "delete [834X220_FileEffectiveDates]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();


                // Runs after both of its children, file effective dates and member detail. In the
                // insert this table is written as [834x220_Header]; whether both spellings name
                // the same table depends on the database collation.
                sSql = "delete [834X220_Header]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // Functional groups are parents of headers, so they go only after the header table
                // is empty.
                sSql = "delete [FunctionalGroupOutbound]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();

                // The top of the hierarchy, deleted last because functional group rows carry
                // InterchangeKey.
                sSql = "delete [InterchangeOutbound]";
                oDaDel.DeleteCommand = new SqlCommand(sSql, oConnection);
                oDaDel.DeleteCommand.ExecuteNonQuery();
            }
            finally
            {
                // Runs whether or not a delete failed. It releases the adapter and the
                // DeleteCommand it currently holds.
                oDaDel.Dispose();

                // Closes the connection opened above. With ADO.NET pooling enabled by default,
                // this returns the physical connection to the pool rather than ending it.
                oConnection.Close();
            }
            // Reached only when all sixteen deletes succeed, because an exception leaves the
            // method after the finally block.
            MessageBox.Show("Done");
        }

        /// <summary>
        /// Inserts one complete sample transaction, top to bottom, on a single open connection.
        /// Each INSERT is followed in the same batch by SELECT scope_identity(). ExecuteScalar
        /// returns that value, and it becomes the parent key of the next statement, so the
        /// statements must run in this order. Each click adds a new independent set of rows with
        /// new identities, and nothing checks for or removes earlier sets.
        /// </summary>
        private void btnAddRec_Click(object sender, EventArgs e)
        {
            // Replaces the shared connection field with a new connection, the same way the delete
            // handler does.
            oConnection = new SqlConnection(sConnection);
            // Opened outside the try. A failure to connect leaves the handler before any insert is
            // attempted, and the finally block does not run.
            oConnection.Open();


            // A try with only a finally: a failed insert stops the chain and propagates. Rows
            // inserted before the failure stay in the database, because no transaction wraps them.
            try
            {
                //Interchange
                string sSql = @"INSERT INTO [InterchangeOutbound] (ISA01_AuthorizationInfoQlfr, ISA02_AuthorizationInfo, ISA03_SecurityInfoQlfr,
                            ISA04_SecurityInfo, ISA05_SenderIdQlfr, ISA06_SenderId, ISA07_ReceiverIdQlfr, ISA08_ReceiverId, ISA09_Date, 
                            ISA10_Time, ISA11_RepetitionSeparator, ISA12_ControlVersionNumber, ISA13_ControlNumber, 
                            ISA14_AcknowledgmentRequested, ISA15_UsageIndicator, ISA16_ComponentElementSeparator) 
                            values 
                            (@ISA01_AuthorizationInfoQlfr, @ISA02_AuthorizationInfo, @ISA03_SecurityInfoQlfr,
                            @ISA04_SecurityInfo, @ISA05_SenderIdQlfr, @ISA06_SenderId, @ISA07_ReceiverIdQlfr, @ISA08_ReceiverId, @ISA09_Date, 
                            @ISA10_Time, @ISA11_RepetitionSeparator, @ISA12_ControlVersionNumber, @ISA13_ControlNumber, 
                            @ISA14_AcknowledgmentRequested, @ISA15_UsageIndicator, @ISA16_ComponentElementSeparator);
                            SELECT scope_identity()";
                // The batch runs the INSERT and then SELECT scope_identity(). SCOPE_IDENTITY
                // returns the identity generated in this batch's scope, so identities produced by
                // triggers on other tables do not leak into the value read back.
                oDaInterchange.InsertCommand = new SqlCommand(sSql, oConnection);
                // AddWithValue infers the SQL type from the .NET value. Every value in this
                // handler is a string, so it is sent as nvarchar, and any conversion to a column's
                // real type is done by SQL Server.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA01_AuthorizationInfoQlfr", "00");
                // An empty string is sent as '' and not as NULL. The column therefore gets a
                // zero-length value, which matters to any later code that tests for NULL.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA02_AuthorizationInfo", "");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA03_SecurityInfoQlfr", "00");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA04_SecurityInfo", "");
                // The sender and receiver both use the "ZZ" qualifier, paired with the text
                // identifiers on the next lines.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA05_SenderIdQlfr", "ZZ");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA06_SenderId", "SENDER_ID");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA07_ReceiverIdQlfr", "ZZ");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA08_ReceiverId", "RECEIVER_ID");
                // A six-digit YYMMDD date. "020617" gives year 02, month 06, day 17, the same day
                // that GS04 later writes in eight digits as "20020617".
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA09_Date", "020617");
                // An HHMM time. "1816" is 18:16, and GS05 repeats it unchanged.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA10_Time", "1816");
                // The repetition separator is stored here and the component separator in ISA16.
                // Both are single characters, so an X12 writer reading these rows can split
                // composite and repeated elements without hardcoding them.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA11_RepetitionSeparator", "^");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA12_ControlVersionNumber", "00501");
                // A nine-character control number, zero-padded on the left. "000000238" keeps the
                // fixed width, which is why it is kept as a string and not an integer.
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA13_ControlNumber", "000000238");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA14_AcknowledgmentRequested", "0");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA15_UsageIndicator", "T");
                oDaInterchange.InsertCommand.Parameters.AddWithValue("@ISA16_ComponentElementSeparator", ":");

                // ExecuteScalar returns the first column of the first row of the first result set.
                // The INSERT produces no result set, so the value comes from the SELECT, as a
                // decimal (SCOPE_IDENTITY is numeric(38,0)). Convert.ToInt32 then narrows it. A
                // value above Int32.MaxValue would throw OverflowException, and a NULL would
                // arrive as DBNull and throw InvalidCastException.
                nInterchangeKey = Convert.ToInt32(oDaInterchange.InsertCommand.ExecuteScalar());

                //FunctionalGroupOutbound
                sSql = @"INSERT INTO [FunctionalGroupOutbound] ( InterchangeKey, GS01_FunctionalIdfrCode, GS02_SendersCode, GS03_ReceiversCode, 
                            GS04_Date, GS05_Time, GS06_GroupControlNumber, GS07_ResponsibleAgencyCode, GS08_VersionReleaseCode)
                            values 
                            (@InterchangeKey, @GS01_FunctionalIdfrCode, @GS02_SendersCode, @GS03_ReceiversCode, 
                            @GS04_Date, @GS05_Time, @GS06_GroupControlNumber, @GS07_ResponsibleAgencyCode, @GS08_VersionReleaseCode);
                            SELECT scope_identity()";
                // Reuses the connection opened at the top. The commands run one after another, so
                // only one statement is ever active on it.
                oDaFuncGroup.InsertCommand = new SqlCommand(sSql, oConnection);
                // Links this group to the interchange just inserted. The value is an int, so
                // AddWithValue sends it as int, unlike the string parameters that follow.
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@InterchangeKey", nInterchangeKey);
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS01_FunctionalIdfrCode", "BE");
                // The sender code repeats ISA06's text, and the receiver code on the next line
                // repeats ISA08's, so the group and interchange identify the same parties.
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS02_SendersCode", "SENDER_ID");
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS03_ReceiversCode", "RECEIVER_ID");
                // An eight-digit CCYYMMDD date. "20020617" is 2002-06-17, the same day as ISA09's
                // "020617" with the century added.
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS04_Date", "20020617");
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS05_Time", "1816");
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS06_GroupControlNumber", "206");
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS07_ResponsibleAgencyCode", "X");
                // This version string matches the ST03 value passed to the header insert. The
                // group and transaction set therefore declare the same implementation guide.
                oDaFuncGroup.InsertCommand.Parameters.AddWithValue("@GS08_VersionReleaseCode", "005010X220A1");

                // The functional group's identity, read the same way as the interchange key above.
                // It is needed by the header insert that follows.
                nFunctionalGroupKey = Convert.ToInt32(oDaFuncGroup.InsertCommand.ExecuteScalar());

                //Header
                sSql = @"INSERT INTO [834x220_Header] (FunctionalGroupKey,  ST01_TransactionSetIdentifierCode,  ST02_TransactionSetControlNumber, ST03_ImplementationConventionReference,  
                                    BGN01_TransactionSetPurposeCode,  BGN02_TransactionSetReferenceNumber,  BGN03_TransactionSetCreationDate,  BGN04_TransactionSetCreationTime, 
                                    BGN05_TimeZoneCode,  BGN06_OriginalTransactionSetReferenceNo, BGN08_ActionCode, 
                                    REF02_MasterPolicyNumber,  
                                    QTY02_TransactionSetDependentTotal, QTY02_TransactionSetEmployeeTotal, QTY02_TransactionSetTotal, 
                                    N102_PlanSponsorName, N103_PlanSponsorIdCodeQlfr, N104_PlanSponsorIdCode, 
                                    N102_PayerInsurerName, N103_PayerInsurerIdCodeQlfr, N104_PayerInsurerIdCode, 
                                    N102_BrokerSalesName, N103_BrokerSalesIdCodeQlfr, N104_BrokerSalesIdCode, 
                                    ACT01_BrokerSalesAccountNumber, ACT06_BrokerSalesAccountNumber2, 
                                    N102_TPA_Name, N103_TPA_IdCodeQlfr, N104_TPA_IdCode, 
                                    ACT01_TPA_AccountNumber, ACT06_TPA_AccountNumber2)
                                    values
                                   (@FunctionalGroupKey,  @ST01_TransactionSetIdentifierCode,  @ST02_TransactionSetControlNumber, @ST03_ImplementationConventionReference,  
                                    @BGN01_TransactionSetPurposeCode,  @BGN02_TransactionSetReferenceNumber,  @BGN03_TransactionSetCreationDate,  @BGN04_TransactionSetCreationTime, 
                                    @BGN05_TimeZoneCode,  @BGN06_OriginalTransactionSetReferenceNo, @BGN08_ActionCode, 
                                    @REF02_MasterPolicyNumber,  
                                    @QTY02_TransactionSetDependentTotal, @QTY02_TransactionSetEmployeeTotal, @QTY02_TransactionSetTotal, 
                                    @N102_PlanSponsorName, @N103_PlanSponsorIdCodeQlfr, @N104_PlanSponsorIdCode, 
                                    @N102_PayerInsurerName, @N103_PayerInsurerIdCodeQlfr, @N104_PayerInsurerIdCode, 
                                    @N102_BrokerSalesName, @N103_BrokerSalesIdCodeQlfr, @N104_BrokerSalesIdCode, 
                                    @ACT01_BrokerSalesAccountNumber, @ACT06_BrokerSalesAccountNumber2, 
                                    @N102_TPA_Name, @N103_TPA_IdCodeQlfr, @N104_TPA_IdCode, 
                                    @ACT01_TPA_AccountNumber, @ACT06_TPA_AccountNumber2);
                                    SELECT scope_identity()";
                // Builds the header command: the transaction set identifiers, the beginning
                // segment fields, the master policy number, the three QTY totals, and the sponsor,
                // payer, broker and administrator name blocks.
                oDaHeader.InsertCommand = new SqlCommand(sSql, oConnection);
                // Ties the header to the functional group inserted just before. Running this
                // statement before the group insert would bind the previous click's key, or 0.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@FunctionalGroupKey", nFunctionalGroupKey);
                // The transaction set identifier is the string "834", kept as text like every
                // other element value.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ST01_TransactionSetIdentifierCode", "834");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ST02_TransactionSetControlNumber", "001");
                // Equal to GS08 on the functional group row, so the two levels agree on the guide
                // version.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ST03_ImplementationConventionReference", "005010X220A1");

                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN01_TransactionSetPurposeCode", "00");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN02_TransactionSetReferenceNumber", "12456");
                // A CCYYMMDD date. "19980520" is 1998-05-20, followed on the next line by the HHMM
                // time "1200", which is 12:00.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN03_TransactionSetCreationDate", "19980520");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN04_TransactionSetCreationTime", "1200");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN05_TimeZoneCode", "01");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN06_OriginalTransactionSetReferenceNo", "OTSRN13");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@BGN08_ActionCode", "2");
                // The master policy number is stored on the header, once per transaction set,
                // rather than per member.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@REF02_MasterPolicyNumber", "MSTPOLNO123");

                // All three totals are "1", matching the single member detail row inserted below.
                // The totals are sent as strings, so the server converts them if the columns are
                // numeric.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@QTY02_TransactionSetDependentTotal", "1");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@QTY02_TransactionSetEmployeeTotal", "1");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@QTY02_TransactionSetTotal", "1");

                // The first of four name blocks (plan sponsor, payer/insurer, broker/sales,
                // third-party administrator). Each block follows the same N102/N103/N104 pattern
                // of name, ID qualifier and ID.
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N102_PlanSponsorName", "P5");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N103_PlanSponsorIdCodeQlfr", "FI");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N104_PlanSponsorIdCode", "999888777");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N102_PayerInsurerName", "IN");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N103_PayerInsurerIdCodeQlfr", "FI");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N104_PayerInsurerIdCode", "654456654");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N102_BrokerSalesName", "BROKER CORP.");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N103_BrokerSalesIdCodeQlfr", "94");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N104_BrokerSalesIdCode", "BROKERID890");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ACT01_BrokerSalesAccountNumber", "BRKRACCT1");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ACT06_BrokerSalesAccountNumber2", "BRKACCT2");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N102_TPA_Name", "TPA ORG");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N103_TPA_IdCodeQlfr", "94");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@N104_TPA_IdCode", "TPAIDCODE321");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ACT01_TPA_AccountNumber", "TPAACT43");
                oDaHeader.InsertCommand.Parameters.AddWithValue("@ACT06_TPA_AccountNumber2", "TPAACT76");

                // The header's identity. It is read twice below: first for the file effective
                // dates row, then for the member detail row.
                nHeaderkey = Convert.ToInt32(oDaHeader.InsertCommand.ExecuteScalar());

                //File Effective Dates
                sSql = @"INSERT INTO [834X220_FileEffectiveDates] (Headerkey, DTP01_DateTimeQlfr, DTP03_DateTime)
                                    values
                                   (@Headerkey, @DTP01_DateTimeQlfr, @DTP03_DateTime); SELECT scope_identity()";
                // A short batch with the same INSERT-then-SELECT shape as the other inserts; this
                // table has just three columns.
                oDaFileEffectiveDates.InsertCommand = new SqlCommand(sSql, oConnection);
                // The date row belongs to the header, not to a member, so it takes nHeaderkey.
                oDaFileEffectiveDates.InsertCommand.Parameters.AddWithValue("@Headerkey", nHeaderkey);
                oDaFileEffectiveDates.InsertCommand.Parameters.AddWithValue("@DTP01_DateTimeQlfr", "007");
                // A CCYYMMDD date: "20020601" is 2002-06-01, paired with the "007" qualifier on
                // the previous line.
                oDaFileEffectiveDates.InsertCommand.Parameters.AddWithValue("@DTP03_DateTime", "20020601");
                // The identity of the dates row is stored, but this row has no children below it.
                nFileEffectiveDatesKey = Convert.ToInt32(oDaFileEffectiveDates.InsertCommand.ExecuteScalar());



                //Member Detail
                sSql = @"INSERT INTO [834X220_MemberDetail] (Headerkey, 
                                    INS01_MemberIndicator, INS02_IndividualRelationshipCode, INS03_MaintenanceTypeCode, INS04_MaintenanceReasonCode, INS05_BenefitStatusCode, 
                                    INS06_01_MedicarePlanCode, INS06_02_MedicareEligibilityReasonCode, INS07_COBRA_Qualify, INS08_EmploymentStatusCode, INS09_StudentStatusCode, 
                                    INS10_HandicapIndicator, INS12_MemberIndividualDeathDate, INS13_ConfidentialityCode, INS17_BirthSequenceNumber, 
                                    REF02_SubscriberNumber, REF02_GroupPolicyNumber, 
                                    NM101_MemberEntityIdCode, NM103_MemberLastName, NM104_MemberFirstName, NM105_MemberMiddleName, 
                                    NM106_MemberPrefixName, NM107_MemberSuffixtName, NM108_MemberIdCodeQlfr, NM109_MemberIdCode, 
                                    PER03_MemberInsuredNumberQlfr, PER04_MemberInsuredNumber, PER05_MemberInsuredNumberQlfr2, 
                                    PER06_MemberInsuredNumber2, PER07_MemberInsuredNumberQlfr3, PER08_MemberInsuredNumber3, 
                                    N301_MemberAddress, N302_MemberAddress2, 
                                    N401_MemberCity, N402_MemberState, N403_MemberZip, N404_MemberCountryCode, 
                                    N405_MemberLocationQlfr, N406_MemberLocationId, N407_MemberCountrySubdivisionCode, 
                                    DMG02_MemberBirthDate, DMG03_MemberGenderCode, DMG04_MemberMaritalStatusCode, DMG05_01_MemberRaceEthnicityCode, 
                                    DMG05_03_MemberRaceEthnicityIndustryCode, DMG06_MemberCitizenshipStatusCode, DMG11_MemberRaceEthnicityCollectionCode, 
                                    EC01_EmploymentClassCode, EC02_EmploymentClassCode2, EC03_EmploymentClassCode3,
                                    ICM01_MemberFrequencyCode, ICM02_MemberWageAmount, ICM03_MemberWorkHoursCount, ICM04_MemberLocationIdCode, ICM05_MemberSalaryGrade,
                                    AMT01_MemberPolicyQlfr, AMT02_MemberPolicyContractAmount, 
                                    HLH01_MemberHealthRelatedCode, HLH02_MemberHeight, HLH03_MemberWeight, 
                                    LUI01_MemberLanguageQlfr, LUI02_MemberLanguageCode, LUI03_MemberLanguageDescription, LUI04_MemberUseLanguageIndicator, 
                                    NM103_IncorrectMemberLastName, NM104_IncorrectMemberFirstName, NM105_IncorrectMemberMiddleName, 
                                    NM106_IncorrectMemberPrefixName, NM107_IncorrectMemberSuffixtName, NM108_IncorrectMemberIdCodeQlfr, NM109_IncorrectMemberIdCode, 
                                    DMG02_IncorrectMemberBirthDate, DMG03_IncorrectMemberGenderCode, DMG04_IncorrectMemberMaritalStatusCode, DMG05_01_IncorrectMemberRaceEthnicityCode, 
                                    DMG05_03_IncorrectMemberRaceEthnicityIndustryCode, DMG06_IncorrectMemberCitizenshipStatusCode, DMG11_IncorrectMemberRaceEthnicityCollectionCode, 
                                    N301_MemberMailAddress, N302_MemberMailAddress2, 
                                    N401_MemberMailCity, N402_MemberMailState, N403_MemberMailZip, N404_MemberMailCountryCode, N407_MemberMailCountrySubdivisionCode, 
                                    NM103_MemberDropOffLocationLastName, NM104_MemberDropOffLocationFirstName, NM105_MemberDropOffLocationMiddleName, 
                                    NM106_MemberDropOffLocationPrefixName, NM107_MemberDropOffLocationSuffixtName, 
                                    N301_MemberDropOffLocationAddress, N302_MemberDropOffLocationAddress2, 
                                    N401_MemberDropOffLocationCity, N402_MemberDropOffLocationState, N403_MemberDropOffLocationZip, N404_MemberDropOffLocationCountryCode, 
                                    N407_MemberDropOffLocationCountrySubdivisionCode)
                                    values
                                   (@Headerkey, 
                                    @INS01_MemberIndicator, @INS02_IndividualRelationshipCode, @INS03_MaintenanceTypeCode, @INS04_MaintenanceReasonCode, @INS05_BenefitStatusCode, 
                                    @INS06_01_MedicarePlanCode, @INS06_02_MedicareEligibilityReasonCode, @INS07_COBRA_Qualify, @INS08_EmploymentStatusCode, @INS09_StudentStatusCode, 
                                    @INS10_HandicapIndicator, @INS12_MemberIndividualDeathDate, @INS13_ConfidentialityCode, @INS17_BirthSequenceNumber, 
                                    @REF02_SubscriberNumber, @REF02_GroupPolicyNumber, 
                                    @NM101_MemberEntityIdCode, @NM103_MemberLastName, @NM104_MemberFirstName, @NM105_MemberMiddleName, 
                                    @NM106_MemberPrefixName, @NM107_MemberSuffixtName, @NM108_MemberIdCodeQlfr, @NM109_MemberIdCode, 
                                    @PER03_MemberInsuredNumberQlfr, @PER04_MemberInsuredNumber, @PER05_MemberInsuredNumberQlfr2, 
                                    @PER06_MemberInsuredNumber2, @PER07_MemberInsuredNumberQlfr3, @PER08_MemberInsuredNumber3, 
                                    @N301_MemberAddress, @N302_MemberAddress2, 
                                    @N401_MemberCity, @N402_MemberState, @N403_MemberZip, @N404_MemberCountryCode, 
                                    @N405_MemberLocationQlfr, @N406_MemberLocationId, @N407_MemberCountrySubdivisionCode, 
                                    @DMG02_MemberBirthDate, @DMG03_MemberGenderCode, @DMG04_MemberMaritalStatusCode, @DMG05_01_MemberRaceEthnicityCode, 
                                    @DMG05_03_MemberRaceEthnicityIndustryCode, @DMG06_MemberCitizenshipStatusCode, @DMG11_MemberRaceEthnicityCollectionCode, 
                                    @EC01_EmploymentClassCode, @EC02_EmploymentClassCode2, @EC03_EmploymentClassCode3,
                                    @ICM01_MemberFrequencyCode, @ICM02_MemberWageAmount, @ICM03_MemberWorkHoursCount, @ICM04_MemberLocationIdCode, @ICM05_MemberSalaryGrade, 
                                    @AMT01_MemberPolicyQlfr, @AMT02_MemberPolicyContractAmount, 
                                    @HLH01_MemberHealthRelatedCode, @HLH02_MemberHeight, @HLH03_MemberWeight, 
                                    @LUI01_MemberLanguageQlfr, @LUI02_MemberLanguageCode, @LUI03_MemberLanguageDescription, @LUI04_MemberUseLanguageIndicator, 
                                    @NM103_IncorrectMemberLastName, @NM104_IncorrectMemberFirstName, @NM105_IncorrectMemberMiddleName, 
                                    @NM106_IncorrectMemberPrefixName, @NM107_IncorrectMemberSuffixtName, @NM108_IncorrectMemberIdCodeQlfr, @NM109_IncorrectMemberIdCode, 
                                    @DMG02_IncorrectMemberBirthDate, @DMG03_IncorrectMemberGenderCode, @DMG04_IncorrectMemberMaritalStatusCode, @DMG05_01_IncorrectMemberRaceEthnicityCode, 
                                    @DMG05_03_IncorrectMemberRaceEthnicityIndustryCode, @DMG06_IncorrectMemberCitizenshipStatusCode, @DMG11_IncorrectMemberRaceEthnicityCollectionCode, 
                                    @N301_MemberMailAddress, @N302_MemberMailAddress2, 
                                    @N401_MemberMailCity, @N402_MemberMailState, @N403_MemberMailZip, @N404_MemberMailCountryCode, @N407_MemberMailCountrySubdivisionCode, 
                                    @NM103_MemberDropOffLocationLastName, @NM104_MemberDropOffLocationFirstName, @NM105_MemberDropOffLocationMiddleName, 
                                    @NM106_MemberDropOffLocationPrefixName, @NM107_MemberDropOffLocationSuffixtName, 
                                    @N301_MemberDropOffLocationAddress, @N302_MemberDropOffLocationAddress2, 
                                    @N401_MemberDropOffLocationCity, @N402_MemberDropOffLocationState, @N403_MemberDropOffLocationZip, @N404_MemberDropOffLocationCountryCode, 
                                    @N407_MemberDropOffLocationCountrySubdivisionCode);
                                    SELECT scope_identity()";
                // The member detail statement lists about ninety columns. SqlClient binds
                // parameters by name, so the order of the AddWithValue calls below need not match
                // the VALUES list. But every @name in the text needs a matching parameter, or the
                // server rejects the batch for an undeclared variable.
                oDaMemberDetail.InsertCommand = new SqlCommand(sSql, oConnection);
                // The member row hangs directly off the header, next to the file effective dates
                // row, and not under it.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@Headerkey", nHeaderkey);
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS01_MemberIndicator", "Y");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS02_IndividualRelationshipCode", "18");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS03_MaintenanceTypeCode", "021");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS04_MaintenanceReasonCode", "20");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS05_BenefitStatusCode", "A");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS06_01_MedicarePlanCode", "A");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS06_02_MedicareEligibilityReasonCode", "0");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS07_COBRA_Qualify", "1");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS08_EmploymentStatusCode", "FT");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS09_StudentStatusCode", "F");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS10_HandicapIndicator", "N");
                // A CCYYMMDD date, "20140930", which is 2014-09-30.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS12_MemberIndividualDeathDate", "20140930");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS13_ConfidentialityCode", "R");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@INS17_BirthSequenceNumber", "456789");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@REF02_SubscriberNumber", "SUBSRNO3456");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@REF02_GroupPolicyNumber", "GRPPOLCY678");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM101_MemberEntityIdCode", "IL");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM103_MemberLastName", "DOE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM104_MemberFirstName", "JOHN");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM105_MemberMiddleName", "P");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM106_MemberPrefixName", "III");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM107_MemberSuffixtName", "JR");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM108_MemberIdCodeQlfr", "34");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM109_MemberIdCode", "123456789");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER03_MemberInsuredNumberQlfr", "HP");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER04_MemberInsuredNumber", "7175554334");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER05_MemberInsuredNumberQlfr2", "WP");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER06_MemberInsuredNumber2", "9195553443");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER07_MemberInsuredNumberQlfr3", "EM");
                // The third PER pair uses the "EM" qualifier with an email-style value. The first
                // two pairs carry ten-digit numbers under other qualifiers.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@PER08_MemberInsuredNumber3", "MEMBER@MAIL.EXAMPLE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N301_MemberAddress", "100 MARKET ST");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N302_MemberAddress2", "SUITE 400");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N401_MemberCity", "CUMBERLAND");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N402_MemberState", "PA");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N403_MemberZip", "17011");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N404_MemberCountryCode", "11");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N405_MemberLocationQlfr", "CY");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N406_MemberLocationId", "CUMBERLAND");
                // Sent as an empty string rather than NULL. Every CountrySubdivisionCode parameter
                // in this handler is set to "".
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N407_MemberCountrySubdivisionCode", "");
                // A CCYYMMDD birth date, "19780826", which is 1978-08-26.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG02_MemberBirthDate", "19780826");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG03_MemberGenderCode", "M");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG04_MemberMaritalStatusCode", "U");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG05_01_MemberRaceEthnicityCode", "7");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG05_03_MemberRaceEthnicityIndustryCode", "RACEINDCODE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG06_MemberCitizenshipStatusCode", "1");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG11_MemberRaceEthnicityCollectionCode", "RACECOLCODE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@EC01_EmploymentClassCode", "01");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@EC02_EmploymentClassCode2", "02");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@EC03_EmploymentClassCode3", "03");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@ICM01_MemberFrequencyCode", "1");
                // The wage is sent as the text "12.50" and is never parsed in .NET. The client's
                // culture settings have no effect on its decimal point, and any numeric conversion
                // is done by SQL Server.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@ICM02_MemberWageAmount", "12.50");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@ICM03_MemberWorkHoursCount", "8");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@ICM04_MemberLocationIdCode", "MEMLOCCDE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@ICM05_MemberSalaryGrade", "SGRDE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@AMT01_MemberPolicyQlfr", "B9");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@AMT02_MemberPolicyContractAmount", "4567.32");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@HLH01_MemberHealthRelatedCode", "N");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@HLH02_MemberHeight", "5.5");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@HLH03_MemberWeight", "155");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@LUI01_MemberLanguageQlfr", "LD");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@LUI02_MemberLanguageCode", "LANGCODE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@LUI03_MemberLanguageDescription", "LANGDESC");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@LUI04_MemberUseLanguageIndicator", "5");
                // The Incorrect* parameters, from here to DMG11, supply a second name and
                // demographics set that sits beside the member's own values in the same row.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM103_IncorrectMemberLastName", "DOE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM104_IncorrectMemberFirstName", "JAMES");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM105_IncorrectMemberMiddleName", "SMITH");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM106_IncorrectMemberPrefixName", "DR");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM107_IncorrectMemberSuffixtName", "JR");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM108_IncorrectMemberIdCodeQlfr", "34");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM109_IncorrectMemberIdCode", "SSN4444");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG02_IncorrectMemberBirthDate", "19791125");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG03_IncorrectMemberGenderCode", "M");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG04_IncorrectMemberMaritalStatusCode", "M");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG05_01_IncorrectMemberRaceEthnicityCode", "C");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG05_03_IncorrectMemberRaceEthnicityIndustryCode", "RCEDE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG06_IncorrectMemberCitizenshipStatusCode", "1");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@DMG11_IncorrectMemberRaceEthnicityCollectionCode", "RCECO");
                // From here to the next NM103, the parameters fill the mailing address columns.
                // The mailing block has no N405/N406 location fields, unlike the residence block
                // above.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N301_MemberMailAddress", "123 OPEN ROAD");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N302_MemberMailAddress2", "APT 345");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N401_MemberMailCity", "PARIS");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N402_MemberMailState", "CA");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N403_MemberMailZip", "78921");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N404_MemberMailCountryCode", "US");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N407_MemberMailCountrySubdivisionCode", "");
                // The drop-off location block repeats the name and address shape once more in the
                // same row, again without N405/N406.
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM103_MemberDropOffLocationLastName", "DOE");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM104_MemberDropOffLocationFirstName", "JOHN");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM105_MemberDropOffLocationMiddleName", "C");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM106_MemberDropOffLocationPrefixName", "DR");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@NM107_MemberDropOffLocationSuffixtName", "SR");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N301_MemberDropOffLocationAddress", "123 OPEN ROAD");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N302_MemberDropOffLocationAddress2", "APT 456");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N401_MemberDropOffLocationCity", "PARIS");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N402_MemberDropOffLocationState", "CA");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N403_MemberDropOffLocationZip", "78921");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N404_MemberDropOffLocationCountryCode", "US");
                oDaMemberDetail.InsertCommand.Parameters.AddWithValue("@N407_MemberDropOffLocationCountrySubdivisionCode", "");

                // The member detail identity. Every remaining insert except the health coverage
                // children uses it as Detailkey.
                nDetailkey = Convert.ToInt32(oDaMemberDetail.InsertCommand.ExecuteScalar());

                //Member Supplement
                sSql = @"INSERT INTO [834X220_MemberSupplementId] (Detailkey, REF01_ReferenceIdQlfr, REF02_ReferenceId)
                                    values
                                   (@Detailkey, @REF01_ReferenceIdQlfr, @REF02_ReferenceId);
                                    SELECT scope_identity()";
                // A three-column child of member detail: parent key, reference qualifier and
                // reference value.
                oDaMemberSupplementId.InsertCommand = new SqlCommand(sSql, oConnection);
                // Links the supplement id to the member row created just above.
                oDaMemberSupplementId.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberSupplementId.InsertCommand.Parameters.AddWithValue("@REF01_ReferenceIdQlfr", "17");
                oDaMemberSupplementId.InsertCommand.Parameters.AddWithValue("@REF02_ReferenceId", "MSID9876");
                // The identity is kept in the field, but no later insert depends on it.
                nMemberSupplementKey = Convert.ToInt32(oDaMemberSupplementId.InsertCommand.ExecuteScalar());

                //Member Level Dates
                sSql = @"INSERT INTO [834X220_MemberLevelDates] (Detailkey, DTP01_DateTimeQlfr, DTP03_DateTime)
                                    values
                                   (@Detailkey, @DTP01_DateTimeQlfr, @DTP03_DateTime);
                                    SELECT scope_identity()";
                // The first of two level dates rows. Both use this same SQL text and differ only
                // in qualifier and date.
                oDaMemberLevelDates.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@DTP01_DateTimeQlfr", "356");
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@DTP03_DateTime", "19960523");
                // Stores the first level dates row's key. The second insert at the end of this
                // block replaces it.
                nMemberLevelDatesKey = Convert.ToInt32(oDaMemberLevelDates.InsertCommand.ExecuteScalar());
                // A new SqlCommand starts with an empty parameter list. Adding the same three
                // names to the command that already ran would put each name in its collection
                // twice, so the command is rebuilt instead.
                oDaMemberLevelDates.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                // The second row's qualifier and its CCYYMMDD date "19970522" (1997-05-22) replace
                // the first row's values "356" and "19960523".
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@DTP01_DateTimeQlfr", "357");
                oDaMemberLevelDates.InsertCommand.Parameters.AddWithValue("@DTP03_DateTime", "19970522");
                // Overwrites the key of the first level dates row, so after the handler the field
                // holds only the second row's identity.
                nMemberLevelDatesKey = Convert.ToInt32(oDaMemberLevelDates.InsertCommand.ExecuteScalar());

                //Member Employer School
                sSql = @"INSERT INTO [834X220_MemberEmployerSchool] (Detailkey, NM101_EntityIdentifierCode, NM102_EntityType_Qualifier, NM103_NameLastOrganizationName, 
                                        NM104_NameFirst, NM105_NameMiddle, NM106_NamePrefix, NM107_NameSuffix, NM108_IdentificationCodeQlfr, NM109_IdentificationCode, 
                                        PER01_Contact_Function_Code, PER02_Name, PER03_CommunicationNumberQlfr, PER04_CommunicationNumber, 
                                        PER05_CommunicationNumberQlfr2, PER06_CommunicationNumber2, PER07_CommunicationNumberQlfr3, PER08_CommunicationNumber3,
                                        N301_Address1, N302_Address2, N401_City, N402_State, N403_Zip, N404_CountryCode, N407_CountrySubdivisionCode )
                                        values 
                                       (@Detailkey, @NM101_EntityIdentifierCode, @NM102_EntityType_Qualifier, @NM103_NameLastOrganizationName, 
                                        @NM104_NameFirst, @NM105_NameMiddle, @NM106_NamePrefix, @NM107_NameSuffix, @NM108_IdentificationCodeQlfr, @NM109_IdentificationCode, 
                                        @PER01_Contact_Function_Code, @PER02_Name, @PER03_CommunicationNumberQlfr, @PER04_CommunicationNumber, 
                                        @PER05_CommunicationNumberQlfr2, @PER06_CommunicationNumber2, @PER07_CommunicationNumberQlfr3, @PER08_CommunicationNumber3,
                                        @N301_Address1, @N302_Address2, @N401_City, @N402_State, @N403_Zip, @N404_CountryCode, @N407_CountrySubdivisionCode );
                                        SELECT scope_identity()";
                // The first of two employer/school rows, both built from the same sSql. This one
                // uses entity code "36" and a full personal name.
                oDaMemberEmployerSchool.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM101_EntityIdentifierCode", "36");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM102_EntityType_Qualifier", "1");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM103_NameLastOrganizationName", "EMPSMITH");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM104_NameFirst", "JOE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM105_NameMiddle", "S");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM106_NamePrefix", "MR");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM107_NameSuffix", "SR");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM108_IdentificationCodeQlfr", "24");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM109_IdentificationCode", "EMPID135");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER01_Contact_Function_Code", "EP");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER02_Name", "JOE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER03_CommunicationNumberQlfr", "CP");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER04_CommunicationNumber", "0105558888");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER05_CommunicationNumberQlfr2", "TE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER06_CommunicationNumber2", "8185559999");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER07_CommunicationNumberQlfr3", "EM");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER08_CommunicationNumber3", "EMPLOYER@MAIL.EXAMPLE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N301_Address1", "1 EMPLOYER ROAD");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N302_Address2", "EMP#123");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N401_City", "CARSON");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N402_State", "CA");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N403_Zip", "44444");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N404_CountryCode", "US");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N407_CountrySubdivisionCode", "");
                // Stores the first employer/school row's identity. The second insert overwrites
                // it.
                nMemberEmployerSchoolKey = Convert.ToInt32(oDaMemberEmployerSchool.InsertCommand.ExecuteScalar());
                // Rebuilt for the same reason as the level dates command: a fresh parameter
                // collection for the second row.
                oDaMemberEmployerSchool.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM101_EntityIdentifierCode", "M8");
                // The second row uses "2" for NM102 where the first used "1", and gives an
                // organization name in NM103.
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM102_EntityType_Qualifier", "2");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM103_NameLastOrganizationName", "ABC SHOOL");
                // The personal name parts and the ID qualifier and code are set to empty strings
                // in this row, so those columns store '' and not NULL.
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM104_NameFirst", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM105_NameMiddle", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM106_NamePrefix", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM107_NameSuffix", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM108_IdentificationCodeQlfr", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@NM109_IdentificationCode", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER01_Contact_Function_Code", "SK");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER02_Name", "JANE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER03_CommunicationNumberQlfr", "EM");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER04_CommunicationNumber", "SCHOOL@MAIL.EXAMPLE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER05_CommunicationNumberQlfr2", "TE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER06_CommunicationNumber2", "8185559999");
                // The third contact pair is left empty in this row; only two PER number pairs are
                // filled.
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER07_CommunicationNumberQlfr3", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@PER08_CommunicationNumber3", "");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N301_Address1", "123 SCHOOL DRIVE");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N302_Address2", "CLASS #123");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N401_City", "LONG BEACH");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N402_State", "CA");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N403_Zip", "55555");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N404_CountryCode", "US");
                oDaMemberEmployerSchool.InsertCommand.Parameters.AddWithValue("@N407_CountrySubdivisionCode", "");
                // Overwrites nMemberEmployerSchoolKey with the second row's identity.
                nMemberEmployerSchoolKey = Convert.ToInt32(oDaMemberEmployerSchool.InsertCommand.ExecuteScalar());

                //Member Custodial Responsible Person
                sSql = @"INSERT INTO [834X220_MemberCustodialResponsiblePerson] (Detailkey, NM101_EntityIdentifierCode, NM102_EntityType_Qualifier, NM103_NameLastOrganizationName, 
                                        NM104_NameFirst, NM105_NameMiddle, NM106_NamePrefix, NM107_NameSuffix, NM108_IdentificationCodeQlfr, NM109_IdentificationCode, 
                                        PER01_Contact_Function_Code, PER02_Name, PER03_CommunicationNumberQlfr, PER04_CommunicationNumber, 
                                        PER05_CommunicationNumberQlfr2, PER06_CommunicationNumber2, PER07_CommunicationNumberQlfr3, PER08_CommunicationNumber3,
                                        N301_Address1, N302_Address2, N401_City, N402_State, N403_Zip, N404_CountryCode, N407_CountrySubdivisionCode )
                                        values 
                                       (@Detailkey, @NM101_EntityIdentifierCode, @NM102_EntityType_Qualifier, @NM103_NameLastOrganizationName, 
                                        @NM104_NameFirst, @NM105_NameMiddle, @NM106_NamePrefix, @NM107_NameSuffix, @NM108_IdentificationCodeQlfr, @NM109_IdentificationCode, 
                                        @PER01_Contact_Function_Code, @PER02_Name, @PER03_CommunicationNumberQlfr, @PER04_CommunicationNumber, 
                                        @PER05_CommunicationNumberQlfr2, @PER06_CommunicationNumber2, @PER07_CommunicationNumberQlfr3, @PER08_CommunicationNumber3,
                                        @N301_Address1, @N302_Address2, @N401_City, @N402_State, @N403_Zip, @N404_CountryCode, @N407_CountrySubdivisionCode );
                                        SELECT scope_identity()";
                // The first of two custodial/responsible person rows under the same member. Both
                // use one SQL text and two separate SqlCommand objects.
                oDaMemberCustodialResponsiblePerson.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM101_EntityIdentifierCode", "S3");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM102_EntityType_Qualifier", "1");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM103_NameLastOrganizationName", "DOE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM104_NameFirst", "JANE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM105_NameMiddle", "E");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM106_NamePrefix", "MRS");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM107_NameSuffix", "SR");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM108_IdentificationCodeQlfr", "34");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM109_IdentificationCode", "223322");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER01_Contact_Function_Code", "PQ");
                // PER02 is an empty string in both custodial rows; the contact is identified by
                // the NM1 name fields instead.
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER02_Name", "");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER03_CommunicationNumberQlfr", "CP");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER04_CommunicationNumber", "2135558888");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER05_CommunicationNumberQlfr2", "TE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER06_CommunicationNumber2", "3105559999");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER07_CommunicationNumberQlfr3", "WP");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER08_CommunicationNumber3", "8185557777");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N301_Address1", "PARENT HIGHWAY");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N302_Address2", "#5678");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N401_City", "TORRANCE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N402_State", "CA");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N403_Zip", "24545");
                // The country code and country subdivision code are both empty strings for both
                // custodial rows.
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N404_CountryCode", "");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N407_CountrySubdivisionCode", "");
                // Stores the first custodial row's identity; the second insert below overwrites
                // it.
                nMemberCustodialResponsibleKey = Convert.ToInt32(oDaMemberCustodialResponsiblePerson.InsertCommand.ExecuteScalar());
                // A new command again, so the second custodial row gets its own parameter
                // collection instead of duplicated names.
                oDaMemberCustodialResponsiblePerson.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                // The second row differs from the first in entity code ("6Y" vs "S3"), contact
                // function code, names, ID and two phone numbers. The address block is identical.
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM101_EntityIdentifierCode", "6Y");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM102_EntityType_Qualifier", "1");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM103_NameLastOrganizationName", "DOE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM104_NameFirst", "JIM");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM105_NameMiddle", "E");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM106_NamePrefix", "MR");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM107_NameSuffix", "JR");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM108_IdentificationCodeQlfr", "34");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@NM109_IdentificationCode", "886677");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER01_Contact_Function_Code", "RP");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER02_Name", "");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER03_CommunicationNumberQlfr", "CP");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER04_CommunicationNumber", "2135552233");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER05_CommunicationNumberQlfr2", "TE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER06_CommunicationNumber2", "3105559999");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER07_CommunicationNumberQlfr3", "WP");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@PER08_CommunicationNumber3", "7145557474");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N301_Address1", "PARENT HIGHWAY");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N302_Address2", "#5678");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N401_City", "TORRANCE");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N402_State", "CA");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N403_Zip", "24545");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N404_CountryCode", "");
                oDaMemberCustodialResponsiblePerson.InsertCommand.Parameters.AddWithValue("@N407_CountrySubdivisionCode", "");
                // Overwrites the custodial key, leaving the second row's identity in the field.
                nMemberCustodialResponsibleKey = Convert.ToInt32(oDaMemberCustodialResponsiblePerson.InsertCommand.ExecuteScalar());


                //Disability Situation Info
                sSql = @"INSERT INTO [834X220_DisabilityInfo] (Detailkey, DSB01_DisabilityTypeCode, DSB07_ProductServiceIdQlfr, DSB08_MedicalCodeValue, 
                                    DTP03_InitialDisabilityStartDate, DTP03_InitialDisabilityEndDate)
                                    values
                                   (@Detailkey, @DSB01_DisabilityTypeCode, @DSB07_ProductServiceIdQlfr, @DSB08_MedicalCodeValue, 
                                    @DTP03_InitialDisabilityStartDate, @DTP03_InitialDisabilityEndDate);
                                    SELECT scope_identity()";
                // A disability row under the member detail, carrying a start and end date as two
                // separate columns rather than as a date range string.
                oDaDisabilityInfo.InsertCommand = new SqlCommand(sSql, oConnection);
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@DSB01_DisabilityTypeCode", "1");
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@DSB07_ProductServiceIdQlfr", "DX");
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@DSB08_MedicalCodeValue", "MEDCODEVAL");
                // CCYYMMDD start "20140315" (2014-03-15). The end date on the next line,
                // "20140527" (2014-05-27), falls after it; nothing in this code checks that order.
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@DTP03_InitialDisabilityStartDate", "20140315");
                oDaDisabilityInfo.InsertCommand.Parameters.AddWithValue("@DTP03_InitialDisabilityEndDate", "20140527");

                // The disability row's identity, stored in the field; it is a leaf.
                nDisabilityInfoKey = Convert.ToInt32(oDaDisabilityInfo.InsertCommand.ExecuteScalar());

                //Health Coverage
                sSql = @"INSERT INTO [834X220_HealthCoverage] (Detailkey, HD01_MaintenanceTypeCode, HD03_InsuranceLineCode, 
                                    HD04_Plan_Coverage_Description, HD05_CoverageLevelCode, HD09_LateEnrollmentIndicator, 
                                    DTP03_EnrollmentSignDate, DTP03_BenefitBeginDate, DTP03_BenefitEndDate, DTP03_LastPremiumPaidDate, 
                                    AMT02_CoInsuranceAmount, AMT02_CoPaymentAmount, AMT02_DeductibleAmount, AMT02_PremiumAmount, AMT02_SpenDownAmount, 
                                    REF02_GroupPolicyNumber, REF02_InternalControlNumber, REF02_IssuerNumber, REF02_PriorCoverageMonthCount)
                                    values
                                   (@Detailkey, @HD01_MaintenanceTypeCode, @HD03_InsuranceLineCode, 
                                    @HD04_Plan_Coverage_Description, @HD05_CoverageLevelCode, @HD09_LateEnrollmentIndicator, 
                                    @DTP03_EnrollmentSignDate, @DTP03_BenefitBeginDate, @DTP03_BenefitEndDate, @DTP03_LastPremiumPaidDate, 
                                    @AMT02_CoInsuranceAmount, @AMT02_CoPaymentAmount, @AMT02_DeductibleAmount, @AMT02_PremiumAmount, @AMT02_SpenDownAmount, 
                                    @REF02_GroupPolicyNumber, @REF02_InternalControlNumber, @REF02_IssuerNumber, @REF02_PriorCoverageMonthCount);
                                    SELECT scope_identity()";
                // Health coverage is the one Detailkey child that has children of its own. Its
                // identity has to be read before the ID card, provider and coordination of
                // benefits inserts can run.
                oDaHealthCoverage.InsertCommand = new SqlCommand(sSql, oConnection);
                // Links coverage to the member, like the other Detailkey children.
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@HD01_MaintenanceTypeCode", "021");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@HD03_InsuranceLineCode", "HLT");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@HD04_Plan_Coverage_Description", "PLN COV DESC");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@HD05_CoverageLevelCode", "CHD");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@HD09_LateEnrollmentIndicator", "N");
                // Four CCYYMMDD dates follow. For example, the benefit begin date "19960601"
                // (1996-06-01) comes before the end date "19970704" (1997-07-04).
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@DTP03_EnrollmentSignDate", "20070412");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@DTP03_BenefitBeginDate", "19960601");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@DTP03_BenefitEndDate", "19970704");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@DTP03_LastPremiumPaidDate", "20010930");
                // The five AMT02 amounts are decimal text with two places ("120.40", "50.45", and
                // so on). They are passed unparsed for the server to convert.
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@AMT02_CoInsuranceAmount", "120.40");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@AMT02_CoPaymentAmount", "50.45");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@AMT02_DeductibleAmount", "20.00");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@AMT02_PremiumAmount", "60.00");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@AMT02_SpenDownAmount", "12.30");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@REF02_GroupPolicyNumber", "GRP123555");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@REF02_InternalControlNumber", "ICN88888");
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@REF02_IssuerNumber", "IN112233");
                // Every REF02 value here, including the prior coverage month count, is sent as
                // plain text. The count column receives "PCMC998866" rather than a number.
                oDaHealthCoverage.InsertCommand.Parameters.AddWithValue("@REF02_PriorCoverageMonthCount", "PCMC998866");

                // The health coverage identity, needed by the next three inserts as
                // HealthCoverageKey.
                nHealthCoverageKey = Convert.ToInt32(oDaHealthCoverage.InsertCommand.ExecuteScalar());

                //ID Card
                sSql = @"INSERT INTO [834X220_IdCard] (HealthCoverageKey, IDC01_PlanCoverageDescription, IDC02_IdentificationCardTypeCode, 
                                    IDC03_IdCardCount, IDC04_ActionCode)
                                    values
                                   (@HealthCoverageKey, @IDC01_PlanCoverageDescription, @IDC02_IdentificationCardTypeCode, 
                                    @IDC03_IdCardCount, @IDC04_ActionCode );
                                    SELECT scope_identity()";
                // The ID card row hangs off health coverage, not off the member.
                oDaIdCard.InsertCommand = new SqlCommand(sSql, oConnection);
                // Uses the key read just above. Moving this insert ahead of the health coverage
                // insert would bind a stale value.
                oDaIdCard.InsertCommand.Parameters.AddWithValue("@HealthCoverageKey", nHealthCoverageKey);
                oDaIdCard.InsertCommand.Parameters.AddWithValue("@IDC01_PlanCoverageDescription", "PN COV DESC");
                oDaIdCard.InsertCommand.Parameters.AddWithValue("@IDC02_IdentificationCardTypeCode", "D");
                // The card count is the string "1" and the action code is also "1"; both are text
                // values, like every other element.
                oDaIdCard.InsertCommand.Parameters.AddWithValue("@IDC03_IdCardCount", "1");
                oDaIdCard.InsertCommand.Parameters.AddWithValue("@IDC04_ActionCode", "1");

                // The ID card identity, stored in the field; the row has no children.
                nIdCardKey = Convert.ToInt32(oDaIdCard.InsertCommand.ExecuteScalar());

                //Provider Information
                sSql = @"INSERT INTO [834X220_ProviderInfo] (HealthCoverageKey, LX01_Assigned_Number, NM101_EntityIdentifierCode, NM102_EntityTyp_Qualifier, 
                                    NM103_ProvideNameLastOrganization, NM104_ProvideNameFirst, NM105_ProvideNameMiddle, NM106_ProvideNamePrefix, 
                                    NM107_ProvideNameSuffix, NM108_ProvideIdQlfr, NM109_ProvideId, NM110_EntityRelationshipCode, 
                                    N301_ProvideAddress, N302_ProvideAddress2, 
                                    N401_ProvideCity, N402_ProvideState, N403_ProvideZip, N404_ProvideCountryCode, N407_ProvideCountrySubdivisionCode, 
                                    PER0X_ProviderCellPhoneNumber, PER0X_ProviderHomeNumber, PER0X_ProviderWorkNumber, PER0X_ProviderFaxNumber, PER0X_ProviderEmail, 
                                    PLA03_ProviderEffectiveChangeDate, PLA05_MaintenanceReasonCode)
                                    values
                                   (@HealthCoverageKey, @LX01_Assigned_Number, @NM101_EntityIdentifierCode, @NM102_EntityTyp_Qualifier, 
                                    @NM103_ProvideNameLastOrganization, @NM104_ProvideNameFirst, @NM105_ProvideNameMiddle, @NM106_ProvideNamePrefix, 
                                    @NM107_ProvideNameSuffix, @NM108_ProvideIdQlfr, @NM109_ProvideId, @NM110_EntityRelationshipCode, 
                                    @N301_ProvideAddress, @N302_ProvideAddress2, 
                                    @N401_ProvideCity, @N402_ProvideState, @N403_ProvideZip, @N404_ProvideCountryCode, @N407_ProvideCountrySubdivisionCode, 
                                    @PER0X_ProviderCellPhoneNumber, @PER0X_ProviderHomeNumber, @PER0X_ProviderWorkNumber, @PER0X_ProviderFaxNumber, @PER0X_ProviderEmail, 
                                    @PLA03_ProviderEffectiveChangeDate, @PLA05_MaintenanceReasonCode );
                                    SELECT scope_identity()";
                // The provider row stores its phone, fax and email values in named PER0X columns,
                // not in qualifier/number pairs as the member and employer rows do.
                oDaProviderInfo.InsertCommand = new SqlCommand(sSql, oConnection);
                // The provider is the second child of the same health coverage row.
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@HealthCoverageKey", nHealthCoverageKey);
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@LX01_Assigned_Number", "12");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM101_EntityIdentifierCode", "1X");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM102_EntityTyp_Qualifier", "1");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM103_ProvideNameLastOrganization", "PROVDOE");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM104_ProvideNameFirst", "JANE");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM105_ProvideNameMiddle", "E");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM106_ProvideNamePrefix", "MS");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM107_ProvideNameSuffix", "JR");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM108_ProvideIdQlfr", "34");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM109_ProvideId", "991122");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@NM110_EntityRelationshipCode", "25");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N301_ProvideAddress", "123 PROVIDER HIGHWAY");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N302_ProvideAddress2", "SUITE 555");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N401_ProvideCity", "GLENDALE");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N402_ProvideState", "CA");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N403_ProvideZip", "33333");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N404_ProvideCountryCode", "US");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@N407_ProvideCountrySubdivisionCode", "");
                // Four ten-digit numbers and one email-style value fill the five PER0X columns,
                // each sent as a string.
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PER0X_ProviderCellPhoneNumber", "2135553434");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PER0X_ProviderHomeNumber", "3105559090");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PER0X_ProviderWorkNumber", "8185557777");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PER0X_ProviderFaxNumber", "8185558844");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PER0X_ProviderEmail", "PROVIDER@MAIL.EXAMPLE");
                // A CCYYMMDD date, "20130902", which is 2013-09-02.
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PLA03_ProviderEffectiveChangeDate", "20130902");
                oDaProviderInfo.InsertCommand.Parameters.AddWithValue("@PLA05_MaintenanceReasonCode", "14");

                // The provider info identity, stored in the field; it is a leaf.
                nProviderInfoKey = Convert.ToInt32(oDaProviderInfo.InsertCommand.ExecuteScalar());

                //Coordination of Benefits
                sSql = @"INSERT INTO [834X220_CoordinationBenefits] (HealthCoverageKey, COB01_PayerResponsibility_SequenceNumberCode, 
                                    COB02_MemberGroupPolicyNo, COB03_CoordinationOfBenefitsCode, COB04_ServiceTypeCode, 
                                    REF02_AccountSuffixCode, REF02_GroupNumber, REF02_SocialSecurityNo, 
                                    DTP03_COB_BeginDate, DTP03_COB_EndDate)
                                    values
                                   (@HealthCoverageKey, @COB01_PayerResponsibility_SequenceNumberCode, 
                                    @COB02_MemberGroupPolicyNo, @COB03_CoordinationOfBenefitsCode, @COB04_ServiceTypeCode, 
                                    @REF02_AccountSuffixCode, @REF02_GroupNumber, @REF02_SocialSecurityNo, 
                                    @DTP03_COB_BeginDate, @DTP03_COB_EndDate );
                                    SELECT scope_identity()";
                // The third health coverage child. Its identity becomes the parent key for the COB
                // related entity row.
                oDaCoordinationBenefits.InsertCommand = new SqlCommand(sSql, oConnection);
                // Shares the same health coverage parent as the ID card and provider rows inserted
                // above.
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@HealthCoverageKey", nHealthCoverageKey);
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@COB01_PayerResponsibility_SequenceNumberCode", "P");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@COB02_MemberGroupPolicyNo", "89011");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@COB03_CoordinationOfBenefitsCode", "5");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@COB04_ServiceTypeCode", "1");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@REF02_AccountSuffixCode", "ASC6767");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@REF02_GroupNumber", "GN54544");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@REF02_SocialSecurityNo", "SSN339933");
                // Begin "20040813" (2004-08-13) and end "20050728" (2005-07-28), both CCYYMMDD,
                // stored in separate columns.
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@DTP03_COB_BeginDate", "20040813");
                oDaCoordinationBenefits.InsertCommand.Parameters.AddWithValue("@DTP03_COB_EndDate", "20050728");

                // The coordination of benefits identity. It must be read before the related entity
                // insert, which takes it as CoordinationBenefitsKey.
                nCoordinationBenefitsKey = Convert.ToInt32(oDaCoordinationBenefits.InsertCommand.ExecuteScalar());

                //COB Related Entity
                sSql = @"INSERT INTO [834X220_COB_RelatedEntity] (CoordinationBenefitsKey, NM101_COB_RelatedEntityIdentifierCode, 
                                    NM103_COB_RelatedEntityOrganizationName, NM108_COB_RelatedEntityIdQlfr, NM109_COB_RelatedEntityId, 
                                    N301_COB_RelatedEntityAddress, N302_COB_RelatedEntityAddress2, 
                                    N401_COB_RelatedEntityCity, N402_COB_RelatedEntityState, N403_COB_RelatedEntityZip, 
                                    N404_COB_RelatedEntityCountryCode, N407_COB_RelatedEntityCountrySubdivisionCode, 
                                    PER04_TelephoneNumber)
                                    values
                                   (@CoordinationBenefitsKey, @NM101_COB_RelatedEntityIdentifierCode, 
                                    @NM103_COB_RelatedEntityOrganizationName, @NM108_COB_RelatedEntityIdQlfr, @NM109_COB_RelatedEntityId, 
                                    @N301_COB_RelatedEntityAddress, @N302_COB_RelatedEntityAddress2, 
                                    @N401_COB_RelatedEntityCity, @N402_COB_RelatedEntityState, @N403_COB_RelatedEntityZip, 
                                    @N404_COB_RelatedEntityCountryCode, @N407_COB_RelatedEntityCountrySubdivisionCode, 
                                    @PER04_TelephoneNumber );
                                    SELECT scope_identity()";
                // The deepest insert in the chain. Its parent key comes from the coordination of
                // benefits row, which itself depends on health coverage and member detail.
                oDaCOB_RelatedEntity.InsertCommand = new SqlCommand(sSql, oConnection);
                // Binds the key from the insert just above. This statement cannot run before the
                // coordination of benefits row exists.
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@CoordinationBenefitsKey", nCoordinationBenefitsKey);
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@NM101_COB_RelatedEntityIdentifierCode", "36");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@NM103_COB_RelatedEntityOrganizationName", "CRENDOE");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@NM108_COB_RelatedEntityIdQlfr", "FI");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@NM109_COB_RelatedEntityId", "FI38383");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N301_COB_RelatedEntityAddress", "123 COBRE AVENUE");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N302_COB_RelatedEntityAddress2", "ROOM 345");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N401_COB_RelatedEntityCity", "PASADENA");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N402_COB_RelatedEntityState", "CA");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N403_COB_RelatedEntityZip", "33322");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N404_COB_RelatedEntityCountryCode", "US");
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@N407_COB_RelatedEntityCountrySubdivisionCode", "");
                // The only contact element stored for the related entity: a single telephone
                // value, with no qualifier column.
                oDaCOB_RelatedEntity.InsertCommand.Parameters.AddWithValue("@PER04_TelephoneNumber", "8185556464");

                // The COB related entity identity, stored in the field; it is a leaf.
                nCOB_RelatedEntityKey = Convert.ToInt32(oDaCOB_RelatedEntity.InsertCommand.ExecuteScalar());

                //Member Reporting Categories
                sSql = @"INSERT INTO [834X220_MemberReportingCategories] (Detailkey, LX01_Assigned_Number, 
                                    N102_ParticipantName, 
                                    REF01_ParticipantIdQlfr, REF02_ParticipantId, 
                                    DTP02_EfectiveDateFormatQlfr, DTP03_EfectiveDates)
                                    values
                                   (@Detailkey, @LX01_Assigned_Number, 
                                    @N102_ParticipantName, 
                                    @REF01_ParticipantIdQlfr, @REF02_ParticipantId, 
                                    @DTP02_EfectiveDateFormatQlfr, @DTP03_EfectiveDates);
                                    SELECT scope_identity()";
                // A Detailkey child inserted last. In the delete handler its table is the first
                // one cleared.
                oDaMemberReportingCategories.InsertCommand = new SqlCommand(sSql, oConnection);
                // Returns to the member detail key after the health coverage branch; nDetailkey
                // has not changed since the member insert.
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@Detailkey", nDetailkey);
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@LX01_Assigned_Number", "1");
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@N102_ParticipantName", "PNDOE");
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@REF01_ParticipantIdQlfr", "00");
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@REF02_ParticipantId", "PI757575");
                // The "RD8" qualifier marks the next value as a range rather than a single date.
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@DTP02_EfectiveDateFormatQlfr", "RD8");
                // Two CCYYMMDD dates joined by a hyphen: "20030124-20040512" runs from 2003-01-24
                // to 2004-05-12, kept as one 17-character string.
                oDaMemberReportingCategories.InsertCommand.Parameters.AddWithValue("@DTP03_EfectiveDates", "20030124-20040512");

                // The last identity read in the chain; nothing further is inserted.
                nMemberReportingCategoriesKey = Convert.ToInt32(oDaMemberReportingCategories.InsertCommand.ExecuteScalar());
            }
            finally
            {
                // Runs after both a full run and an aborted one. Only the connection is closed
                // here; the adapters and their commands stay referenced by the form's fields.
                oConnection.Close();
            }
            // Shown only when every insert succeeded. Any exception leaves the method after the
            // finally block, so this message never appears.
            MessageBox.Show("Done");
        }
    }
}
