namespace Rendario.DataServices
{
    using Rendario.DataServices.Types;

    /// <summary>
    /// Represents methods that can be used to validate communication with the data services service
    /// </summary>
    public class TestMethods
    {
        /// <summary>
        /// Every call goes through this service instance, which may be reinitialised by
        /// ServiceHelper.
        /// </summary>
        private readonly Service service;

        internal TestMethods(Service svc)
        {
            this.service = svc;
        }

        /// <summary>
        /// Executes an operation that serves to indicate if communication with data services is possible.
        /// </summary>
        /// <param name="allowReconnect">If true, the operation is retried with reconnection on failure. In any event, the IsConnectable flag is set accordingly.</param>
        public void TestConnection(bool allowReconnect = true)
        {
            // IsConnectable is updated whether the test succeeds or fails, and `throw;` rethrows
            // the failure with its original stack.
            try
            {
                // The test operation is sent without method args.
                ServiceHelper.ServiceMethodDelegate connTest = () => this.service.ServiceProxy.TestConnection(null);
                if (allowReconnect)
                {
                    // With retry, a failure other than a timeout or fault triggers ReInit, for up
                    // to 10 attempts plus one final attempt.
                    ServiceHelper.ExecServiceMethod(connTest, this.service);
                }
                else
                {
                    // A single attempt with no ReInit, so a broken connection fails immediately.
                    connTest();
                }
                this.service.IsConnectable = true;
            }
            catch
            {
                this.service.IsConnectable = false;
                throw;
            }
        }

        /// <summary>
        /// Executes an operation that serves to indicate if communication with data services is possible.
        /// </summary>
        public void TestDBConnection()
        {
            // Uses the same retry rules as the other void calls.
            ServiceHelper.ExecServiceMethod(() => this.service.ServiceProxy.TestDBConnection(null), this.service);
        }

        /// <summary>
        /// Executes an operation on the data services service that serves to indicate how fault handling is performed when a DSException is thrown on the service.
        /// </summary>
        public void TestThrowDSException()
        {
            ServiceHelper.ExecServiceMethod(() => this.service.ServiceProxy.TestThrowDSException(null), this.service);
        }

        /// <summary>
        /// Executes an operation on the data services service that serves to indicate how fault handling is performed when a regular .Net exception is thrown on the service.
        /// </summary>
        public void TestThrowExceptionAndFaultService()
        {
            // Goes through the normal retry path, so a plain FaultException is rethrown without a
            // retry.
            ServiceHelper.ExecServiceMethod(() => this.service.ServiceProxy.TestThrowExceptionAndFaultService(), this.service);
        }

        /// <summary>
        /// Executes an operation on the data services service that throws a DSException instance as specified by the options in <paramref name="args"/>
        /// </summary>
        public void TestThrowDSExceptionWithOptions(ThrowDSExceptionMethodArgs args)
        {
            ServiceHelper.ExecServiceMethod(() => this.service.ServiceProxy.TestThrowDSExceptionWithOptions(args), this.service);
        }

        /// <summary>
        /// Gets the name of the service's current culture (on the service side).
        /// </summary>
        public string GetServiceCulture()
        {
            // Result is the culture name as reported on the service side.
            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(() => this.service.ServiceProxy.GetServiceCulture_v2(this.service.GetMethodArgsWithEntryAssembly()), this.service);
        }
    }


}
