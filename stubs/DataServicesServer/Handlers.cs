// Stand-in for the Data Services server: the handlers, one public method per IService operation the
// library calls, named and typed as the contract declares. One file per area of the contract.

using System.Runtime.Serialization;
using System.Xml;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    private readonly Store _store;

    public Handlers(Store store)
    {
        _store = store;
    }

    /// <summary>
    /// Whether two ids name the same row: by value when both have one, else by a Guid both carry, so a
    /// Guid-only id the client sent finds the stored row.
    /// </summary>
    public static bool Same(DSID a, DSID b) =>
        a != null && b != null && (a.IntValue != -1 && b.IntValue != -1 ? a == b : a.Guid != Guid.Empty && a.Guid == b.Guid);

    /// <summary>
    /// Reads the DataContract XML of a <typeparamref name="T"/>; text that is not one is refused with
    /// <paramref name="refusal"/> and the reader's message.
    /// </summary>
    private static T ReadDataContract<T>(string xml, string refusal)
    {
        try
        {
            using var reader = XmlReader.Create(new StringReader(xml ?? ""));
            return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
        }
        catch (Exception e) when (e is XmlException or SerializationException)
        {
            throw new DSArgumentException(refusal + e.Message);
        }
    }

    /// <summary>
    /// The DataContract XML of <paramref name="value"/>, as ReadDataContract reads it.
    /// </summary>
    private static string WriteDataContract<T>(T value)
    {
        var xml = new StringWriter();
        using (var writer = XmlWriter.Create(xml))
        {
            new DataContractSerializer(typeof(T)).WriteObject(writer, value);
        }
        return xml.ToString();
    }
}
