/*
 * Stand-in for the outside EDI library that frmGen834X220.cs imports, which no package registry
 * serves. It holds only the types and members that the generator calls and writes real X12 text:
 * segments come out in the order they are created, the ISA, GS and ST headers hold what the caller
 * sets, and the SE, GE and IEA trailers are counted here. The whole document is kept in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Edidev.FrameworkEDIx64
{
    public enum DocumentCursorTypeConstants
    {
        Cursor_ForwardWrite
    }

    public enum DocumentPropertyIDConstants
    {
        Property_DocumentBufferIO
    }

    public enum SchemaTypeIDConstants
    {
        Schema_Standard_Exchange_Format
    }

    /// <summary>
    /// What every object of the library has: the static Set that hands a reference to a variable,
    /// and Dispose, which has nothing to free here.
    /// </summary>
    public abstract class ediObject<T> : IDisposable where T : ediObject<T>
    {
        public static void Set(ref T oTarget, T oValue)
        {
            oTarget = oValue;
        }

        public void Dispose()
        {
        }
    }

    public class ediDocument : ediObject<ediDocument>
    {
        private readonly ediSchemas oSchemas = new ediSchemas();
        private readonly List<ediInterchange> oInterchanges = new List<ediInterchange>();

        public DocumentCursorTypeConstants CursorType { get; set; }
        public string SegmentTerminator { get; set; } = "~";
        public string ElementTerminator { get; set; } = "*";
        public string CompositeTerminator { get; set; } = ":";

        public ediSchemas GetSchemas()
        {
            return oSchemas;
        }

        /// <summary>
        /// The buffer size is not needed: the document is written only when it is asked for.
        /// </summary>
        public void set_Property(DocumentPropertyIDConstants nProperty, object oValue)
        {
        }

        /// <summary>
        /// Reads the schema file, so that a missing one throws; the segments themselves come from
        /// the caller.
        /// </summary>
        public ediSchema LoadSchema(string sSchemaFile, SchemaTypeIDConstants nSchemaType)
        {
            File.ReadAllText(sSchemaFile);
            return new ediSchema();
        }

        public ediInterchange CreateInterchange(string sAgency, string sVersion)
        {
            ediInterchange oInterchange = new ediInterchange();
            oInterchanges.Add(oInterchange);
            return oInterchange;
        }

        public string GetEdiString()
        {
            List<ediDataSegment> oSegments = new List<ediDataSegment>();
            foreach (ediInterchange oInterchange in oInterchanges)
            {
                oInterchange.Write(oSegments);
            }
            return string.Concat(oSegments.Select(oSegment => oSegment.GetText(ElementTerminator, CompositeTerminator) + SegmentTerminator));
        }

        public void Save(string sFile)
        {
            File.WriteAllText(sFile, GetEdiString());
        }
    }

    public class ediSchemas : ediObject<ediSchemas>
    {
        public bool EnableStandardReference { get; set; }
    }

    public class ediSchema : ediObject<ediSchema>
    {
    }

    public class ediInterchange : ediObject<ediInterchange>
    {
        private readonly ediDataSegment oHeader = new ediDataSegment("ISA");
        private readonly List<ediGroup> oGroups = new List<ediGroup>();

        public ediDataSegment GetDataSegmentHeader()
        {
            return oHeader;
        }

        public ediGroup CreateGroup(string sVersion)
        {
            ediGroup oGroup = new ediGroup();
            oGroups.Add(oGroup);
            return oGroup;
        }

        internal void Write(List<ediDataSegment> oSegments)
        {
            oSegments.Add(oHeader);
            foreach (ediGroup oGroup in oGroups)
            {
                oGroup.Write(oSegments);
            }
            oSegments.Add(ediDataSegment.Trailer("IEA", oGroups.Count, oHeader, 13));
        }
    }

    public class ediGroup : ediObject<ediGroup>
    {
        private readonly ediDataSegment oHeader = new ediDataSegment("GS");
        private readonly List<ediTransactionSet> oTransactionSets = new List<ediTransactionSet>();

        public ediDataSegment GetDataSegmentHeader()
        {
            return oHeader;
        }

        public ediTransactionSet CreateTransactionSet(string sTransactionSetId)
        {
            ediTransactionSet oTransactionSet = new ediTransactionSet();
            oTransactionSets.Add(oTransactionSet);
            return oTransactionSet;
        }

        internal void Write(List<ediDataSegment> oSegments)
        {
            oSegments.Add(oHeader);
            foreach (ediTransactionSet oTransactionSet in oTransactionSets)
            {
                oTransactionSet.Write(oSegments);
            }
            oSegments.Add(ediDataSegment.Trailer("GE", oTransactionSets.Count, oHeader, 6));
        }
    }

    public class ediTransactionSet : ediObject<ediTransactionSet>
    {
        private readonly ediDataSegment oHeader = new ediDataSegment("ST");
        private readonly List<ediDataSegment> oBody = new List<ediDataSegment>();

        public ediDataSegment GetDataSegmentHeader()
        {
            return oHeader;
        }

        /// <summary>
        /// The path names the loops down to the segment, as in "INS\NM1\N3"; its last part is the
        /// segment ID. The segment is written after those created before it.
        /// </summary>
        public ediDataSegment CreateDataSegment(string sPath)
        {
            ediDataSegment oSegment = new ediDataSegment(sPath.Substring(sPath.LastIndexOf('\\') + 1));
            oBody.Add(oSegment);
            return oSegment;
        }

        internal void Write(List<ediDataSegment> oSegments)
        {
            oSegments.Add(oHeader);
            oSegments.AddRange(oBody);
            // SE01 counts the segments from ST to SE, both included
            oSegments.Add(ediDataSegment.Trailer("SE", oBody.Count + 2, oHeader, 2));
        }
    }

    public class ediDataSegment : ediObject<ediDataSegment>
    {
        // Fixed widths of ISA01 to ISA16
        private static readonly int[] aIsaWidths = { 2, 10, 2, 10, 2, 15, 2, 15, 6, 4, 1, 5, 9, 1, 1, 1 };

        private readonly string sSegmentId;
        private readonly SortedDictionary<int, List<string>> oElements = new SortedDictionary<int, List<string>>();

        internal ediDataSegment(string sId)
        {
            sSegmentId = sId;
        }

        /// <summary>
        /// Component 0 is a simple element; components 1, 2, ... are the parts of a composite.
        /// </summary>
        public void set_DataElementValue(int nElement, int nComponent, string sValue)
        {
            List<string> oComponents;
            if (!oElements.TryGetValue(nElement, out oComponents))
            {
                oComponents = new List<string>();
                oElements[nElement] = oComponents;
            }
            int nIndex = Math.Max(nComponent, 1) - 1;
            while (oComponents.Count <= nIndex)
            {
                oComponents.Add("");
            }
            oComponents[nIndex] = sValue;
        }

        internal static ediDataSegment Trailer(string sId, int nCount, ediDataSegment oHeader, int nControlElement)
        {
            ediDataSegment oTrailer = new ediDataSegment(sId);
            oTrailer.set_DataElementValue(1, 0, nCount.ToString());
            oTrailer.set_DataElementValue(2, 0, oHeader.GetValue(nControlElement, ":"));
            return oTrailer;
        }

        internal string GetText(string sElementTerminator, string sCompositeTerminator)
        {
            int nLast = oElements.Count == 0 ? 0 : oElements.Keys.Max();
            List<string> oValues = new List<string> { sSegmentId };
            for (int nElement = 1; nElement <= nLast; nElement++)
            {
                oValues.Add(GetValue(nElement, sCompositeTerminator));
            }
            return string.Join(sElementTerminator, DropTrailingEmpty(oValues));
        }

        private string GetValue(int nElement, string sCompositeTerminator)
        {
            List<string> oComponents;
            string sValue = oElements.TryGetValue(nElement, out oComponents)
                ? string.Join(sCompositeTerminator, DropTrailingEmpty(oComponents))
                : "";
            if (sSegmentId == "ISA")
            {
                // ISA13, the control number, is numeric and padded with zeros; the others with spaces
                int nWidth = aIsaWidths[nElement - 1];
                sValue = nElement == 13 ? sValue.PadLeft(nWidth, '0') : sValue.PadRight(nWidth);
            }
            return sValue;
        }

        private static IEnumerable<string> DropTrailingEmpty(List<string> oValues)
        {
            int nCount = oValues.Count;
            while (nCount > 0 && oValues[nCount - 1] == "")
            {
                nCount--;
            }
            return oValues.Take(nCount);
        }
    }
}
