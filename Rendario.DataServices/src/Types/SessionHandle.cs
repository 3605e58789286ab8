using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The handle also reports the name of the executing assembly, worked out once from the call
    /// stack and then cached.
    /// </summary>
    [DataContract]
    public class SessionHandle
    {
        public SessionHandle()
        {
            // Called only for its side effect of filling the cached entry assembly name from the
            // current stack.
            GetEntryAssemblyName();
        }

        public SessionHandle(long value)
        {
            GetEntryAssemblyName();
            Value = value;
        }

        [DataMember]
        public long Value { get; set; }

        private string _entryAssembly { get; set; }

        public string GetEntryAssemblyName()
        {
            // A name that is empty or blank counts as not found, so the stack is searched again on
            // the next read.
            if (string.IsNullOrWhiteSpace(_entryAssembly))
            {
                // Go through the stack trace to look for either a Main function, or a 
                // RuntimeMethodHandle.InvokeMethod call, which is the last internal method called before a Main
                var stackTrace = new StackTrace();
                var methods = stackTrace?.GetFrames()?.Select(t => t.GetMethod()).ToArray();

                // First search for the actual main method
                MethodBase mainMethodInfo = null;

                Assembly callingAssembly = null;

                if (methods != null)
                {
                    int start = 0;
                    foreach (var m in methods)
                    {
                        // Constructors and other non-MethodInfo frames can't be a Main, so they
                        // are skipped.
                        if (!(m is MethodInfo methodInfo))
                        {
                            continue;
                        }
                        // Look for the method Main which is a static method that has an int, void or Task return type
                        if (methodInfo.IsStatic && methodInfo.Name == "Main" && (
                            methodInfo.ReturnType == typeof(void) ||
                            methodInfo.ReturnType == typeof(int) ||
                            methodInfo.ReturnType == typeof(Task) ||
                            methodInfo.ReturnType == typeof(Task<int>)))
                        {
                            mainMethodInfo = methodInfo;
                            // The search keeps going, so the outermost matching Main on the stack
                            // is the one kept.
                            continue;
                        }
                        // If we don't have the main method yet, see if we have the RuntimeMethodHandle.InvokeMethod call
                        // We want to get the method that calls this as the main method if we don't have a "Main" method
                        if (start == 0 && methodInfo.IsStatic && methodInfo.Name == "InvokeMethod" && methodInfo.DeclaringType == typeof(System.RuntimeMethodHandle))
                        {
                            // Only the first InvokeMethod frame is recorded, because start stays
                            // at zero until one is found.
                            start = Array.IndexOf(methods, methodInfo);
                        }
                    }
                    if (mainMethodInfo == null)
                    {
                        // In top level statements there is no Main method, instead we'll use the previous method 
                        // from the InvokeMethod call or look for the best guess on the main file
                        mainMethodInfo = start != 0 ?
                            methods[start - 1] : methods.Last();
                    }
                }
                callingAssembly = mainMethodInfo?.Module.Assembly;
                try
                {
                    // Names that begin with ".Net" are left out, so the name stays unset; any
                    // failure reading the module is ignored in the same way.
                    if (callingAssembly != null && !callingAssembly.ManifestModule.Name.StartsWith(".Net"))
                    {
                        EntryAssemblyName = callingAssembly.ManifestModule.Name;
                    }
                }
                catch { }
            }

            return _entryAssembly;
        }


        /// <summary>
        /// Name of the assembly that is executing.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string EntryAssemblyName
        {
            // Reading the property may walk the stack when no name is cached yet.
            get => GetEntryAssemblyName();
            set => _entryAssembly = value;
        }
    }
}
