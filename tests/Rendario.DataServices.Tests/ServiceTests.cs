using System.Globalization;
using System.ServiceModel;
using Rendario.DataServices.Types;
using Xunit;

namespace Rendario.DataServices.Tests;

[Collection(StandInCollection.Name)]
public class ServiceTests(StandInFixture standIn)
{
    [Fact]
    public void The_service_answers_the_connection_and_culture_probes()
    {
        var tests = standIn.Service.TestMethods;
        tests.TestConnection(allowReconnect: false);
        tests.TestDBConnection();

        Assert.True(standIn.Service.IsConnectable);
        Assert.Equal(CultureInfo.CurrentCulture.Name, tests.GetServiceCulture());
    }

    [Fact]
    public void Faults_come_back_as_the_DSException_subtype_and_severity_or_as_a_plain_FaultException()
    {
        var tests = standIn.Service.TestMethods;
        // ExceptionTypeName picks the subtype the service throws by name, and the severity must
        // survive the round trip.
        var options = new ThrowDSExceptionMethodArgs { ExceptionTypeName = nameof(DSDataNotFoundException), Severity = DSExceptionSeverity.Warning };

        var thrown = Assert.Throws<DSDataNotFoundException>(() => tests.TestThrowDSExceptionWithOptions(options));
        Assert.Equal(DSExceptionSeverity.Warning, thrown.Severity);
        Assert.Throws<DSException>(tests.TestThrowDSException);
        // An error that is not a DSException reaches the client as a plain FaultException.
        Assert.Throws<FaultException>(tests.TestThrowExceptionAndFaultService);
    }

#pragma warning disable CS0612
    [Fact]
    public void Each_session_begun_through_a_service_or_the_process_wide_defaults_gets_its_own_handle()
    {
        DSInstance.BeginSession("operator", "Engineer");
        StaticService.Initialize(standIn.Address, ServiceBindingType.Http);
        StaticService.BeginSession();
        SessionHandle viaStatic = StaticService.SessionHandle;
        StaticService.SessionHandle = null;
        SessionHandle viaService = standIn.Service.SessionMethods.BeginSession();

        long[] handles = [DSInstance.SessionHandle.Value, viaStatic.Value, viaService.Value];
        // The count is 3 only when all handles are positive and different: [5, 6, 7] gives 3, [5,
        // 5, 7] gives 2.
        Assert.Equal(3, handles.Distinct().Count(h => h > 0));
    }
#pragma warning restore CS0612

    [Fact]
    public void The_service_reports_a_compatible_version_its_features_and_its_availability()
    {
        var system = standIn.Service.SystemMethods;

        Assert.True(system.GetServiceVersion() >= KnownVersion.MetriosSmartAutomationSoftwareType);
        Assert.True(system.DSALVersionIsServiceCompatible());
        Assert.False(DSFeatureInfo.IsNullOrEmpty(system.GetDSFeatureInfo()));
        // Passes as long as the call returns without throwing.
        system.WaitForDSAvailability(1000);
    }
}
