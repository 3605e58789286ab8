/*
 * Exception for refused access to a resource. It adds no members, and each constructor forwards
 * its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Access to a resource was refused.
	/// </summary>
	[Serializable]
	public class DSUnAuthorizedAccess : DSException
	{
		public DSUnAuthorizedAccess ( )
		{
		}

		public DSUnAuthorizedAccess ( string message )
			: base ( message )
		{
		}

		public DSUnAuthorizedAccess ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern for rebuilding from
		/// SerializationInfo.
		/// </summary>
		protected DSUnAuthorizedAccess ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
