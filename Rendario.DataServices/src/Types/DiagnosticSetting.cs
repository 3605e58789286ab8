/*
 * Data contract for one diagnostic setting. It holds the module and use-case activity versions it
 * links, the instrument event property it watches, an optional critical minimum and maximum, and
 * an optional valid duration.
 */
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
  [DataContract]
  public class DiagnosticSetting
  {
    public DiagnosticSetting()
    {
    }

    [DataMember]
    public DSID ModuleActivityVersionID { get; set; }

    [DataMember]
    public DSID UseCaseActivityVersionID { get; set; }

    [DataMember]
    public InstrumentEventPropertyTypeIdentifier EventPropertyTypeIdentifier { get; set; }

    [DataMember]
    public double? CriticalMin { get; set; }

    [DataMember]
    public double? CriticalMax { get; set; }

    [DataMember]
    public int? ValidDuration { get; set; }
  }
}
