/*
 * Activity version defined by a collection of diagnostic settings. It can stamp one instrument ID
 * onto every setting and validate all the settings together.
 */
using System.Runtime.Serialization;
using System.Linq;

namespace Rendario.DataServices.Types
{
  [DataContract]
  public class DiagnosticModule : ActivityVersion
  {
    public DiagnosticModule()
    {
    }

    [DataMember]
    public DiagnosticSettingCollection DiagnosticSettings { get; set; }

    [DataMember]
    public override bool IsDefinedByElementProperties
    {
      get { return true; }
    }

    public void SetInstrumentID(DSID instrumentID)
    {
      DiagnosticSettings.SetInstrumentID(instrumentID);
    }

    public bool IsValid(out string validationMessage)
    {
      // Collects the message from each setting's identifier check, drops the empty ones and joins
      // the rest with newlines. The module is valid only when no message remains.
      validationMessage = string.Join(System.Environment.NewLine,
        DiagnosticSettings.Select(x => { string m; x.EventPropertyTypeIdentifier.IsValid(out m); return m; }).Where(m => !string.IsNullOrEmpty(m)));
      return string.IsNullOrEmpty(validationMessage);
    }
  }
}
