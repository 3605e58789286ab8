/*
 * Exception for a delete that is not allowed on the record. It adds no state, and each constructor
 * forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Deleting the record is not allowed.
	/// </summary>
	[Serializable]
	public class DSDeleteDisallowedException : DSException
	{
		public DSDeleteDisallowedException ( )
		{
		}

		public DSDeleteDisallowedException ( string message )
			: base ( message )
		{
		}

		public DSDeleteDisallowedException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern to rebuild the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSDeleteDisallowedException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
