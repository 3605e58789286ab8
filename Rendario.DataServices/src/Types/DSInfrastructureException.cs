/*
 * Exception for a failure of the service infrastructure. It holds no extra state, and each
 * constructor forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// The service infrastructure failed.
	/// </summary>
	[Serializable]
	public class DSInfrastructureException : DSException
	{
		public DSInfrastructureException ( )
		{
		}

		public DSInfrastructureException ( string message )
			: base ( message )
		{
		}

		public DSInfrastructureException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern for rebuilding from
		/// SerializationInfo.
		/// </summary>
		protected DSInfrastructureException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
