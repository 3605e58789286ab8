// Stand-in for the Data Services server: service settings, saved from XML and read by scope.
//
// The settings XML (the stand-in's format; an XML declaration may precede it):
//   <Settings>
//     <Scope Name="RENDARIOViewer">  (a SettingScope name)
//       <Setting Name="PageSize" Value="50" SoftwareType="UnidentifiedDSClient" AgentID="1,42" IsVisible="true"
//                FormatString="0.00" DisplaySiPrefix="k" DisplayOverrideUnit="nm" />
//     </Scope>
//   </Settings>
// Only Name is required. A setting with AgentID (a DSID as text) is that agent's own, in place of the one of the
// same name without. A save replaces the setting of the same scope, agent and name; SaveSettings returns
// whether any stored setting was added or changed. GetSettings returns the scope's settings, with the agent's own
// in place when AgentID is sent, and of the SoftwareType sent only; imageTypes is not used.

using System.Xml;
using System.Xml.Linq;
using Rendario.DataServices.Types;

namespace DataServicesServer;

public sealed record StoredSetting(
    SettingScope Scope, DSID AgentID, string Name, string Value, SoftwareType SoftwareType,
    bool? IsVisible, string FormatString, string DisplaySiPrefix, string DisplayOverrideUnit);

public sealed partial class Handlers
{
    public bool SaveSettings(string settingsXml, MethodArgs args)
    {
        List<StoredSetting> sent;
        try
        {
            sent = XElement.Parse(settingsXml ?? "").Elements("Scope").SelectMany(scope => scope.Elements("Setting").Select(s => new StoredSetting(
                Enum.Parse<SettingScope>((string)scope.Attribute("Name")),
                s.Attribute("AgentID") is { } agent ? DSID.Parse(agent.Value) : null,
                (string)s.Attribute("Name") ?? throw new FormatException("A setting has no Name."),
                (string)s.Attribute("Value"),
                s.Attribute("SoftwareType") is { } type ? Enum.Parse<SoftwareType>(type.Value) : SoftwareType.Unknown,
                (bool?)s.Attribute("IsVisible"),
                (string)s.Attribute("FormatString"),
                (string)s.Attribute("DisplaySiPrefix"),
                (string)s.Attribute("DisplayOverrideUnit")))).ToList();
        }
        catch (Exception e) when (e is XmlException or FormatException or ArgumentException)
        {
            throw new DSArgumentException("The settings are not <Settings><Scope Name=\"...\"><Setting Name=\"...\" .../>: " + e.Message);
        }

        Table<StoredSetting> settings = _store.Rows<StoredSetting>();
        bool changed = false;
        foreach (StoredSetting setting in sent)
        {
            Predicate<StoredSetting> same = s => s.Scope == setting.Scope && s.AgentID == setting.AgentID && s.Name == setting.Name;
            changed |= !settings.Where(s => same(s)).Contains(setting);
            settings.Replace(same, setting);
        }
        return changed;
    }

    public List<Setting> GetSettings(SettingScope settingScope, string imageTypes, MethodArgs args)
    {
        var query = args as GetSettingsMethodArgs ?? new GetSettingsMethodArgs();
        List<StoredSetting> scope = _store.Rows<StoredSetting>().Where(s => s.Scope == settingScope
            && (query.SoftwareType == null || s.SoftwareType == query.SoftwareType));
        List<StoredSetting> own = scope.Where(s => Same(s.AgentID, query.AgentID)).ToList();
        return scope.Where(s => s.AgentID == null && !own.Any(o => o.Name == s.Name)).Concat(own)
            .Select(s => new Setting(s.Name, s.Value, s.SoftwareType)
            {
                IsVisible = s.IsVisible,
                FormatString = s.FormatString,
                DisplaySiPrefix = s.DisplaySiPrefix,
                DisplayOverrideUnit = s.DisplayOverrideUnit,
            }).ToList();
    }
}
