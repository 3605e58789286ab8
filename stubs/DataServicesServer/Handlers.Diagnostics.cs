// Stand-in for the Data Services server: diagnostic settings and the modules of a use case.
//
// Use cases and modules are activities and versions (Handlers.Activities.cs; a module is stored as the
// DiagnosticModule the library sends), and use cases are found with SearchActivityVersions.
// Settings are kept as the library's DiagnosticSetting in Rows<DiagnosticSetting>. A save replaces, for
// each (use case, module, instrument) present in the list, the settings stored for it.
// GetDiagnosticModulesForUseCase gives the modules that settings of the use case name, each with the
// use case's settings for it in DiagnosticSettings.

using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed partial class Handlers
{
    public void SaveInstrumentDiagnosticSettings(List<DiagnosticSetting> diagnosticSettings, SessionHandle sessionHandle, MethodArgs args)
    {
        if (diagnosticSettings == null || diagnosticSettings.Count == 0 || diagnosticSettings.Contains(null))
        {
            throw new DSArgumentException("No settings found to save");
        }
        var saved = diagnosticSettings.Select(DiagnosticSettingScope).ToList();
        _store.Rows<DiagnosticSetting>().RemoveAll(s => saved.Contains(DiagnosticSettingScope(s)));
        _store.Rows<DiagnosticSetting>().AddRange(diagnosticSettings);
    }

    public List<DiagnosticModule> GetDiagnosticModulesForUseCase(DSID useCaseID, SessionHandle sessionHandle, MethodArgs args)
    {
        List<DiagnosticSetting> settings = _store.Rows<DiagnosticSetting>().Where(s => ActivityIdMatches(s.UseCaseActivityVersionID, useCaseID));
        return _store.Rows<ActivityVersion>().All().OfType<DiagnosticModule>()
            .Where(m => settings.Any(s => s.ModuleActivityVersionID == m.DSID))
            .Select(m =>
            {
                var module = (DiagnosticModule)CopyOfActivityRow<ActivityVersion>(WithParentActivity(m));
                module.DiagnosticSettings = [.. settings.Where(s => s.ModuleActivityVersionID == m.DSID)];
                return module;
            })
            .ToList();
    }

    private static (DSID UseCase, DSID Module, DSID Instrument) DiagnosticSettingScope(DiagnosticSetting setting) =>
        (setting.UseCaseActivityVersionID, setting.ModuleActivityVersionID, setting.EventPropertyTypeIdentifier?.InstrumentID);
}
