using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    /// <summary>
    /// DS property that contains methods that get/set result information.
    /// </summary>
    public class ResultMethods
    {
        private readonly Service service;

        internal ResultMethods(Service svc)
        {
            service = svc;
        }

        /// <summary>
        /// Saves a Result.  The instance and all subproperties will be saved to the DS db.
        /// </summary>
        /// <param name="result">The ResultBase to save.</param>
        public void SaveResult(ResultBase result)
        {
            #region requirements

            // result must be non-null, and it must carry an ActivityExecution, because the file
            // and item are saved against it.
            if (result.ActivityExecution == null)
            {
                throw new DSArgumentException("Must provide an ActivityExecution to associate Result to.", DSExceptionSeverity.Error);
            }

            #endregion

            // The execution is saved first, before the file and item that are saved against it.
            if (DSID.IsNullOrEmpty(result.ActivityExecution.DSID))
            {
                service.ActivityMethods.SaveActivityExecution(result.ActivityExecution);
            }

            // A result may implement both interfaces. In that case the file is saved, then the
            // item.
            if (result is IHasFile resultHasFile)
            {
                service.FileMethods.SaveFile(resultHasFile.File, result.ActivityExecution);
            }

            if (result is IHasItem resultHasItem)
            {
                service.ItemMethods.SaveItem(resultHasItem.Item, result.ActivityExecution);
            }
        }
    }
}
