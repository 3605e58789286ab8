/*
 * Exception for a value that could not be converted. It adds no state, and each constructor
 * forwards its arguments to DSException.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A value could not be converted.
	/// </summary>
	[Serializable]
	public class DSConversionException : DSException
	{
		public DSConversionException ( )
		{
		}

		public DSConversionException ( string message )
			: base ( message )
		{
		}

		public DSConversionException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		/// <summary>
		/// Deserialization constructor required by the [Serializable] pattern; it restores only
		/// what DSException stores.
		/// </summary>
		protected DSConversionException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
