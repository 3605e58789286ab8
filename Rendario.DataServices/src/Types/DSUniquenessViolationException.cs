/*
 * Exception for a value that must be unique but already exists. It adds no state, and each
 * constructor forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A value that must be unique already exists.
	/// </summary>
	[Serializable]
	public class DSUniquenessViolationException : DSException
	{
		public DSUniquenessViolationException ( )
		{
		}

		public DSUniquenessViolationException ( string message )
			: base ( message )
		{
		}

		public DSUniquenessViolationException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern to restore the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSUniquenessViolationException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
