/*
 * Converts between sequences of DSID and an XML list of DSIDMember elements, using one shared
 * XmlSerializer for List<DSIDMember>. To write, each DSID becomes a DSIDMember and the list is
 * serialized with no XML declaration and no namespaces. To read, the XML is deserialized into
 * members, and Union merges the resulting DSIDs into an existing sequence. Empty input gives null
 * rather than empty XML or an empty list.
 */
using Rendario.DataServices.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

public static class DSIDExtensions
{
    /// <summary>
    /// Xml-serializable form of a DSID.
    /// </summary>
    [XmlRoot("DSIDMember")]
    public class DSIDMember
    {
        [XmlAttribute("DBID")]
        public int DBID { get; set; } = DSID.DefaultDbid;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDBID()
        {
            // DBID is written only when it is above the default, so a default DBID is left out and
            // reads back as the default through the initializer.
            return this.DBID > DSID.DefaultDbid;
        }

        [XmlAttribute("Value")]
        public long Value { get; set; } = -1;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeValue()
        {
            // -1 means no value, so the attribute is left out and the initializer restores -1 on
            // read.
            return this.Value != -1;
        }

        [XmlAttribute("Guid")]
        public Guid GuidValue { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeGuidValue()
        {
            return this.GuidValue != Guid.Empty;
        }
    }

    private static readonly XmlSerializer DSIDListSerializer = new XmlSerializer(typeof(List<DSIDMember>));
    private static IEnumerable<DSID> toDSIDList(this string dsidXmlList)
    {
        if (string.IsNullOrWhiteSpace(dsidXmlList))
            return null;
        using (var sr = new StringReader(dsidXmlList))
        {
            var dsidMembers = (List<DSIDMember>)DSIDListSerializer.Deserialize(sr);
            // Each member becomes a DSID built from its DBID, Value and Guid attributes.
            return dsidMembers.Select(p => new DSID(p.DBID, p.Value, p.GuidValue)).ToList<DSID>();
        }
    }

    public static IEnumerable<DSID> Union(this IEnumerable<DSID> lhs, string xml)
    {
        if (string.IsNullOrWhiteSpace(xml))
            return lhs;
        // A null lhs gives null even when xml holds entries, while blank xml returns lhs
        // unchanged.
        if (lhs is null)
            return null;
        return lhs.Union(xml.toDSIDList());
    }

    public static string ToXml(this IEnumerable<DSIDMember> dsidList)
    {
        if (dsidList == null || !dsidList.Any())
            return null;
        using (var ms = new MemoryStream())
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            var xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 };
            var xmlWriter = XmlWriter.Create(ms, xmlWriterSettings);
            DSIDListSerializer.Serialize(xmlWriter, dsidList, ns);
            // Rewinds the stream so the StreamReader reads the serialized bytes from the start.
            ms.Position = 0;
            return new StreamReader(ms).ReadToEnd();
        }
    }
    public static string ToXml(this List<Rendario.DataServices.Types.DSID> dsidList)
    {
        if (dsidList is null || !dsidList.Any())
            return null;
        // Maps each DSID's DBID, Value and Guid onto a member and passes the list to the
        // DSIDMember overload.
        return dsidList.Select(dsid => new DSIDMember { DBID = dsid.DBID, Value = dsid.Value, GuidValue = dsid.Guid }).ToList<DSIDMember>().ToXml();
    }
}
