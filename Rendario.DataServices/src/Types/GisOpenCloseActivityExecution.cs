/*
 * A GIS activity execution that only reports the GisOpenClose execution type; every other member
 * is inherited.
 */
namespace Rendario.DataServices.Types
{
    public class GisOpenCloseActivityExecution : GisActivityExecution
	{
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.GisOpenClose; }
		}

      public GisOpenCloseActivityExecution()
         : base()
      {
      }
   }
}
