/*
 * Exception for a delete that the record's current state forbids; it adds no members and relies on
 * DSException for everything.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Deleting the record is not allowed in its current state.
	/// </summary>
	[Serializable]
	public class DSDeleteDisallowedForStateException : DSException
	{
		public DSDeleteDisallowedForStateException ( )
		{
		}

		public DSDeleteDisallowedForStateException ( string message )
			: base ( message )
		{
		}

		public DSDeleteDisallowedForStateException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data, as the Serializable attribute requires.
		/// </summary>
		protected DSDeleteDisallowedForStateException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
