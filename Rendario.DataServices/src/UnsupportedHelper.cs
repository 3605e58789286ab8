/*
 * Builds NotSupportedException objects that name a method as unsupported in the .NET Standard
 * build; callers get the exception back and must throw it themselves.
 */
using System;

namespace Rendario.DataServices
{
	internal static class UnsupportedHelper
	{
		public static Exception CreateUnsupportedDsalException(string methodName)
		{
			return new NotSupportedException("This method (" + methodName + ") is not supported in this version of the DSAL (.NET Standard)");
		}

		/// <summary>
		/// The reason is appended after "because of", so pass a phrase that reads naturally there.
		/// </summary>
		public static Exception CreateUnsupportedDsalException(string methodName, string reason)
		{
			return new NotSupportedException("This method (" + methodName + ") is not supported in this version of the DSAL (.NET Standard) because of " + reason);
		}
	}
}
