/*
 * Exception for an operation that affected or returned an unexpected number of records. It adds no
 * state, and each constructor forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// An operation affected or returned an unexpected number of records.
	/// </summary>
	[Serializable]
	public class DSUnexpectedNumberOfRecordsException : DSException
	{
		public DSUnexpectedNumberOfRecordsException ( )
		{
		}

		public DSUnexpectedNumberOfRecordsException ( string message )
			: base ( message )
		{
		}

		public DSUnexpectedNumberOfRecordsException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it rebuilds the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSUnexpectedNumberOfRecordsException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
