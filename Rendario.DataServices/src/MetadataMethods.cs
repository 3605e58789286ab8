/*
 * Saves, reads and deletes image metadata through the service proxy, keeping the caller's
 * DsMetadata object in step with what the service stored. Public overloads validate their
 * arguments and reduce to the private saveMetadata or deleteMetadata, or to one of two proxy
 * reads. A save copies the generated DSID and cache file path back onto the passed object, and a
 * delete first tries to remove the cached file itself when the service is local.
 */
using Rendario.DataServices.Types;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices
{
	public class MetadataMethods
	{
		private readonly Service service;

		internal MetadataMethods(Service svc)
		{
			service = svc;
		}

		#region Save Methods
		public void SaveMetadata(DsMetadata metadata)
		{
			if (metadata == null) throw new DSArgumentException("metadata cannot be null.");

			// Every public save overload passes true for cacheToDisk, so the cache file path is
			// always copied back.
			saveMetadata(metadata, null, true);
		}

		public void SaveMetadata(DsFile sourceImage)
		{
			if (sourceImage == null) throw new DSArgumentException("sourceImage cannot be null.");
			if (sourceImage.Metadata == null) throw new DSArgumentException("sourceImage Metadata cannot be null.");

			saveMetadata(sourceImage.Metadata, sourceImage.DSID, true);
		}

		public void SaveMetadata(DsMetadata metadata, DsFile sourceImage)
		{
			if (metadata == null) throw new DSArgumentException("metadata cannot be null.");
			if (sourceImage == null) throw new DSArgumentException("sourceImage cannot be null.");

			saveMetadata(metadata, sourceImage.DSID, true);
		}
		private void saveMetadata(DsMetadata metadata, DSID imageId, bool cacheToDisk)
		{
			// Checked here rather than in each overload, since all three reach this point with a
			// non-null metadata object.
			if (string.IsNullOrEmpty(metadata.MetadataXML)) throw new DSArgumentException("MetadataXML cannot be null or empty");
			
			SaveMetadataMethodArgs args = new SaveMetadataMethodArgs { EntryAssemblyName = service.EntryAssemblyName };
			
			// Only the XML, the optional image ID and the cache flag are sent; the DSID and cache
			// path are taken from the returned object.
			DsMetadata result = (DsMetadata)(ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.SaveMetadata(metadata.MetadataXML, imageId, cacheToDisk, service.SessionHandle, args), service));

			//Update the passed in metadata with the generated DSID and cache file path.
			metadata.DSID = result.DSID;
			if (cacheToDisk)
			{
				metadata.CacheFilePath = result.CacheFilePath;
			}
		}
		#endregion Save Methods

		#region Get Methods
		public DsMetadata GetMetadata(DSID metadataId)
		{
			return GetMetadata(metadataId, null);
		}
		public DsMetadata GetMetadata(DSID metadataId, DSID filterByAgentID)
		{
			if (DSID.IsNullOrEmpty(metadataId)) throw new DSArgumentException("metadataId is required.");

			// Args are created only when an agent filter is given; otherwise null is sent and the
			// entry assembly name is left out.
			GetMetadataMethodArgs args = (!DSID.IsNullOrEmpty(filterByAgentID))
				? new GetMetadataMethodArgs()
				{ FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName }
				: null;

			DsMetadata result = (DsMetadata)(ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetMetadata(metadataId, args), service));

			// A result that is still new means the service found nothing for this ID, and callers
			// get null instead of an empty object.
			if (!result.IsNew())
			{
				return result;
			}

			return null;
		}

		public DsMetadata GetMetadata(DsFile sourceImage)
		{
			return GetMetadata(sourceImage, null);
		}
		public DsMetadata GetMetadata(DsFile sourceImage, DSID filterByAgentID)
		{
			if (DSID.IsNullOrEmpty(sourceImage.DSID)) throw new DSArgumentException("sourceImage has not been saved.");

			// Same agent-filter rule as the DSID overload, but the lookup goes by the source
			// file's DSID and the result is returned as is.
			GetMetadataMethodArgs args = (!DSID.IsNullOrEmpty(filterByAgentID))
				? new GetMetadataMethodArgs()
				{ FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName }
				: null;

			return (DsMetadata)(ServiceHelper.ExecServiceMethodWithReturnVal(
				() => service.ServiceProxy.GetMetadata_ByFileID(sourceImage.DSID, args), service));
		}

		#endregion Get Methods

		#region Delete Methods

		public void DeleteMetadata(DSID metadataID)
		{
			// A bare DsMetadata with only the DSID is built, so there is no cache path and no
			// local file delete is attempted.
			deleteMetadata(new DsMetadata() { DSID = metadataID });
		}

		public void DeleteMetadata(DsMetadata dsMetadata)
		{
			deleteMetadata(dsMetadata);
		}

		public void DeleteMetadata(DsFile dsFile)
		{
			// Checks for saved metadata here so the error names the file rather than the metadata.
			if (dsFile.Metadata == null || DSID.IsNullOrEmpty(dsFile.Metadata.DSID))
				throw new DSArgumentException("dsFile does not contain saved metadata.");

			deleteMetadata(dsFile.Metadata);
		}
		private void deleteMetadata(DsMetadata dsMetadata)
		{
			if (dsMetadata == null) throw new DSArgumentException("dsMetadata cannot be null.");
			if (DSID.IsNullOrEmpty(dsMetadata.DSID)) throw new DSArgumentException("dsMetadata has not been saved.");

			// Errors deleting the physical file are ignored, and the service deletes the file
			// itself unless the local delete below succeeds.
			DeleteElementMethodArgs args = new DeleteElementMethodArgs()
			{
				IgnorePhysicalFileDeleteError = true,
				SkipDeletePhysicalFiles = false,
				EntryAssemblyName = service.EntryAssemblyName
			};

			//If we can read the file off disk, delete it before going into service call.
			if (!string.IsNullOrEmpty(dsMetadata.CacheFilePath) && service.IsLocal)
			{
				try
				{
					TypeUtils.DeleteFileFromDisk(dsMetadata.CacheFilePath, args);
					// Set only after a successful local delete, so the service skips a file that
					// is already gone; on failure it stays false and the service tries.
					args.SkipDeletePhysicalFiles = true;
				}
				catch
				{
					//Failed to delete the physical file.  Ignore it.  The service will try again if it has read access.
				}
			}
			// The element is deleted on the service in every case, whether or not the local file
			// delete succeeded.
			ServiceHelper.ExecServiceMethod(() => service.ServiceProxy.DeleteElement(dsMetadata.DSID, true, ElementType.Metadata, service.SessionHandle, args), service);
		}
		#endregion Delete Methods
	}
}
