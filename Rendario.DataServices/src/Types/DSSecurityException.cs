using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// The caller is not allowed to perform the operation.
	/// </summary>
	[Serializable]
	public class DSSecurityException : DSException
	{
		public DSSecurityException ( )
		{
		}

		public DSSecurityException ( string message )
			: base ( message )
		{
		}

		public DSSecurityException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		protected DSSecurityException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
