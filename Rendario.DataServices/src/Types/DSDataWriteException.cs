/*
 * Exception for data that could not be written. Besides the usual constructors, it can carry a
 * DSExceptionSeverity, and every value is stored by DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Data could not be written.
	/// </summary>
	[Serializable]
	public class DSDataWriteException : DSException
	{
		public DSDataWriteException ( )
		{
		}

		public DSDataWriteException ( string message )
			: base ( message )
		{
		}

		public DSDataWriteException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Passes a DSExceptionSeverity to DSException together with the message, in place of an
		/// inner exception.
		/// </summary>
		public DSDataWriteException ( string message, DSExceptionSeverity severity )
			: base ( message, severity )
		{
		}

		/// <summary>
		/// Deserialization constructor of the [Serializable] pattern.
		/// </summary>
		protected DSDataWriteException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
