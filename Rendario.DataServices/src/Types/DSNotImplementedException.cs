/*
 * Exception for an operation that is not implemented. It adds no members, and each constructor
 * forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// The operation is not implemented.
	/// </summary>
	[Serializable]
	public class DSNotImplementedException : DSException
	{
		public DSNotImplementedException ( )
		{
		}

		public DSNotImplementedException ( string message )
			: base ( message )
		{
		}

		public DSNotImplementedException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern for rebuilding from
		/// SerializationInfo.
		/// </summary>
		protected DSNotImplementedException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
