using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// A record cannot be deleted while other records depend on it.
	/// </summary>
	[Serializable]
	public class DSDependentRecordsExistException : DSException
	{
		public DSDependentRecordsExistException ( )
		{
		}

		public DSDependentRecordsExistException ( string message )
			: base ( message )
		{
		}

		public DSDependentRecordsExistException ( string message, Exception inner )
			: base ( message, inner )
		{
		}

		protected DSDependentRecordsExistException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
		}
	}
}
