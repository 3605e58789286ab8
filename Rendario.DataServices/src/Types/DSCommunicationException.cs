/*
 * Exception for a failed exchange with the service. It adds no state of its own, and each
 * constructor passes its arguments straight to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Communication with the service failed.
	/// </summary>
	[Serializable]
	public class DSCommunicationException : DSException
	{
		public DSCommunicationException ( )
		{
		}

		public DSCommunicationException ( string message )
			: base ( message )
		{
		}

		public DSCommunicationException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor of the [Serializable] pattern, so the exception can be
		/// rebuilt from SerializationInfo.
		/// </summary>
		protected DSCommunicationException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
