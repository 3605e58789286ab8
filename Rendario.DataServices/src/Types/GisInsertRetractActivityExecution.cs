/*
 * A GIS activity execution that adds nothing but the GisInsertRetract execution type; its data
 * comes from GisActivityExecution.
 */
namespace Rendario.DataServices.Types
{
   public class GisInsertRetractActivityExecution : GisActivityExecution
   {
      internal override ActivityExecutionType ActivityExecutionType
      {
         get { return Rendario.DataServices.Types.ActivityExecutionType.GisInsertRetract; }
      }

      public GisInsertRetractActivityExecution()
         : base()
      {
      }
   }
}
