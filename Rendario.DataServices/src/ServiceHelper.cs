namespace Rendario.DataServices
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using Rendario.DataServices.Types;

    public class ServiceHelper
    {
        /// <summary>
        /// Finds the name of the program that started the call by walking the current call stack.
        /// </summary>
        internal static string GetEntryAssemblyName()
        {
            var st = new StackTrace();
            // GetFrames can return null, and frames whose method is not a MethodInfo are skipped.
            MethodBase[] frames = st.GetFrames()?.Select(t => t.GetMethod()).ToArray();

            MethodBase entryMethod = null;
            if (frames != null)
            {
                // Holds the index of the first reflection-invoke frame. A value of 0 means none
                // was found, because frame 0 is this method.
                int pos = 0;
                for (int i = 0; i < frames.Length; i++)
                {
                    MethodInfo method = frames[i] as MethodInfo;
                    if (method == null)
                        continue;

                    // A static Main with one of the listed return types counts as the entry point.
                    // The loop keeps going, so the outermost match wins.
                    if (method.IsStatic && method.Name == "Main")
                    {
                        var expectedReturnTypes = new List<Type>
                        {
                            typeof(void),
                            typeof(int),
                            typeof(System.Threading.Tasks.Task),
                            typeof(System.Threading.Tasks.Task<int>)
                        };
                        if (expectedReturnTypes.Contains(method.ReturnType))
                        {
                            entryMethod = method;
                        }
                        continue;
                    }

                    // A RuntimeMethodHandle.InvokeMethod frame marks a method called through
                    // reflection. Only the first such frame is recorded.
                    if (pos == 0 && method.IsStatic
                        && method.Name == "InvokeMethod" && method.DeclaringType == typeof(System.RuntimeMethodHandle))
                        pos = i;
                }
                if (entryMethod == null)
                {
                    // Frames run from innermost to outermost, so frames[pos - 1] is the method
                    // that reflection invoked. Without such a frame, the outermost frame is used.
                    if (pos != 0) 
                        entryMethod = frames[pos - 1];
                    else
                        entryMethod = frames.Last();
                }
            }
            Assembly asm = entryMethod?.Module.Assembly;

            // Return the assembly name
            try
            {
                // Any failure while reading the module name falls through to the entry-assembly
                // fallback.
                if (!(asm is null) && !(asm.ManifestModule.Name.StartsWith(".Net")))
                {
                    return asm.ManifestModule.Name;
                }

                if (!(asm is null) && asm.ManifestModule.Name.StartsWith(".Net"))
                {
                    return asm.ManifestModule.Name;
                }

            }
            catch { }
            // The fallback returns the assembly's full display name, not a module file name, or
            // null when there is no entry assembly.
            return Assembly.GetEntryAssembly()?.FullName;
        }

        internal delegate void ServiceMethodDelegate();
        internal delegate object ServiceMethodDelegateWithReturnVal();

        /// <summary>
        /// Up to two attempts are made, with ReInit after any failure that is not a fault or
        /// timeout. A final attempt follows after another ReInit, for at most three calls in total.
        /// </summary>
        internal static object ExecServiceMethodWithReturnVal(ServiceMethodDelegateWithReturnVal del, Service svc)
        {
            //Retry the operation two times, ensuring that the service is a connected service each time(by recreating it if needed)
            for (int i = 0; i < 2; ++i)
            {
                try
                {
                    return del();
                }
                catch (FaultException<DSFault> e)
                {
                    //Serialized DSException on the service, deserialize it and throw it on client
                    throw DSException.NewFromSerializedString(e.Detail.SerializedException);
                }
                catch (TimeoutException)
                {
                    //Don't re-execute the operation since it could cause two of the same requests to go into the DB
                    throw;
                }
                catch (Exception)
                {
                    // The failure is swallowed here, so only the final attempt's exception reaches
                    // the caller.
                    svc.ReInit();
                }
            }

            //Retry with the default timeouts, in use cases where desktop operations were suffering a timeout specific to the use case, i.e. importing.  Once the first method fails, try again with the default DSProxy settings for timeout. 
            try
            {
                // This ReInit runs even right after the one inside the loop.
                svc.ReInit();
                return del();
            }
            catch (FaultException<DSFault> e)
            {
                //Serialized DSException on the service, deserialize it and throw it on client
                throw DSException.NewFromSerializedString(e.Detail.SerializedException);
            }
            catch (FaultException ex)
            {
                // The inner exception is thrown in place of the wrapper, which loses the wrapper's
                // stack.
                if (ex.InnerException != null)
                    throw ex.InnerException;

                throw;
            }
            catch (IOException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;

                throw;
            }
            catch (CommunicationException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;

                throw;
            }
        }

        /// <summary>
        /// Up to 10 attempts are made, then one final attempt after ReInit. Unlike the variant with
        /// a return value, a plain FaultException is rethrown at once without a retry.
        /// </summary>
        internal static void ExecServiceMethod(ServiceMethodDelegate del, Service svc)
        {
            //Retry the operation 10 times, ensuring that the service is a connected service each time(by recreating it if needed)
            for (int i = 0; i < 10; ++i)
            {
                try
                {
                    del();
                    return;
                }
                catch (FaultException<DSFault> e)
                {
                    //Serialized DSException on the service, deserialize it and throw it on client
                    throw DSException.NewFromSerializedString(e.Detail.SerializedException);
                }
                catch (Exception ex) when (ex is TimeoutException || ex is FaultException)
                {
                    //Don't re-execute the operation since it could cause two of the same requests to go into the DB
                    throw;
                }

                catch (Exception)
                {
                    // Failures other than faults and timeouts are swallowed and retried on a
                    // reinitialised connection.
                    svc.ReInit();
                }
            }

            //Retry with the default timeouts, in use cases where desktop operations were suffering a timeout specific to the use case, i.e. importing.
            // Once the method fails, try again with the default DSProxy settings for timeout.
            try
            {
                // A timeout on this final attempt is not caught and reaches the caller unchanged.
                svc.ReInit();
                del();
            }
            catch (FaultException<DSFault> e)
            {
                //Serialized DSException on the service, deserialize it and throw it on client
                throw DSException.NewFromSerializedString(e.Detail.SerializedException);
            }
            catch (FaultException ex)
            {
                // The inner exception, when present, replaces the fault.
                if (ex.InnerException != null)
                    throw ex.InnerException;

                throw;
            }
            catch (CommunicationException ex)
            {
                // The inner exception, when present, replaces the communication error.
                if (ex.InnerException != null)
                    throw ex.InnerException;

                throw;
            }
        }
    }
}
