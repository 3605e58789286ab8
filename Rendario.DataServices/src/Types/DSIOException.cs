/*
 * Exception for a failed file or stream operation. Each constructor forwards its arguments to
 * DSException and adds nothing.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A file or stream operation failed.
	/// </summary>
	[Serializable]
	public class DSIOException : DSException
	{
		public DSIOException ( )
		{
		}

		public DSIOException ( string message )
			: base ( message )
		{
		}

		public DSIOException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it restores the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSIOException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
