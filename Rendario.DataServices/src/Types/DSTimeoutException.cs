/*
 * Exception for an operation that did not complete in time. It adds no state, and each constructor
 * forwards to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// An operation did not complete in time.
	/// </summary>
	[Serializable]
	public class DSTimeoutException : DSException
	{
		public DSTimeoutException ( )
		{
		}

		public DSTimeoutException ( string message )
			: base ( message )
		{
		}

		public DSTimeoutException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern, used to rebuild from
		/// SerializationInfo.
		/// </summary>
		protected DSTimeoutException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
