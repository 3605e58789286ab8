/*
 * Exception for a violated database constraint. It adds no members, and each constructor only
 * hands its message, inner exception or serialization data to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A database constraint was violated.
	/// </summary>
	[Serializable]
	public class DSConstraintViolationException : DSException
	{
		public DSConstraintViolationException ( )
		{
		}

		public DSConstraintViolationException ( string message )
			: base ( message )
		{
		}

		public DSConstraintViolationException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Needed by the [Serializable] pattern to rebuild the exception from SerializationInfo.
		/// </summary>
		protected DSConstraintViolationException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
