/*
 * What the tests share: the SQL Server stand-in, started once on a new database made from the
 * schema, and a UI thread that runs the forms and closes each message box that they show.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using cSharp_Gen834X220A1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gen834X220Tests
{
    internal static class Database
    {
        public static readonly string[] aTables =
        {
            "InterchangeOutbound", "FunctionalGroupOutbound", "834X220_Header", "834X220_FileEffectiveDates",
            "834X220_MemberDetail", "834X220_MemberSupplementId", "834X220_MemberLevelDates", "834X220_MemberEmployerSchool",
            "834X220_MemberCustodialResponsiblePerson", "834X220_DisabilityInfo", "834X220_HealthCoverage", "834X220_IdCard",
            "834X220_ProviderInfo", "834X220_CoordinationBenefits", "834X220_COB_RelatedEntity", "834X220_MemberReportingCategories"
        };

        static Database()
        {
            // The program runs in its own folder, as the README's start command runs it
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(ConfigurationManager.AppSettings["EDI_Outbound"]);
            File.Delete("EdiDb.tests.db");
            SqlServerStandIn.Server.Start("EdiDb.sql", "EdiDb.tests.db");
        }

        public static void Clear()
        {
            foreach (string sTable in aTables)
            {
                Execute("delete from [" + sTable + "]");
            }
        }

        public static int Count(string sTable)
        {
            return Convert.ToInt32(Execute("select count(*) from [" + sTable + "]"));
        }

        public static object Execute(string sSql, params object[] aValues)
        {
            using (SqlConnection oConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString))
            {
                oConnection.Open();
                SqlCommand oCommand = new SqlCommand(sSql, oConnection);
                for (int i = 0; i < aValues.Length; i++)
                {
                    oCommand.Parameters.AddWithValue("@p" + i, aValues[i]);
                }
                return oCommand.ExecuteScalar();
            }
        }
    }

    internal static class Ui
    {
        /// <summary>
        /// Runs the action on a UI thread of its own, closing each message box as it opens, and
        /// returns how many there were. The forms still open afterwards are closed.
        /// </summary>
        public static int Run(Action oAction)
        {
            int nMessageBoxes = 0;
            Exception oError = null;
            Thread oThread = new Thread(() =>
            {
                System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 50 };
                oTimer.Tick += (sender, e) =>
                {
                    foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(oForm => oForm.GetType().Name == "MessageBoxForm").ToList())
                    {
                        oBox.Close();
                        nMessageBoxes++;
                    }
                };
                oTimer.Start();
                try
                {
                    oAction();
                }
                catch (Exception ex)
                {
                    oError = ex;
                }
                oTimer.Dispose();
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    oForm.Close();
                }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            oThread.Join();
            if (oError != null)
            {
                throw new Exception("The UI thread failed", oError);
            }
            return nMessageBoxes;
        }

        /// <summary>
        /// Empties the tables, then adds the sample record that many times through frmAddRec.
        /// </summary>
        public static void AddRecords(int nCount)
        {
            Database.Clear();
            Run(() =>
            {
                frmAddRec oAddRec = new frmAddRec();
                oAddRec.Show();
                for (int i = 0; i < nCount; i++)
                {
                    Click(oAddRec, "btnAddRec");
                }
            });
        }

        public static void Click(Form oForm, string sButton)
        {
            ((Button)oForm.Controls[sButton]).PerformClick();
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }
    }
}
