/*
 * List of diagnostic settings that can assign one instrument ID to each of its members.
 */
using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
  public class DiagnosticSettingCollection : List<DiagnosticSetting>
  {
    internal void SetInstrumentID(DSID instrumentID)
    {
      foreach (DiagnosticSetting eventSetting in this)
      {
        // A setting without an identifier gets a new one holding only the instrument ID. An
        // existing identifier keeps its other values.
        if (eventSetting.EventPropertyTypeIdentifier == null)
        {
          eventSetting.EventPropertyTypeIdentifier = new InstrumentEventPropertyTypeIdentifier { InstrumentID = instrumentID };
        }
        else
        {
          eventSetting.EventPropertyTypeIdentifier.InstrumentID = instrumentID;
        }
      }
    }
  }
}
