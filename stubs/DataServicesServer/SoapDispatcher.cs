// Stand-in for the Data Services server: turns each SOAP 1.1 call into a call of the Handlers method named
// after the operation, with the parameters the library's IService contract declares.

using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed class SoapDispatcher(Handlers handlers)
{
    private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
    private const string OperationNs = "http://tempuri.org/";
    private const string ActionPrefix = OperationNs + "IService/";
    private const string TypesNs = "http://schemas.datacontract.org/2004/07/Rendario.DataServices.Types";

    private static readonly Type Contract =
        typeof(DSException).Assembly.GetType("Rendario.DataServices.Client.Services.IService", throwOnError: true);

    public async Task HandleAsync(HttpContext context)
    {
        var body = new MemoryStream();
        await context.Request.Body.CopyToAsync(body);
        string operation = context.Request.Headers["SOAPAction"].ToString().Trim('"');
        operation = operation.StartsWith(ActionPrefix) ? operation.Substring(ActionPrefix.Length) : operation;

        byte[] reply;
        try
        {
            reply = Envelope(w => Invoke(operation, body.ToArray(), w));
            context.Response.StatusCode = StatusCodes.Status200OK;
        }
        catch (Exception e)
        {
            reply = Envelope(w => WriteFault(e, w));
            context.Response.StatusCode = StatusCodes.Status500InternalServerError;
        }
        context.Response.ContentType = "text/xml; charset=utf-8";
        await context.Response.Body.WriteAsync(reply);
    }

    private void Invoke(string operation, byte[] request, XmlDictionaryWriter writer)
    {
        MethodInfo contractMethod = Contract.GetMethod(operation);
        MethodInfo handler = typeof(Handlers).GetMethod(operation, BindingFlags.Public | BindingFlags.Instance);
        if (contractMethod == null || handler == null)
        {
            throw new DSNotImplementedException($"The stand-in does not implement {operation}.");
        }

        object[] args = ReadArguments(contractMethod, request);
        object result = handler.Invoke(handlers, BindingFlags.DoNotWrapExceptions, null, args, null);

        writer.WriteStartElement(operation + "Response", OperationNs);
        if (contractMethod.ReturnType != typeof(void))
        {
            new DataContractSerializer(contractMethod.ReturnType, operation + "Result", OperationNs).WriteObject(writer, result);
        }
        writer.WriteEndElement();
    }

    private static object[] ReadArguments(MethodInfo contractMethod, byte[] request)
    {
        using var reader = XmlDictionaryReader.CreateTextReader(request, XmlDictionaryReaderQuotas.Max);
        reader.ReadStartElement("Envelope", SoapNs);
        if (reader.IsStartElement("Header", SoapNs))
        {
            reader.Skip();
        }
        reader.ReadStartElement("Body", SoapNs);
        bool noContent = reader.IsEmptyElement;
        reader.ReadStartElement();

        return contractMethod.GetParameters().Select(p =>
        {
            var serializer = new DataContractSerializer(p.ParameterType, p.Name, OperationNs);
            if (!noContent && reader.MoveToContent() == XmlNodeType.Element && serializer.IsStartObject(reader))
            {
                return serializer.ReadObject(reader);
            }
            return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
        }).ToArray();
    }

    private static void WriteFault(Exception e, XmlDictionaryWriter writer)
    {
        writer.WriteStartElement("s", "Fault", SoapNs);
        writer.WriteElementString("faultcode", "", e is DSException ? "s:Client" : "s:Server");
        writer.WriteElementString("faultstring", "", e.Message);
        if (e is DSException dsException)
        {
            writer.WriteStartElement("detail", "");
            writer.WriteStartElement("DSFault", TypesNs);
            writer.WriteElementString("SerializedException", TypesNs, DSExceptions.Serialize(dsException));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    private static byte[] Envelope(Action<XmlDictionaryWriter> writeBody)
    {
        var stream = new MemoryStream();
        using (var writer = XmlDictionaryWriter.CreateTextWriter(stream, Encoding.UTF8, ownsStream: false))
        {
            writer.WriteStartElement("s", "Envelope", SoapNs);
            writer.WriteStartElement("s", "Body", SoapNs);
            writeBody(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        return stream.ToArray();
    }
}
