/*
 * Rebuilds a DSException subclass from XML produced by DSException.SerializeToXMLString.
 * TryDeserialize reads the root element name at the start of the string, picks the matching
 * subclass, and has DeserializeType read the XML as that type. If a known class cannot be read,
 * TryDeserialize still returns that class, with the raw XML as its message and the read error as
 * its inner exception. An unknown root name throws NotImplementedException, which
 * NewFromSerializedString catches.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Rendario.DataServices.Types
{
	/// <summary>
	/// Holds only static members; TryDeserialize is the one entry point used from outside.
	/// </summary>
	internal class DSExceptionHelper
	{
		/// <summary>
		/// Writes the string into a memory stream through a StreamWriter, rewinds it, and reads it
		/// back with a DataContractSerializer built for T.
		/// </summary>
		private static T DeserializeType<T> ( string serializedException )
			where T : DSException
		{
			using ( MemoryStream memStream = new MemoryStream ( ) )
			{
				using ( StreamWriter sw = new StreamWriter ( memStream ) )
				{
					sw.Write ( serializedException );
					memStream.Flush ( );
					// The StreamWriter must be flushed before rewinding, or the reader sees an
					// empty or truncated stream.
					sw.Flush ( );
					memStream.Position = 0;

					// Uses a new XmlDictionaryReaderQuotas with its default limits.
					using ( XmlDictionaryReader xmlReader = XmlDictionaryReader.CreateTextReader ( memStream, new XmlDictionaryReaderQuotas ( ) { } ) )
					{
						DataContractSerializer dataContractSerializer = new DataContractSerializer ( typeof ( T ) );

						// Passing false for verifyObjectName skips checking the root element name
						// against T's contract; TryDeserialize has already matched that name.
						return ( T )dataContractSerializer.ReadObject ( xmlReader, false );
					}
				}
			}
		}

		/// <summary>
		/// Each test is "&lt;" plus a class name, so the string must begin directly with the root
		/// element. Leading whitespace or an XML declaration falls through to the unknown-type
		/// branch.
		/// </summary>
		internal static DSException TryDeserialize ( string serializedException )
		{
			DSException dsException;
			// Branches are tested in order by prefix, so any new root name that begins with an
			// earlier name would be captured by that earlier branch.
			if ( serializedException.StartsWith ( "<DSException" ) )
			{
				try
				{
					dsException = DeserializeType<DSException> ( serializedException );
				}
				catch ( Exception e )
				{
					// If reading fails, the type chosen from the root name is kept, with the raw
					// XML as message and the read error as InnerException. Every branch below
					// follows this pattern.
					dsException = new DSException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSIOException" ) )
			{
				try
				{
					dsException = DeserializeType<DSIOException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSIOException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDataReadException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDataReadException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDataReadException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSUnexpectedNumberOfRecordsException" ) )
			{
				try
				{
					dsException = DeserializeType<DSUnexpectedNumberOfRecordsException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSUnexpectedNumberOfRecordsException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDataNotFoundException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDataNotFoundException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDataNotFoundException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDataWriteException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDataWriteException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDataWriteException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSUniquenessViolationException" ) )
			{
				try
				{
					dsException = DeserializeType<DSUniquenessViolationException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSUniquenessViolationException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSConstraintViolationException" ) )
			{
				try
				{
					dsException = DeserializeType<DSConstraintViolationException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSConstraintViolationException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSReadOnlyViolationException" ) )
			{
				try
				{
					dsException = DeserializeType<DSReadOnlyViolationException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSReadOnlyViolationException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDataDeleteException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDataDeleteException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDataDeleteException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDependentRecordsExistException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDependentRecordsExistException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDependentRecordsExistException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDeleteDisallowedException" ) )
			{
				try
				{
					// "<DSDeleteDisallowedException" is not a prefix of
					// "<DSDeleteDisallowedForStateException", so these two branches cannot capture
					// each other's input.
					dsException = DeserializeType<DSDeleteDisallowedException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDeleteDisallowedException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSDeleteDisallowedForStateException" ) )
			{
				try
				{
					dsException = DeserializeType<DSDeleteDisallowedForStateException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSDeleteDisallowedForStateException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSArgumentException" ) )
			{
				try
				{
					dsException = DeserializeType<DSArgumentException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSArgumentException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSConversionException" ) )
			{
				try
				{
					dsException = DeserializeType<DSConversionException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSConversionException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSInfrastructureException" ) )
			{
				try
				{
					dsException = DeserializeType<DSInfrastructureException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSInfrastructureException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSCommunicationException" ) )
			{
				try
				{
					dsException = DeserializeType<DSCommunicationException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSCommunicationException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSInvalidStateException" ) )
			{
				try
				{
					dsException = DeserializeType<DSInvalidStateException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSInvalidStateException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSNotImplementedException" ) )
			{
				try
				{
					dsException = DeserializeType<DSNotImplementedException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSNotImplementedException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSSecurityException" ) )
			{
				try
				{
					dsException = DeserializeType<DSSecurityException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSSecurityException ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSUnAuthorizedAccess" ) )
			{
				try
				{
					dsException = DeserializeType<DSUnAuthorizedAccess> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSUnAuthorizedAccess ( serializedException, e );
				}
			}
			else if ( serializedException.StartsWith ( "<DSTimeoutException" ) )
			{
				try
				{
					dsException = DeserializeType<DSTimeoutException> ( serializedException );
				}
				catch ( Exception e )
				{
					dsException = new DSTimeoutException ( serializedException, e );
				}
			}
			else
			{
				// The unknown name is the text between the leading "<" and the first space; for
				// example, "<DSFoo xmlns=..." gives "DSFoo". An empty string makes Substring throw
				// ArgumentOutOfRangeException instead.
				string exceptionClassName = serializedException.Split ( new char[] { ' ' } )[ 0 ].Substring ( 1 );
				throw new NotImplementedException ( string.Format ( "Unknown DSException type ({0}).", exceptionClassName ) );
			}
			// Every branch above either assigns dsException or throws.
			return dsException;
		}

	} //	class DSExceptionHelper
} //	namespace
