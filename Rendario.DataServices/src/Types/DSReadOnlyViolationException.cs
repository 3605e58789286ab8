/*
 * Exception for a change to a read-only value or collection. It adds no state of its own, and each
 * constructor forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A read-only value or collection was changed.
	/// </summary>
	[Serializable]
	public class DSReadOnlyViolationException : DSException
	{
		public DSReadOnlyViolationException ( )
		{
		}

		public DSReadOnlyViolationException ( string message )
			: base ( message )
		{
		}

		public DSReadOnlyViolationException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it restores the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSReadOnlyViolationException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
