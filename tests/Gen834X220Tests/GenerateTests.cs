/*
 * Drives the generator form's btnGenerate click and checks the X12 file it writes to the
 * EDI_Outbound folder, split into segments at the '~' terminator. Each test first sets up the
 * database rows through Ui.AddRecords and Database.Execute, then calls Generate and asserts on
 * exact segment texts. The first test checks the envelope headers and that every trailer's count
 * and control number match its header. The second blanks optional fields, checks that the segments
 * built from them disappear, then refills a few and checks that they come back.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using cSharp_Gen834X220A1;
using Xunit;

namespace Gen834X220Tests
{
    public class GenerateTests
    {
        private static string[] Generate()
        {
            string sFile = ConfigurationManager.AppSettings["EDI_Outbound"] + "834_5010X220A1.X12";
            // Deleting first means a file left by an earlier run can't pass for this one; if
            // nothing is written, ReadAllText throws instead.
            File.Delete(sFile);
            int nMessageBoxes = Ui.Run(() =>
            {
                frmGen834X220 oMain = new frmGen834X220();
                oMain.Show();
                Ui.Click(oMain, "btnGenerate");
            });
            Assert.Equal(1, nMessageBoxes);
            // Every segment ends with '~', so the split leaves an empty string after the last one,
            // which RemoveEmptyEntries drops.
            return File.ReadAllText(sFile).Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void GenerateWritesAnInterchangePerRecordWithCountedTrailers()
        {
            Ui.AddRecords(2);
            string[] aSegments = Generate();

            Assert.Equal(2, aSegments.Count(sSegment => sSegment.StartsWith("ISA*")));
            Assert.All(aSegments.Where(sSegment => sSegment.StartsWith("ISA*")), sIsa =>
                Assert.Equal("ISA*00*          *00*          *ZZ*SENDER_ID      *ZZ*RECEIVER_ID    *020617*1816*^*00501*000000238*0*T*:", sIsa));
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "GS*BE*SENDER_ID*RECEIVER_ID*20020617*1816*206*X*005010X220A1"));
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "ST*834*001*005010X220A1"));
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "NM1*IL*1*DOE*JOHN*P*III*JR*34*123456789"));
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "DMG*D8*19780826*M*U*7:RET:RACEINDCODE*1****REC*RACECOLCODE"));
            // The reporting categories loop is opened by LS and closed by LE
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "LS*2700"));
            Assert.Equal(2, aSegments.Count(sSegment => sSegment == "LE*2700"));

            // Each trailer counts what its envelope holds and repeats the header's control number
            int nIsa = 0, nGs = 0, nSt = 0, nGroups = 0, nSets = 0;
            // The loop records where the latest ISA, GS and ST are. The ISA case resets the group
            // count and the GS case resets the set count, so each trailer is compared only with
            // its own envelope. For example, ST at index 5 and SE at index 20 give an SE01 of 20 -
            // 5 + 1 = 16.
            for (int i = 0; i < aSegments.Length; i++)
            {
                string[] aElements = aSegments[i].Split('*');
                switch (aElements[0])
                {
                    case "ISA": nIsa = i; nGroups = 0; break;
                    case "GS": nGs = i; nGroups++; nSets = 0; break;
                    case "ST": nSt = i; nSets++; break;
                    case "SE":
                        Assert.Equal((i - nSt + 1).ToString(), aElements[1]);
                        // Split indexes match element numbers because index 0 holds the segment
                        // ID, so [2] is ST02, [6] is GS06 and [13] is ISA13.
                        Assert.Equal(aSegments[nSt].Split('*')[2], aElements[2]);
                        break;
                    case "GE":
                        Assert.Equal(nSets.ToString(), aElements[1]);
                        Assert.Equal(aSegments[nGs].Split('*')[6], aElements[2]);
                        break;
                    case "IEA":
                        Assert.Equal(nGroups.ToString(), aElements[1]);
                        Assert.Equal(aSegments[nIsa].Split('*')[13], aElements[2]);
                        break;
                }
            }
            // The file must end with an IEA, so no segment follows the last interchange trailer.
            Assert.Equal("IEA", aSegments.Last().Split('*')[0]);
        }

        [Fact]
        public void EmptyFieldsDropTheirSegmentsAndFilledOnesBringThemBack()
        {
            Ui.AddRecords(1);
            Database.Execute("update [834X220_Header] set N102_BrokerSalesName = @p0", "");
            Database.Execute("update [834X220_MemberDetail] set INS12_MemberIndividualDeathDate = @p0", "");
            Database.Execute(@"update [834X220_MemberDetail] set NM103_MemberDropOffLocationLastName = @p0, NM104_MemberDropOffLocationFirstName = @p0,
                NM105_MemberDropOffLocationMiddleName = @p0, NM106_MemberDropOffLocationPrefixName = @p0, NM107_MemberDropOffLocationSuffixtName = @p0,
                N301_MemberDropOffLocationAddress = @p0, N302_MemberDropOffLocationAddress2 = @p0, N401_MemberDropOffLocationCity = @p0,
                N402_MemberDropOffLocationState = @p0, N403_MemberDropOffLocationZip = @p0, N404_MemberDropOffLocationCountryCode = @p0,
                N407_MemberDropOffLocationCountrySubdivisionCode = @p0", "");
            Database.Execute("delete from [834X220_MemberReportingCategories]");
            string[] aSegments = Generate();
            Assert.DoesNotContain(aSegments, sSegment => sSegment.StartsWith("N1*BO*"));
            // With the broker's name blank, the broker's ACT goes along with its N1*BO, while the
            // TPA's ACT stays.
            Assert.DoesNotContain("ACT*BRKRACCT1*****BRKACCT2", aSegments);
            Assert.Contains("ACT*TPAACT43*****TPAACT76", aSegments);
            // The blank death date empties both INS11 and INS12, which leaves "***" between N and
            // R. With 20140930 filled in, the same place reads "*D8*20140930*".
            Assert.Contains("INS*Y*18*021*20*A*A:0*1*FT*F*N***R****456789", aSegments);
            Assert.DoesNotContain(aSegments, sSegment => sSegment.StartsWith("NM1*45*"));
            Assert.DoesNotContain("N3", aSegments);
            Assert.DoesNotContain("N4", aSegments);
            Assert.DoesNotContain("LS*2700", aSegments);
            Assert.DoesNotContain("LE*2700", aSegments);

            Database.Execute("update [834X220_Header] set N102_BrokerSalesName = @p0", "BROKER CORP.");
            Database.Execute("update [834X220_MemberDetail] set INS12_MemberIndividualDeathDate = @p0", "20140930");
            Database.Execute("update [834X220_MemberDetail] set NM103_MemberDropOffLocationLastName = @p0", "DOE");
            aSegments = Generate();
            Assert.Contains("N1*BO*BROKER CORP.*94*BROKERID890", aSegments);
            Assert.Contains("ACT*BRKRACCT1*****BRKACCT2", aSegments);
            Assert.Contains("INS*Y*18*021*20*A*A:0*1*FT*F*N*D8*20140930*R****456789", aSegments);
            // A drop-off location with a name and no address has no N3 and N4
            Assert.Equal("DSB*1******DX*MEDCODEVAL", aSegments[Array.IndexOf(aSegments, "NM1*45*1*DOE") + 1]);
        }
    }
}
