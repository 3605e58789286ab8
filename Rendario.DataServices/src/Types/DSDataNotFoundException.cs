/*
 * Exception for requested data that does not exist. It keeps no extra state, and each constructor
 * forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// The requested data does not exist.
	/// </summary>
	[Serializable]
	public class DSDataNotFoundException : DSException
	{
		public DSDataNotFoundException ( )
		{
		}

		public DSDataNotFoundException ( string message )
			: base ( message )
		{
		}

		public DSDataNotFoundException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it restores the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSDataNotFoundException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
