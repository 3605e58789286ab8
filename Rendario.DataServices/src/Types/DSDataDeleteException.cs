/*
 * Exception for data that could not be deleted. It has no members of its own, and each constructor
 * forwards to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Data could not be deleted.
	/// </summary>
	[Serializable]
	public class DSDataDeleteException : DSException
	{
		public DSDataDeleteException ( )
		{
		}

		public DSDataDeleteException ( string message )
			: base ( message )
		{
		}

		public DSDataDeleteException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it rebuilds the
		/// exception from SerializationInfo.
		/// </summary>
		protected DSDataDeleteException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
