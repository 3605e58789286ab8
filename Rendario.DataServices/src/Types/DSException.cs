/*
 * Defines the data-services exception, builds it from database error text, and carries it across
 * process boundaries as XML. NewFromSqlExceptionString parses the text into a DBError, picks the
 * subclass that the DBError names, and maps the database severity onto DSExceptionSeverity.
 * Message and FriendlyMessage build their text from the DBError fields when no explicit message
 * was given. SerializeToXMLString writes the runtime subclass, and NewFromSerializedString passes
 * the XML to DSExceptionHelper.TryDeserialize. GetObjectData and the protected constructor must
 * use the same three keys.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Rendario.DataServices.Types
{
	[Serializable]
	[KnownType(typeof(DBError))]
	public class DSException : Exception
	{
		/// <summary>
		/// Raw severity; 0 means none was set, and both the Severity getter and the serialization
		/// constructor report 0 as Error.
		/// </summary>
		[DataMember]
		private int _severityEnumValue;
		/// <summary>
		/// Stays empty for the parameterless and SqlException constructors; the Message getter then
		/// builds the text from DBError on first read and stores it here.
		/// </summary>
		internal string message = String.Empty;
		//	This is here because we have to have this constructor to satisfy the compiler whenever
		//	the following constructor is used

		internal DSException ()
		{
		}

		internal DSException ( string message )
			: base ( message )
		{
			this.message = message;
		}

		internal DSException ( string message, Exception inner )
			: base ( message, inner )
		{
			this.message = message;
		}

		internal DSException ( string message, DSExceptionSeverity severity )
			: base ( message )
		{
			this.message = message;
			this._severityEnumValue = ( int )severity;
		}

		internal DSException ( string message, Exception inner, DSExceptionSeverity severity )
			: base ( message, inner )
		{
			this.message = message;
			this._severityEnumValue = ( int )severity;
		}

		/// <summary>
		/// Keeps only the parsed DBError, so Message comes from its fields and Severity reads as
		/// Error.
		/// </summary>
		internal DSException ( SqlException sqlException )
		{
			this.DBError = new DBError ( sqlException );
		}

		/// <summary>
		/// Only the SqlException's message text is used; the subclass and severity are derived from
		/// that string.
		/// </summary>
		internal static DSException NewFromSqlException ( SqlException sqlException )
		{
			return NewFromSqlExceptionString ( sqlException.Message );
		}

		/// <summary>
		/// Text containing "constraint" (case-sensitive) becomes a DSConstraintViolationException;
		/// any other text becomes a plain DSException carrying the text as its message.
		/// </summary>
		internal static DSException NewFromPostgresExceptionString ( string postgresException )
		{
			if ( postgresException.Contains ( "constraint" ) )
			{
				return new DSConstraintViolationException ( postgresException );
			}
			return new DSException ( postgresException );

		}


		internal static DSException NewFromSqlExceptionString ( string sqlException )
		{
			DBError dbError = new DBError ( sqlException );
			DSException dsException;
			// The class name from the error text selects the subclass, and an unrecognised or null
			// name falls to the default. Each subclass is created without a message, so its text
			// later comes from DBError.
			switch ( dbError.ExceptionClassName )
			{
				case "DSException":
					dsException = new DSException ( );
					break;
				case "DSIOException":
					dsException = new DSIOException ( );
					break;
				case "DSDataReadException":
					dsException = new DSDataReadException ( );
					break;
				case "DSUnexpectedNumberOfRecordsException":
					dsException = new DSUnexpectedNumberOfRecordsException ( );
					break;
				case "DSDataNotFoundException":
					dsException = new DSDataNotFoundException ( );
					break;
				case "DSDataWriteException":
					dsException = new DSDataWriteException ( );
					break;
				case "DSUniquenessViolationException":
					dsException = new DSUniquenessViolationException ( );
					break;
				case "DSConstraintViolationException":
					dsException = new DSConstraintViolationException ( );
					break;
				case "DSReadOnlyViolationException":
					dsException = new DSReadOnlyViolationException ( );
					break;
				case "DSDataDeleteException":
					dsException = new DSDataDeleteException ( );
					break;
				case "DSDependentRecordsExistException":
					dsException = new DSDependentRecordsExistException ( );
					break;
				case "DSDeleteDisallowedException":
					dsException = new DSDeleteDisallowedException ( );
					break;
				case "DSDeleteDisallowedForStateException":
					dsException = new DSDeleteDisallowedForStateException ( );
					break;
				case "DSArgumentException":
					dsException = new DSArgumentException ( );
					break;
				case "DSConversionException":
					dsException = new DSConversionException ( );
					break;
				case "DSInfrastructureException":
					dsException = new DSInfrastructureException ( );
					break;
				case "DSCommunicationException":
					dsException = new DSCommunicationException ( );
					break;
				case "DSInvalidStateException":
					dsException = new DSInvalidStateException ( );
					break;
				case "DSNotImplementedException":
					dsException = new DSNotImplementedException ( );
					break;
				case "DSSecurityException":
					dsException = new DSSecurityException ( );
					break;
				// Both spellings map to DSUnAuthorizedAccess.
				case "DSUnAuthorizedAccess":
				case "DSUnauthorizedAccess":
					dsException = new DSUnAuthorizedAccess ( );
					break;
				default:
					dsException = new DSException ( );
					break;
			}

			// Severity 11 or lower gives Information, 12–14 Warning, 15 Error, and 16 gives Error
			// or Unhandled depending on the error number. Example: severity 16 with error 547
			// gives Error, while severity 16 with error 50001 gives Unhandled.
			if ( dbError.Severity <= 11 )
			{
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Information;
			}
			else if ( dbError.Severity >= 12 && dbError.Severity <= 14 )
			{
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Warning;
			}
			else if ( dbError.Severity == 15 )
			{
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Error;
			}
			else if ( dbError.Severity == 16 && dbError.ErrorNumber < 50000 )
			{
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Error;
			}
			else if ( dbError.Severity == 16 && dbError.ErrorNumber >= 50000 )
			{
				// In SQL Server, message numbers of 50000 and above are user-defined.
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Unhandled;
			}
			else
			{
				//	ERROR: A severity greater than 16 is unexpected.
				dsException._severityEnumValue = ( int )DSExceptionSeverity.Unhandled;
			}

			dsException.DBError = dbError;

			return dsException;
		}

		[DataMember]
		public override string Message
		{
			get
			{
				// Text is built only when no explicit message exists, and the result is cached in
				// the field, so a later change to DBError is not reflected.
				if ( string.IsNullOrEmpty ( message ) && this.DBError != null )
				{
					if ( !string.IsNullOrEmpty ( this.DBError.Message ) )
					{
						message = this.DBError.Message;
					}

					// UserMessage replaces DBError.Message rather than adding to it; the detail
					// and developer fields are then appended with single spaces. Example:
					// UserMessage "Save failed" plus DevDetail "FK_Order" gives "Save failed
					// FK_Order". If only UserDetail is set, the text begins with a space.
					if ( !string.IsNullOrEmpty ( this.DBError.UserMessage ) )
					{
						message = this.DBError.UserMessage;
					}
					if ( !string.IsNullOrEmpty ( this.DBError.UserDetail ) )
					{
						message = message + " " + this.DBError.UserDetail;
					}
					if ( !string.IsNullOrEmpty ( this.DBError.DevMessage ) )
					{
						message = message + " " + this.DBError.DevMessage;
					}
					if ( !string.IsNullOrEmpty ( this.DBError.DevDetail ) )
					{
						message = message + " " + this.DBError.DevDetail;
					}
				}
				return message;
			}
		}

		/// <summary>
		/// Takes the first non-empty field among UserMessage, UserDetail, DevMessage and DevDetail,
		/// whereas Message joins them. It falls back to Message when DBError is null or all four
		/// fields are empty.
		/// </summary>
		public string FriendlyMessage
		{
			get
			{
				string message = this.Message;
				if ( DBError != null )
				{
					if ( !string.IsNullOrEmpty ( this.DBError.UserMessage ) )
					{
						message = this.DBError.UserMessage;
					}
					else if ( !string.IsNullOrEmpty ( this.DBError.UserDetail ) )
					{
						message = this.DBError.UserDetail;
					}
					else if ( !string.IsNullOrEmpty ( this.DBError.DevMessage ) )
					{
						message = this.DBError.DevMessage;
					}
					else if ( !string.IsNullOrEmpty ( this.DBError.DevDetail ) )
					{
						message = this.DBError.DevDetail;
					}
				}
				return message;
			}
		}

		[DataMember]
		public DBError DBError { get; internal set; }

		public DSExceptionSeverity Severity
		{
			// A stored 0 reads as Error, and the setter turns 0 into Error, so the zero value of
			// DSExceptionSeverity is never returned.
			get { return _severityEnumValue == 0 ? DSExceptionSeverity.Error : ( DSExceptionSeverity )_severityEnumValue; }
			internal set { _severityEnumValue = ( int )( value == 0 ? DSExceptionSeverity.Error : value ); }
		}

		/// <summary>
		/// Reads the keys that GetObjectData writes. A null message is tolerated because Message
		/// checks IsNullOrEmpty, and severity 0 is normalized to Error.
		/// </summary>
		protected DSException ( SerializationInfo info, StreamingContext context )
			: base ( info, context )
		{
			this.DBError = ( DBError )info.GetValue ( "DBError", typeof ( DBError ) );
			this.message = info.GetString ( "message" );
			int severityEnum = ( int )info.GetValue ( "_severityEnumValue", typeof ( int ) );
			this._severityEnumValue = ( severityEnum == 0 ) ? ( int )DSExceptionSeverity.Error : severityEnum;
		}

		public override void GetObjectData ( SerializationInfo info, StreamingContext context )
		{
			info.AddValue ( "DBError", this.DBError );
			info.AddValue ( "message", this.message );
			info.AddValue ( "_severityEnumValue", this._severityEnumValue );
			base.GetObjectData ( info, context );
		}

		internal string SerializeToXMLString ( )
		{
			using ( MemoryStream memStream = new MemoryStream ( ) )
			{
				using ( XmlDictionaryWriter xmlWriter = XmlDictionaryWriter.CreateTextWriter ( memStream ) )
				{
					// The serializer is typed to the runtime class, so subclasses are written with
					// their own root element name. TryDeserialize relies on that name.
					DataContractSerializer dataContractSerializer = new DataContractSerializer ( this.GetType ( ) );
					dataContractSerializer.WriteObject ( xmlWriter, this );
					memStream.Flush ( );
					// Flushing the XML writer moves its buffered output into the stream before it
					// is rewound and read back as UTF-8.
					xmlWriter.Flush ( );
					memStream.Position = 0;
					using ( StreamReader streamReader = new StreamReader ( memStream, Encoding.UTF8 ) )
					{
						return streamReader.ReadToEnd ( );
					}
				}
			}
		}

		/// <summary>
		/// If the rewrite or TryDeserialize fails, returns a plain DSException instead of throwing.
		/// That exception carries the unmodified XML as its message and the failure as its inner
		/// exception.
		/// </summary>
		internal static DSException NewFromSerializedString ( string serializedException )
		{
			string originalSerializeException = serializedException;
			try
			{
				System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly ( );
				// When the calling assembly's module name contains "Rendario.DataServices.Client",
				// assembly-qualified names from the Types assembly are rewritten to the Client
				// assembly. Errors during this check are ignored and the XML is used unchanged.
				if ( callingAssembly.ManifestModule.Name.Contains ( "Rendario.DataServices.Client" ) )
				{
					serializedException = serializedException.Replace ( "Rendario.DataServices.Types,", "Rendario.DataServices.Client," );
				}
			}
			catch
			{
			}
			try
			{
				return DSExceptionHelper.TryDeserialize ( serializedException );
			}
			catch ( Exception e )
			{
				return new DSException ( originalSerializeException, e );
			}
		}

		//
		//	Intended to be use as a replacement for ToString()
		//	Replaces fully-qualified class names with just the class name
		//	Formats the message for readability in an error log
		//
		public string FormattedMessage ( )
		{
			// Only a prefix at the very start of the ToString text is removed, and only once;
			// names further in keep their namespaces.
			string fullyFormattedStackTrace = ToString ( );
			if ( fullyFormattedStackTrace.StartsWith ( "Rendario.DataServices.Types." ) ||
				fullyFormattedStackTrace.StartsWith ( "Rendario.DataServices.Client." ) )
			{
				string pattern = @"^Rendario\.DataServices.(Types|Client)\.";
				Regex regEx = new Regex ( pattern, ( RegexOptions.IgnoreCase | RegexOptions.CultureInvariant ) );

				fullyFormattedStackTrace = regEx.Replace ( fullyFormattedStackTrace, string.Empty, 1 );
			}

			System.Text.StringBuilder sbldr = new StringBuilder ( );
			sbldr.AppendLine ( fullyFormattedStackTrace );

			int i = 0;

			if ( DBError != null )
			{
				sbldr.AppendLine ( "==================================================" );
				// The DBError's XML form follows a separator line.
				sbldr.AppendLine ( this.DBError.XMLMessage );
			}

			Exception nextException = this.InnerException;
			while ( nextException != null )
			{
				sbldr.AppendLine ( nextException.ToString ( ) );
				i++;
				// At most 11 inner exceptions are appended.
				if ( i > 10 )
				{
					break;
				}
				nextException = nextException.InnerException;
			}

			return sbldr.ToString ( );
		}
	} //	class DSException
} //	namespace
