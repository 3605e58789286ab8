using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// An object is not in a state that allows the operation.
	/// </summary>
	[Serializable]
	public class DSInvalidStateException : DSException
	{
		public DSInvalidStateException ( )
		{
		}

		public DSInvalidStateException ( string message )
			: base ( message )
		{
		}

		public DSInvalidStateException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		protected DSInvalidStateException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
