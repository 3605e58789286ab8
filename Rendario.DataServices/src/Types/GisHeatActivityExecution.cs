/*
 * A GIS activity execution whose only addition is reporting the GisHeat execution type; all its
 * data is inherited.
 */
namespace Rendario.DataServices.Types
{
    public class GisHeatActivityExecution : GisActivityExecution
	{    
		internal override ActivityExecutionType ActivityExecutionType
		{
			get { return Rendario.DataServices.Types.ActivityExecutionType.GisHeat; }
		}

      public GisHeatActivityExecution()
         : base()
      {
      }
   }
}
