/*
 * Stand-in for SQL Server, which can't be had on this machine. A small server on the address and
 * port of the EdiDb connection string that speaks as much of the TDS protocol as the program's
 * SqlClient needs: PRELOGIN (no encryption), LOGIN7 (any login is accepted), SQL batches and
 * sp_executesql calls. It hands each statement on to SQLite (Mono.Data.Sqlite) in a database file
 * and sends back rows, row counts and errors. On a new database file it first runs the schema
 * script. Only what T-SQL has and SQLite lacks in this program's statements is rewritten.
 *
 * Start: mono SqlServerStandIn.exe <schema script> <database file>
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Server
    {
        // Packet types
        private const byte SqlBatch = 0x01;
        private const byte Rpc = 0x03;
        private const byte TabularResult = 0x04;
        private const byte Login7 = 0x10;
        private const byte PreLogin = 0x12;

        // Token types
        private const byte ColMetadata = 0x81;
        private const byte Row = 0xD1;
        private const byte ReturnStatus = 0x79;
        private const byte Error = 0xAA;
        private const byte LoginAck = 0xAD;
        private const byte EnvChange = 0xE3;
        private const byte Done = 0xFD;
        private const byte DoneProc = 0xFE;
        private const byte DoneInProc = 0xFF;

        // DONE status bits
        private const ushort DoneMore = 0x01;
        private const ushort DoneError = 0x02;
        private const ushort DoneCount = 0x10;

        // Data types
        private const byte IntN = 0x26;
        private const byte NVarChar = 0xE7;
        private const byte NChar = 0xEF;
        private const byte NText = 0x63;

        private const int PacketSize = 4096;
        private const ushort SelectCommand = 0xC1;
        // SQL_Latin1_General_CP1_CI_AS
        private static readonly byte[] aCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static string sDatabase;

        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Makes the database from the schema script if the file is new, then serves each
        /// connection on a thread of its own.
        /// </summary>
        public static void Start(string sSchemaFile, string sDatabaseFile)
        {
            sDatabase = "Data Source=" + sDatabaseFile;
            if (!File.Exists(sDatabaseFile))
            {
                using (SqliteConnection oDb = new SqliteConnection(sDatabase))
                {
                    oDb.Open();
                    new SqliteCommand(Translate(File.ReadAllText(sSchemaFile)), oDb).ExecuteNonQuery();
                }
            }

            SqlConnectionStringBuilder oBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["EdiDb"].ConnectionString);
            string[] aAddress = oBuilder.DataSource.Split(',');
            TcpListener oListener = new TcpListener(IPAddress.Parse(aAddress[0]), int.Parse(aAddress[1]));
            oListener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient oClient = oListener.AcceptTcpClient();
                    new Thread(() => Serve(oClient)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// T-SQL that SQLite lacks: DELETE without FROM, SCOPE_IDENTITY() and IDENTITY keys.
        /// </summary>
        private static string Translate(string sSql)
        {
            sSql = Regex.Replace(sSql, @"\bdelete\s+(?!from\b)", "delete from ", RegexOptions.IgnoreCase);
            sSql = Regex.Replace(sSql, @"\bscope_identity\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return Regex.Replace(sSql, @"\bint\s+identity\s*(\(\s*\d+\s*,\s*\d+\s*\))?", "INTEGER", RegexOptions.IgnoreCase);
        }

        private static void Serve(TcpClient oClient)
        {
            using (oClient)
            using (NetworkStream oStream = oClient.GetStream())
            using (SqliteConnection oDb = new SqliteConnection(sDatabase))
            {
                oDb.Open();
                byte nType;
                byte[] aMessage;
                while ((aMessage = ReadMessage(oStream, out nType)) != null)
                {
                    MemoryStream oTokens = new MemoryStream();
                    BinaryWriter oOut = new BinaryWriter(oTokens, Encoding.Unicode);
                    switch (nType)
                    {
                        case PreLogin:
                            WritePreLoginResponse(oOut);
                            break;
                        case Login7:
                            // Any login is answered with a LOGINACK, and the database change
                            // always names EdiDb, whatever database the client asked for. SQL
                            // Server checks the credentials and switches to the database that was
                            // requested.
                            WriteLoginResponse(oOut);
                            break;
                        case SqlBatch:
                            Execute(oOut, oDb, Encoding.Unicode.GetString(Body(aMessage)), new List<SqliteParameter>(), false);
                            break;
                        case Rpc:
                            ExecuteRpc(oOut, oDb, new BinaryReader(new MemoryStream(Body(aMessage)), Encoding.Unicode));
                            break;
                        // Other request types, such as attention or transaction manager requests,
                        // get no reply here, while SQL Server answers them.
                        default:
                            continue;
                    }
                    oOut.Flush();
                    WriteMessage(oStream, oTokens.ToArray());
                }
            }
        }

        /// <summary>
        /// Joins the packets of one message; null once the client has gone.
        /// </summary>
        private static byte[] ReadMessage(Stream oStream, out byte nType)
        {
            MemoryStream oMessage = new MemoryStream();
            byte[] aHeader;
            do
            {
                aHeader = ReadExactly(oStream, 8);
                if (aHeader == null)
                {
                    nType = 0;
                    return null;
                }
                byte[] aData = ReadExactly(oStream, (aHeader[2] << 8 | aHeader[3]) - 8);
                oMessage.Write(aData, 0, aData.Length);
            }
            while ((aHeader[1] & 0x01) == 0);
            nType = aHeader[0];
            return oMessage.ToArray();
        }

        private static byte[] ReadExactly(Stream oStream, int nCount)
        {
            byte[] aData = new byte[nCount];
            int nRead = 0;
            while (nRead < nCount)
            {
                int n;
                try
                {
                    n = oStream.Read(aData, nRead, nCount - nRead);
                }
                catch (IOException)
                {
                    n = 0;
                }
                if (n == 0)
                {
                    return null;
                }
                nRead += n;
            }
            return aData;
        }

        private static void WriteMessage(Stream oStream, byte[] aMessage)
        {
            int nOffset = 0;
            byte nPacket = 1;
            do
            {
                int nLength = Math.Min(PacketSize - 8, aMessage.Length - nOffset);
                bool bLast = nOffset + nLength == aMessage.Length;
                byte[] aPacket = new byte[nLength + 8];
                new byte[] { TabularResult, (byte)(bLast ? 0x01 : 0x00), (byte)((nLength + 8) >> 8), (byte)(nLength + 8), 0, 0, nPacket++, 0 }.CopyTo(aPacket, 0);
                Array.Copy(aMessage, nOffset, aPacket, 8, nLength);
                oStream.Write(aPacket, 0, aPacket.Length);
                nOffset += nLength;
            }
            while (nOffset < aMessage.Length);
        }

        /// <summary>
        /// What follows ALL_HEADERS, which SQL batches and RPC requests start with and whose first
        /// DWORD is its length.
        /// </summary>
        private static byte[] Body(byte[] aMessage)
        {
            return aMessage.Skip(BitConverter.ToInt32(aMessage, 0)).ToArray();
        }

        private static void WritePreLoginResponse(BinaryWriter oOut)
        {
            // Options VERSION, ENCRYPTION (not supported), INSTOPT and MARS, then their data
            byte[] aOptions = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
            oOut.Write(aOptions);
            oOut.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
        }

        private static void WriteLoginResponse(BinaryWriter oOut)
        {
            WriteEnvChange(oOut, 1, "EdiDb", "master");
            WriteEnvChange(oOut, 4, PacketSize.ToString(), PacketSize.ToString());
            // The collation, which the client also writes with its string parameters
            oOut.Write(EnvChange);
            oOut.Write((ushort)(3 + aCollation.Length));
            oOut.Write((byte)7);
            oOut.Write((byte)aCollation.Length);
            oOut.Write(aCollation);
            oOut.Write((byte)0);

            string sProgram = "SQL Server stand-in";
            oOut.Write(LoginAck);
            oOut.Write((ushort)(1 + 4 + 1 + sProgram.Length * 2 + 4));
            oOut.Write((byte)1);
            oOut.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            WriteBVarChar(oOut, sProgram);
            oOut.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            WriteDone(oOut, Done, 0, 0, 0);
        }

        private static void WriteEnvChange(BinaryWriter oOut, byte nType, string sNew, string sOld)
        {
            oOut.Write(EnvChange);
            oOut.Write((ushort)(3 + (sNew.Length + sOld.Length) * 2));
            oOut.Write(nType);
            WriteBVarChar(oOut, sNew);
            WriteBVarChar(oOut, sOld);
        }

        /// <summary>
        /// A remote procedure call; SqlClient sends every command with parameters as
        /// sp_executesql, whose first parameter is the statement and second the declarations.
        /// </summary>
        private static void ExecuteRpc(BinaryWriter oOut, SqliteConnection oDb, BinaryReader oIn)
        {
            ushort nNameLength = oIn.ReadUInt16();
            if (nNameLength == 0xFFFF)
            {
                oIn.ReadUInt16();
            }
            else
            {
                // The procedure name is skipped, so every RPC is run as if it were sp_executesql.
                // SQL Server runs the procedure the request names.
                oIn.ReadBytes(nNameLength * 2);
            }
            oIn.ReadUInt16();

            List<SqliteParameter> oParameters = new List<SqliteParameter>();
            while (oIn.BaseStream.Position < oIn.BaseStream.Length)
            {
                string sName = Encoding.Unicode.GetString(oIn.ReadBytes(oIn.ReadByte() * 2));
                oIn.ReadByte();
                oParameters.Add(new SqliteParameter(sName, ReadValue(oIn)));
            }
            string sSql = (string)oParameters[0].Value;
            Execute(oOut, oDb, sSql, oParameters.Skip(2).ToList(), true);
        }

        private static object ReadValue(BinaryReader oIn)
        {
            byte nType = oIn.ReadByte();
            if (nType == IntN)
            {
                oIn.ReadByte();
                byte nLength = oIn.ReadByte();
                byte[] aValue = oIn.ReadBytes(nLength);
                if (nLength == 0)
                {
                    return DBNull.Value;
                }
                return nLength == 8 ? BitConverter.ToInt64(aValue, 0) : nLength == 4 ? BitConverter.ToInt32(aValue, 0) : nLength == 2 ? BitConverter.ToInt16(aValue, 0) : (long)aValue[0];
            }
            if (nType == NText)
            {
                // NTEXT: the largest length and the collation, then the length and the text
                oIn.ReadBytes(4 + aCollation.Length);
                int nTextLength = oIn.ReadInt32();
                return nTextLength == -1 ? (object)DBNull.Value : Encoding.Unicode.GetString(oIn.ReadBytes(nTextLength));
            }
            // Only integer, NTEXT, NVARCHAR and NCHAR parameters are read here; any other type
            // throws. SQL Server accepts all of its parameter types.
            if (nType != NVarChar && nType != NChar)
            {
                throw new NotSupportedException("Parameter type 0x" + nType.ToString("X2") + " is not supported");
            }
            ushort nMaxLength = oIn.ReadUInt16();
            oIn.ReadBytes(aCollation.Length);
            if (nMaxLength != 0xFFFF)
            {
                ushort nLength = oIn.ReadUInt16();
                return nLength == 0xFFFF ? (object)DBNull.Value : Encoding.Unicode.GetString(oIn.ReadBytes(nLength));
            }
            // NVARCHAR(MAX) comes as PLP: the total length, then chunks up to one of length 0
            if (oIn.ReadUInt64() == ulong.MaxValue)
            {
                return DBNull.Value;
            }
            MemoryStream oValue = new MemoryStream();
            uint nChunk;
            while ((nChunk = oIn.ReadUInt32()) != 0)
            {
                oValue.Write(oIn.ReadBytes((int)nChunk), 0, (int)nChunk);
            }
            return Encoding.Unicode.GetString(oValue.ToArray());
        }

        /// <summary>
        /// Runs the statements and writes each result set, then the row count of the rest; a
        /// failing statement gives an ERROR token in place of its results.
        /// </summary>
        private static void Execute(BinaryWriter oOut, SqliteConnection oDb, string sSql, List<SqliteParameter> oParameters, bool bRpc)
        {
            byte nDoneToken = bRpc ? DoneInProc : Done;
            MemoryStream oResults = new MemoryStream();
            BinaryWriter oResult = new BinaryWriter(oResults, Encoding.Unicode);
            int nAffected;
            try
            {
                using (SqliteCommand oCommand = new SqliteCommand(Translate(sSql), oDb))
                {
                    oCommand.Parameters.AddRange(oParameters.ToArray());
                    using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    {
                        do
                        {
                            if (oReader.FieldCount > 0)
                            {
                                WriteResultSet(oResult, oReader, nDoneToken);
                                oResult.Flush();
                            }
                        }
                        while (oReader.NextResult());
                        nAffected = oReader.RecordsAffected;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure sends only the ERROR and DONE tokens, which drops the result sets
                // already built for earlier statements in the same request. SQL Server would still
                // send the results of the statements that ran before the error.
                WriteError(oOut, ex.Message);
                WriteDone(oOut, bRpc ? DoneProc : Done, DoneError, 0, 0);
                return;
            }
            oOut.Write(oResults.ToArray());
            if (bRpc)
            {
                WriteDone(oOut, nDoneToken, (ushort)(DoneMore | DoneCount), 0, Math.Max(nAffected, 0));
                oOut.Write(ReturnStatus);
                oOut.Write(0);
                WriteDone(oOut, DoneProc, 0, 0, 0);
            }
            else
            {
                WriteDone(oOut, Done, DoneCount, 0, Math.Max(nAffected, 0));
            }
        }

        /// <summary>
        /// Integer columns go out as BIGINT, all others as NVARCHAR(4000) text.
        /// </summary>
        private static void WriteResultSet(BinaryWriter oOut, SqliteDataReader oReader, byte nDoneToken)
        {
            List<object[]> oRows = new List<object[]>();
            while (oReader.Read())
            {
                object[] aValues = new object[oReader.FieldCount];
                oReader.GetValues(aValues);
                oRows.Add(aValues);
            }
            // Column types come from SQLite's declared type or from the values in the rows, not
            // from the table's SQL Server types. Dates and decimals therefore arrive as text,
            // while SQL Server sends their own types.
            bool[] aInteger = new bool[oReader.FieldCount];
            oOut.Write(ColMetadata);
            oOut.Write((ushort)oReader.FieldCount);
            for (int i = 0; i < oReader.FieldCount; i++)
            {
                string sDeclared = oReader.GetDataTypeName(i) ?? "";
                aInteger[i] = sDeclared.IndexOf("int", StringComparison.OrdinalIgnoreCase) >= 0
                    || (sDeclared == "" && oRows.Count > 0 && oRows.All(aRow => aRow[i] is long || aRow[i] is DBNull));
                oOut.Write(0);
                oOut.Write((ushort)0x0001);
                if (aInteger[i])
                {
                    oOut.Write(IntN);
                    oOut.Write((byte)8);
                }
                else
                {
                    oOut.Write(NVarChar);
                    oOut.Write((ushort)8000);
                    oOut.Write(aCollation);
                }
                WriteBVarChar(oOut, oReader.GetName(i));
            }
            foreach (object[] aRow in oRows)
            {
                oOut.Write(Row);
                for (int i = 0; i < aRow.Length; i++)
                {
                    if (aInteger[i])
                    {
                        oOut.Write((byte)(aRow[i] is DBNull ? 0 : 8));
                        if (!(aRow[i] is DBNull))
                        {
                            oOut.Write(Convert.ToInt64(aRow[i]));
                        }
                    }
                    else if (aRow[i] is DBNull)
                    {
                        oOut.Write((ushort)0xFFFF);
                    }
                    else
                    {
                        byte[] aText = Encoding.Unicode.GetBytes(Convert.ToString(aRow[i], CultureInfo.InvariantCulture));
                        oOut.Write((ushort)aText.Length);
                        oOut.Write(aText);
                    }
                }
            }
            WriteDone(oOut, nDoneToken, (ushort)(DoneMore | DoneCount), SelectCommand, oRows.Count);
        }

        private static void WriteError(BinaryWriter oOut, string sMessage)
        {
            string sServer = "SqlServerStandIn";
            oOut.Write(Error);
            oOut.Write((ushort)(4 + 1 + 1 + 2 + sMessage.Length * 2 + 1 + sServer.Length * 2 + 1 + 4));
            // Every failure goes out as error 50000, state 1, severity 16, carrying SQLite's
            // message. SQL Server sends the number and severity of the actual error.
            oOut.Write(50000);
            oOut.Write((byte)1);
            oOut.Write((byte)16);
            oOut.Write((ushort)sMessage.Length);
            oOut.Write(Encoding.Unicode.GetBytes(sMessage));
            WriteBVarChar(oOut, sServer);
            WriteBVarChar(oOut, "");
            oOut.Write(1);
        }

        private static void WriteDone(BinaryWriter oOut, byte nToken, ushort nStatus, ushort nCommand, long nRows)
        {
            oOut.Write(nToken);
            oOut.Write(nStatus);
            oOut.Write(nCommand);
            oOut.Write(nRows);
        }

        private static void WriteBVarChar(BinaryWriter oOut, string sValue)
        {
            oOut.Write((byte)sValue.Length);
            oOut.Write(Encoding.Unicode.GetBytes(sValue));
        }
    }
}
