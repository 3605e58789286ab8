/*
 * Exception for data that could not be read. It adds no state, and each constructor forwards its
 * arguments unchanged to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Data could not be read.
	/// </summary>
	[Serializable]
	public class DSDataReadException : DSException
	{
		public DSDataReadException ( )
		{
		}

		public DSDataReadException ( string message )
			: base ( message )
		{
		}

		public DSDataReadException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern for rebuilding from
		/// SerializationInfo.
		/// </summary>
		protected DSDataReadException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
