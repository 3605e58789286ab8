/*
 * Exception type for a missing or invalid argument to a data-service call; its constructors pass
 * their message, inner exception, severity or serialized data straight to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// An argument passed to a data-service call is missing or invalid.
	/// </summary>
	[Serializable]
	public class DSArgumentException : DSException
	{
		public DSArgumentException ( )
		{
		}

		public DSArgumentException ( string message )
			: base ( message )
		{
		}

		public DSArgumentException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Same as the message-only constructor, but also hands the severity to the base class.
		/// </summary>
		public DSArgumentException ( string message, DSExceptionSeverity severity )
			: base ( message, severity )
		{
		}

		protected DSArgumentException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
