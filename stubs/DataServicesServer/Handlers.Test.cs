// Stand-in for the Data Services server: connection probes and fault tests.

using System.Globalization;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public void TestConnection(MethodArgs args)
    {
    }

    /// <summary>
    /// The store is in memory, so it is reachable whenever the server answers.
    /// </summary>
    public void TestDBConnection(MethodArgs args)
    {
    }

    public string GetServiceCulture_v2(MethodArgs args) => CultureInfo.CurrentCulture.Name;

    public void TestThrowDSException(MethodArgs args) =>
        throw DSExceptions.Create(nameof(DSException), "TestThrowDSException: a DSException thrown on request.");

    public void TestThrowDSExceptionWithOptions(MethodArgs args)
    {
        var options = args as ThrowDSExceptionMethodArgs ?? new ThrowDSExceptionMethodArgs();
        throw DSExceptions.Create(options.ExceptionTypeName, $"TestThrowDSExceptionWithOptions: {options.ExceptionTypeName} thrown on request.", options.Severity);
    }

    public void TestThrowExceptionAndFaultService() =>
        throw new InvalidOperationException("TestThrowExceptionAndFaultService: a plain exception thrown on request.");
}
