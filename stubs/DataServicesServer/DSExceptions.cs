// Stand-in for the Data Services server: builds the library's DSException types by name and writes them
// in the DataContract form DSExceptionHelper reads back (root element named after the subtype).

using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public static class DSExceptions
{
    public static DSException Create(string typeName, string message, DSExceptionSeverity severity = DSExceptionSeverity.Error)
    {
        Type type = typeof(DSException).Assembly.GetType("Rendario.DataServices.Types." + typeName);
        if (type == null || !typeof(DSException).IsAssignableFrom(type))
        {
            throw new DSArgumentException($"{typeName} is not a DSException type.");
        }
        var exception = (DSException)Activator.CreateInstance(type,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, [message], null);
        typeof(DSException).GetProperty(nameof(DSException.Severity)).SetValue(exception, severity);
        return exception;
    }

    public static string Serialize(DSException exception)
    {
        var stream = new MemoryStream();
        using (var writer = XmlDictionaryWriter.CreateTextWriter(stream, Encoding.UTF8, ownsStream: false))
        {
            new DataContractSerializer(exception.GetType()).WriteObject(writer, exception);
        }
        return Encoding.UTF8.GetString(stream.ToArray());
    }
}
