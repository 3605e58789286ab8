/*
 * Wraps a remote data service so that callers can save, read and delete elements, element links,
 * groups, properties, site lists, sample maps, property sets, tags and custom sections. Each
 * public method first checks or reshapes its arguments. It then hands an anonymous delegate, along
 * with the owning Service, to ServiceHelper, which runs the proxy call; results come back as
 * object and are cast to the expected type. Many overloads only fill in defaults and forward to a
 * fuller overload. Several save methods write the DSID returned by the service back onto the saved
 * object and clear its dirty flag afterwards. The site list queries are built on the link queries:
 * they read the links where an element is the B side and fetch each A side as a site list.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Rendario.DataServices.Types;
using Rendario.DataServices.Utils;

namespace Rendario.DataServices
{
    /// <summary>
    /// Holds no state of its own beyond the Service it was built with. Every remote call goes
    /// through ServiceHelper.ExecServiceMethod or ExecServiceMethodWithReturnVal, and the returned
    /// object is cast or unboxed to the expected type. For the methods that unbox an int or bool, a
    /// null result from the helper would throw on unboxing rather than yield a default.
    /// </summary>
    public class ElementMethods
    {
        /// <summary>
        /// Shared by every method as the source of the proxy, the session handle, the entry
        /// assembly name and the per-call method args. It is also passed to ServiceHelper with each
        /// delegate.
        /// </summary>
        private readonly Service service;

        /// <summary>
        /// Internal, so instances can only be made inside this assembly, by code that already holds
        /// a Service.
        /// </summary>
        internal ElementMethods(Service svc)
        {
            service = svc;
        }

        #region ElementLink Methods

        /// <summary>
        /// Both elements must be non-null, but only their DSIDs are sent; an element whose DSID is
        /// null or Empty is not rejected here. The session handle goes with the call, and no result
        /// is returned to the caller.
        /// </summary>
        public void SaveElementLink(Element elementB, Element elementA, ElementLinkType linkType)
        {
            if (elementB == null)
                throw new DSArgumentException("elementB cannot be null");
            if (elementA == null)
                throw new DSArgumentException("elementA cannot be null");

            // The delegate reads elementB.DSID and elementA.DSID when ServiceHelper runs it, not
            // when it is built. The null checks above therefore must come first, or the failure
            // would surface inside the helper instead of as a DSArgumentException.
            ServiceHelper.ExecServiceMethod(delegate
                                            {
                                                service.ServiceProxy.SaveElementLink(elementB.DSID, elementA.DSID,
                                                                                     linkType,
                                                                                     service.SessionHandle,
                                                                                     service.GetMethodArgsWithEntryAssembly
                                                                                         ());
                                            }, service);
        }
        /// <summary>
        /// Either side may be null, and a missing element becomes DSID.Empty for the DSID overload.
        /// Example: (null, a, type) becomes (Empty, a.DSID, type) and then queries by the A side
        /// only. If both are null, it throws here before any DSID is read.
        /// </summary>
        public List<ElementLink> GetElementLinks(Element elementB, Element elementA, ElementLinkType linkType)
        {
            if (elementB == null && elementA == null)
                throw new DSArgumentException("At least elementB or elementA must not be null");

            // An element whose own DSID is null passes through as null. The DSID overload then
            // turns it into Empty and applies the same both-empty check.
            DSID ebid = elementB != null ? elementB.DSID : DSID.Empty;
            DSID eaid = elementA != null ? elementA.DSID : DSID.Empty;

            return GetElementLinks(ebid, eaid, linkType);
        }
        /// <summary>
        /// Rejects the call when both IDs are null, and again when both end up Empty after
        /// normalising. At least one side must therefore carry a real ID.
        /// </summary>
        public List<ElementLink> GetElementLinks(DSID elementBID, DSID elementAID, ElementLinkType linkType)
        {
            if (elementBID == null && elementAID == null)
                throw new DSArgumentException("At least one of elementBID or elementAID must not be null");

            // Normalising null to Empty before the Empty check catches mixed inputs. Example:
            // (null, Empty) passes the first check because only one side is null, becomes (Empty,
            // Empty) here, and then throws on the next check.
            if (elementBID == null) elementBID = DSID.Empty;
            if (elementAID == null) elementAID = DSID.Empty;

            if (elementBID == DSID.Empty && elementAID == DSID.Empty)
                throw new DSArgumentException("At least elementBID or elementAID must not be Empty ");

            return (List<ElementLink>)
                   ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                {
                                                                    // The proxy takes the A-side ID before the B-side
                                                                    // ID, the reverse of this method's parameter order,
                                                                    // so keep the two in this order when editing the
                                                                    // call. No session handle is sent for this read.
                                                                    return service.ServiceProxy.GetElementLinks(elementAID,
                                                                                                                elementBID,
                                                                                                                linkType,
                                                                                                                service.
                                                                                                                    GetMethodArgsWithEntryAssembly
                                                                                                                    ());
                                                                }, service);
        }

        /// <summary>
        /// Save a retention policy object
        /// </summary>
        /// <param name="value">retention policy object to be saved</param>
        /// <returns>
        /// DSID The persistent unique ID of the retention policy object
        /// </returns>
        public DSID SaveRetentionPolicy(RetentionPolicy value)
        {
            // The DSID returned by the service is stored on value only after the call comes back.
            // If the call throws out of the helper, value.RetentionPolicyID keeps whatever it held
            // before. A null value is not checked here and is passed straight to the proxy.
            DSID result = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                            {
                                                                                return service.ServiceProxy.SaveRetentionPolicy(value, service.GetMethodArgsWithEntryAssembly());
                                                                            }, service);
            // Writing the ID back lets later saves of the same object carry its persistent ID. The
            // same DSID is also returned to the caller.
            value.RetentionPolicyID = result;
            return result;
        }

        /// <summary>
        /// Gets the source information of a given element
        /// </summary>
        /// <param name="elementID">
        /// DSID of the element
        /// </param>
        public DataTable GetSourceInformation(DSID elementID)
        {
            // Returns whatever DataTable the proxy produces for elementID, with no check on the
            // ID. The table's columns are defined by the service, not here.
            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                           {
                                                                               return service.ServiceProxy.GetSourceInformation(elementID, service.GetMethodArgsWithEntryAssembly());
                                                                           }, service);
        }

        /// <summary>
        /// Given the element, return a list of element links where that element is the A element.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="linkType">See ElementLinkType enumeration </param>
        public List<ElementLink> GetElementLinksToElement(Element element, ElementLinkType linkType)
        {
            // Null on the B side with the element on the A side asks for links that point to this
            // element. If element itself is null, both sides are null and GetElementLinks throws a
            // DSArgumentException.
            return GetElementLinks((Element)null, element, linkType);
        }
        /// <summary>
        /// ID form of the lookup above. A null or Empty elementID leaves both sides Empty after
        /// normalising, so the call throws instead of querying.
        /// </summary>
        public List<ElementLink> GetElementLinksToElement(DSID elementID, ElementLinkType linkType)
        {
            return GetElementLinks((DSID)null, elementID, linkType);
        }

        /// <summary>
        /// Given the element, return a list of element links where that element is the B element.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="linkType">See ElementLinkType enumeration </param>
        public List<ElementLink> GetElementLinksFromElement(Element element, ElementLinkType linkType)
        {
            // Puts the element on the B side and leaves the A side open. GetSiteListsFromElement
            // and DetachSiteListsFromElement use this with AIsInputToB to find the A elements
            // feeding this one.
            return GetElementLinks(element, (Element)null, linkType);
        }
        /// <summary>
        /// ID form. A null or Empty elementID ends with both sides Empty and throws, as in the
        /// other one-sided lookups.
        /// </summary>
        public List<ElementLink> GetElementLinksFromElement(DSID elementID, ElementLinkType linkType)
        {
            return GetElementLinks(elementID, (DSID)null, linkType);
        }
        /// <summary>
        /// Needs both elements, as SaveElementLink does, and sends their DSIDs with the session
        /// handle. The bool from the proxy is unboxed and returned. DetachSiteListsFromElement
        /// folds these results together, so a false here turns its overall result false.
        /// </summary>
        public bool DeleteElementLink(Element elementB, Element elementA, ElementLinkType linkType)
        {
            if (elementB == null)
                throw new DSArgumentException("elementB cannot be null");
            if (elementA == null)
                throw new DSArgumentException("elementA cannot be null");

            return (bool)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                      {
                                                                          return
                                                                              service.ServiceProxy.DeleteElementLink(
                                                                                  elementB.DSID, elementA.DSID, linkType,
                                                                                  service.SessionHandle,
                                                                                  service.GetMethodArgsWithEntryAssembly
                                                                                      ());
                                                                      }, service);
        }

        #endregion ElementLink Methods

        #region ElementPropertyType Methods

        /// <summary>
        /// Sends the type with null as the second proxy argument. The returned DSID is written onto
        /// elementPropertyType.ElementPropertyTypeID, so callers read the new ID from the object
        /// they passed in; the method itself returns nothing.
        /// </summary>
        public void SaveElementPropertyType(ElementPropertyType elementPropertyType)
        {
            DSID result = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                             {
                                                                                 return
                                                                                     service.ServiceProxy.
                                                                                         SaveElementPropertyType(
                                                                                             elementPropertyType, null, service.
                                                                                                                    GetMethodArgsWithEntryAssembly
                                                                                                                    ());
                                                                             }, service);

            // Assigned only after the service returns. A failed call leaves the previous ID on the
            // object.
            elementPropertyType.ElementPropertyTypeID = result;
        }
        /// <summary>
        /// Fetches one type by ID. No null or Empty check is made on elementPropertyTypeID before
        /// the proxy is called.
        /// </summary>
        public ElementPropertyType GetElementPropertyType(DSID elementPropertyTypeID)
        {
            return (ElementPropertyType)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                    {
                                                                                        return
                                                                                            service.ServiceProxy.
                                                                                                GetElementPropertyType(
                                                                                                    elementPropertyTypeID,
                                                                                                    service.
                                                                                                        GetMethodArgsWithEntryAssembly
                                                                                                        ());
                                                                                    }, service);
        }
        /// <summary>
        /// Returns the full set of property types as the proxy provides them, cast to IEnumerable
        /// without copying into a new collection.
        /// </summary>
        public IEnumerable<ElementPropertyType> GetElementPropertyTypes()
        {
            return (IEnumerable<ElementPropertyType>)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                                  {
                                                                                                      return
                                                                                                          service.ServiceProxy
                                                                                                              .
                                                                                                              GetElementPropertyTypes
                                                                                                              (
                                                                                                                  service.
                                                                                                                      GetMethodArgsWithEntryAssembly
                                                                                                                      ());
                                                                                                  }, service);
        }

        #endregion ElementPropertyType Methods

        #region ElementGroup Methods

        /// <summary>
        /// Builds ElementGroupMethodArgs with the name, which may be null, and adds an agent filter
        /// only when one is given. These args carry no entry assembly name, unlike the MethodArgs
        /// from GetMethodArgsWithEntryAssembly. includeSoftDeleted is passed to the proxy as its
        /// own argument, not inside args.
        /// </summary>
        public List<ElementGroup> GetElementGroups(string elementGroupName, bool includeSoftDeleted, DSID filterByAgentID)
        {

            var args = new ElementGroupMethodArgs { Name = elementGroupName };
            // IsNullOrEmpty guards the .Value read. A null or Empty filterByAgentID leaves
            // FilterByAgentID at its default, so no agent filter is set.
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args.FilterByAgentID = filterByAgentID.Value;
            }

            return (List<ElementGroup>)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                    {
                                                                                        return service.ServiceProxy.GetElementGroups(includeSoftDeleted, args);
                                                                                    }, service);
        }

        /// <summary>
        /// Converts each Element into an ElementGroupElement that carries only its DSID, then uses
        /// the overload that saves with a null group ID. A null list, or a null entry in it, fails
        /// inside the foreach before any service call.
        /// </summary>
        public DSID SaveElementGroup(List<Element> elements, string elementGroupName, DSID filterByAgentID)
        {
            var elementGroupElements = new List<ElementGroupElement>();
            foreach (Element element in elements)
            {
                elementGroupElements.Add(new ElementGroupElement
                                         {
                                             DSID = element.DSID
                                         });
            }
            // Forwards the caller's filterByAgentID, which that overload also uses as the owner.
            return SaveElementGroup(elementGroupElements, elementGroupName, filterByAgentID);
        }

        /// <summary>
        /// Saves with null as the group ID and the session handle, and returns the DSID the service
        /// produces.
        /// </summary>
        public DSID SaveElementGroup(List<ElementGroupElement> elementGroupElements, string elementGroupName, DSID filterByAgentID)
        {
            var args = new ElementGroupMethodArgs { Name = elementGroupName };
            // The owner is set even when filterByAgentID is null or Empty, while the filter below
            // is set only for a real ID. Example: with Empty, OwnerAgentID is Empty and
            // FilterByAgentID keeps its default.
            args.OwnerAgentID = filterByAgentID;   
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args.FilterByAgentID = filterByAgentID.Value;
            }

            return (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                      {
                                                                          return
                                                                              service.ServiceProxy.SaveElementGroup(elementGroupElements,
                                                                                                                    null,
                                                                                                                    service.
                                                                                                                        SessionHandle,
                                                                                                                    args);
                                                                      }, service);
        }
        /// <summary>
        /// Uses ownerAgentID as both owner and filter. Call the five-argument overload when the two
        /// must differ.
        /// </summary>
        public DSID SaveElementGroup(List<ElementGroupElement> elementGroupElements, DSID elementGroupID, string elementGroupName, DSID ownerAgentID)
        {
            return this.SaveElementGroup(elementGroupElements, elementGroupID, elementGroupName, ownerAgentID, ownerAgentID);
        }

        /// <summary>
        /// Unlike the overloads without an ID, this passes elementGroupID to the proxy, so the
        /// caller chooses which group the elements are saved under. Owner and filter are set
        /// independently: the owner is always assigned, and the filter only when it is a non-empty
        /// DSID.
        /// </summary>
        public DSID SaveElementGroup(List<ElementGroupElement> elementGroupElements, DSID elementGroupID, string elementGroupName, DSID ownerAgentID, DSID filterByAgentID)
        {
            var args = new ElementGroupMethodArgs { Name = elementGroupName };
            args.OwnerAgentID = ownerAgentID;
            if (!DSID.IsNullOrEmpty(filterByAgentID))
            {
                args.FilterByAgentID = filterByAgentID.Value;
            }

            return (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                      {
                                                                          return
                                                                              service.ServiceProxy.SaveElementGroup(elementGroupElements,
                                                                                                                    elementGroupID,
                                                                                                                    service.
                                                                                                                        SessionHandle,
                                                                                                                    args);
                                                                      }, service);
        }

        public ElementGroup GetElementGroup(DSID elementGroupID)
        {
            // The named argument picks the two-parameter overload with a null filter, which then
            // sends null args to the proxy.
            return GetElementGroup(elementGroupID, filterByAgentID: null);
        }
        /// <summary>
        /// No check is made on elementGroupID; the group is cast from whatever the proxy returns.
        /// </summary>
        public ElementGroup GetElementGroup(DSID elementGroupID, DSID filterByAgentID)
        {
            // When there is no filter, args is null rather than an empty ElementGroupMethodArgs.
            // The proxy then receives no entry assembly name or other method args for this call.
            var args = !DSID.IsNullOrEmpty(filterByAgentID) ? new ElementGroupMethodArgs { FilterByAgentID = filterByAgentID.Value } : null;

            return (ElementGroup)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                             {
                                                                                 return
                                                                                     service.ServiceProxy.GetElementGroup(
                                                                                         elementGroupID, args);
                                                                             }, service);
        }

        /// <summary>
        /// Lists the members of one group, with includeSoftDeleted passed through as given. Args
        /// follow the same rule as GetElementGroup: null unless a non-empty agent filter is
        /// supplied.
        /// </summary>
        public List<ElementGroupElement> GetElementGroupElements(DSID elementGroupID, bool includeSoftDeleted, DSID filterByAgentID)
        {
            var args = !DSID.IsNullOrEmpty(filterByAgentID) ? new ElementGroupMethodArgs { FilterByAgentID = filterByAgentID.Value } : null;

            return (List<ElementGroupElement>)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                          {
                                                                                              return
                                                                                                  service.ServiceProxy.
                                                                                                      GetElementGroupElements
                                                                                                      (elementGroupID,
                                                                                                       includeSoftDeleted,
                                                                                                       args);
                                                                                          }, service);
        }

        #endregion ElementGroup Methods

        #region Element Methods

        /// <summary>
        /// Forwards with deleteChildRecords set to false, so child records are kept unless the
        /// four-argument overload is used.
        /// </summary>
        public int DeleteElement(DSID elementID, ElementType elementType, bool hardDelete)
        {
            return DeleteElement(elementID, elementType, hardDelete, false);
        }
        /// <summary>
        /// The proxy takes hardDelete before elementType, a different order from this method's
        /// parameters. Its int result is unboxed and returned unchanged.
        /// </summary>
        public int DeleteElement(DSID elementID, ElementType elementType, bool hardDelete, bool deleteChildRecords)
        {
            // Built here rather than through GetMethodArgsWithEntryAssembly because the delete
            // needs the extra DeleteChildRecords flag. The entry assembly name is copied in by
            // hand so that the call carries the same information.
            var methodArgs = new DeleteElementMethodArgs
            { 
                DeleteChildRecords = deleteChildRecords, EntryAssemblyName = service.EntryAssemblyName 
            };

            return (int)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                    {
                                                                        return service.ServiceProxy.DeleteElement(
                                                                            elementID, hardDelete, elementType,
                                                                            service.SessionHandle, methodArgs);
                                                                    }, service);
        }

        /// <summary>
        /// ValidateDSID throws on a null element or a null or Empty DSID. Only a saved element
        /// reaches the service.
        /// </summary>
        public int DeleteElement(Element element, ElementType elementType, bool hardDelete)
        {
            DSID dsID = this.ValidateDSID(element);
            return DeleteElement(dsID, elementType, hardDelete);
        }
        /// <summary>
        /// Same validation as the three-argument form, then passes deleteChildRecords through.
        /// </summary>
        public int DeleteElement(Element element, ElementType elementType, bool hardDelete, bool deleteChildRecords)
        {
            DSID id = this.ValidateDSID(element);
            return DeleteElement(id, elementType, hardDelete, deleteChildRecords);
        }

        #endregion Element Methods

        #region ElementProperty Methods

        /// <summary>
        /// Sends only what changed: dirty properties plus the names removed from the collection.
        /// Names must be unique within the collection, or the method throws before anything is
        /// sent. After the call, each sent entry is marked clean. addNewDataOnly is forwarded to
        /// the service through the method args.
        /// </summary>
        public void SaveElementProperties(ElementPropertyCollection properties, bool addNewDataOnly)
        {
            //setup list of properties to pass to database method
            var classPropNames = new List<string>();
            // The outgoing collection copies ClassName and ElementID from the source, so the
            // service saves the changes under the same element and scope.
            var dirtyProperties = new ElementPropertyCollection(properties.ClassName, properties.ElementID);
            foreach (ElementProperty property in properties)
            {
                //track all of the property names
                string eachKey = property.PropertyName;
                // Uniqueness is checked for every property, dirty or not, using List.Contains,
                // which compares strings ordinally and case-sensitively. Example: Width, Height,
                // Width throws on the third, while Width and width both pass.
                if (classPropNames.Contains(eachKey))
                    throw new DSArgumentException("Two properties to be saved had the same name in the same scope.");
                classPropNames.Add(eachKey);

                //only add the property if it should be updated
                if (property.IsDirty)
                {
                    // Clean properties are still counted in the duplicate check but are left out
                    // of the payload.
                    dirtyProperties.Add(property);
                }
            }

            //also pass any removed properties
            foreach (string propName in properties.DeletedProperties)
            {
                // Each removed name is added with empty strings. This is how deletions travel in
                // the same collection as updates; the service has no separate list for them.
                dirtyProperties.Add(propName, string.Empty, string.Empty);
            }

            // addNewDataOnly goes in through the constructor, and the entry assembly name is set
            // alongside it.
            var methodArgs = new SaveElementPropertiesMethodArgs(addNewDataOnly)
                              {
                                  EntryAssemblyName = service.EntryAssemblyName
                              };

            // The delegate captures the filtered collection, not the caller's full properties
            // collection.
            ServiceHelper.ExecServiceMethod(delegate
                                            {
                                                service.ServiceProxy.SaveElementProperties(dirtyProperties ,methodArgs);
                                            }, service);

            // Runs only after the service call returns. If the helper throws, the loop is skipped
            // and the properties stay dirty, so a retry sends them again.
            foreach (ElementProperty property in dirtyProperties)
            {
                property.IsDirty = false;
            }
        }

        /// <summary>
        /// Default save, with addNewDataOnly set to false.
        /// </summary>
        public void SaveElementProperties(ElementPropertyCollection properties)
        {
            this.SaveElementProperties(properties, addNewDataOnly: false);
        }

        /// <summary>
        /// A null element raises ArgumentNullException here, not the DSArgumentException that
        /// ValidateDSID would raise. ValidateDSID then rejects a null or Empty DSID.
        /// </summary>
        public ElementPropertyCollection GetElementProperties(Element element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            DSID elementID = ValidateDSID(element);

            return GetElementProperties(elementID);
        }

        /// <summary>
        /// Uses standard ArgumentNullException and ArgumentException, unlike the
        /// DSArgumentException used by most methods in this class.
        /// </summary>
        public ElementPropertyCollection GetElementProperties(DSID elementID)
        {
            if (elementID == null)
                throw new ArgumentNullException("elementID");
            if(elementID == DSID.Empty)
                throw new ArgumentException("Element ID cannot be Empty");


            // The service returns the collection, and its ElementID is then set on the client.
            var result = (ElementPropertyCollection)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                                 {
                                                                                                     return
                                                                                                         service.
                                                                                                             ServiceProxy.
                                                                                                             GetElementProperties
                                                                                                             (elementID,
                                                                                                              service.
                                                                                                                  GetMethodArgsWithEntryAssembly
                                                                                                                  ());
                                                                                                 }, service);
            // Stamping the requested ID on the result ties the collection to this element, so a
            // later SaveElementProperties on it sends the right ElementID. A null result is
            // returned as null.
            if (result != null)
                result.ElementID = elementID;
            return result;
        }

        #endregion ElementProperty Methods

        #region Identifier Methods

        /// <summary>
        /// Passes elementID to the proxy without any check and returns the list as given.
        /// </summary>
        public List<Identifier> GetIdentifiers(DSID elementID)
        {
            return (List<Identifier>)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                  {
                                                                                      return service.ServiceProxy.GetIdentifiers(elementID, service.GetMethodArgsWithEntryAssembly());
                                                                                  }, service);
        }
        
        #endregion Identifier Methods

        #region SiteList Methods

        /// <summary>
        /// Forwards with mergeLocations set to false.
        /// </summary>
        public void SaveSiteList(SiteList siteList)
        {
            SaveSiteList(siteList, false);
        }
        public void SaveSiteList(SiteList siteList, bool mergeLocations)
        {
            // Carries the merge flag and the entry assembly name, since
            // GetMethodArgsWithEntryAssembly has no place for the flag.
            var methodArgs = new SaveSiteListMethodArgs
                                 {
                                     MergeLocations = mergeLocations,
                                     EntryAssemblyName = service.EntryAssemblyName
                                 };

            // The DSID returned by the service replaces siteList.DSID, so after a first save the
            // object holds its persistent ID.
            siteList.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                   {
                                                                                       return
                                                                                           service.ServiceProxy.
                                                                                               SaveSiteList(siteList,
                                                                                                            service.
                                                                                                                SessionHandle,
                                                                                                            methodArgs);
                                                                                   }, service);
            // Cleared only after the DSID is assigned, which means only after a call that
            // returned. A failed call leaves the list dirty.
            siteList.IsDirty = false;
        }
        public SiteList GetSiteList(DSID siteListID)
        {
            // Named argument selects the filtered overload with a null filter, which sends null
            // args.
            return GetSiteList(siteListID, filterByAgentID: null);
        }
        public SiteList GetSiteList(DSID siteListID, DSID filterByAgentID)
        {
            // With no filter, args is null, and then the entry assembly name is not sent either.
            // With a filter, plain MethodArgs carry both the filter and the entry assembly name.
            var args = !DSID.IsNullOrEmpty(filterByAgentID) ? new MethodArgs { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName } : null;

            return (SiteList)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                          {
                                                                              return service.ServiceProxy.GetSiteList(siteListID, args);
                                                                          }, service);
        }
        /// <summary>
        /// Passes no agent filter and no role, so every site list linked as input to the element is
        /// returned.
        /// </summary>
        public List<SiteList> GetSiteListsFromElement(DSID elementID)
        {
            return this.GetSiteListsFromElement(elementID, filterByAgentID: null, siteRole: null);
        }
        /// <summary>
        /// Role filter only, with no agent filter.
        /// </summary>
        public List<SiteList> GetSiteListsFromElement(DSID elementID, SiteRole? siteRole)
        {
            return this.GetSiteListsFromElement(elementID, filterByAgentID: null, siteRole: siteRole);
        }
        /// <summary>
        /// Reads links where elementID is the B side with type AIsInputToB, and loads each A side
        /// as a site list. Lists the service returns as null are skipped. When siteRole has a
        /// value, lists with a different role are skipped. An element with no such links yields an
        /// empty list, never null.
        /// </summary>
        public List<SiteList> GetSiteListsFromElement(DSID elementID, DSID filterByAgentID, SiteRole? siteRole)
        {
            var siteLists = new List<SiteList>();
            // A null or Empty elementID throws inside GetElementLinks before any site list is
            // fetched.
            List<ElementLink> links = GetElementLinksFromElement(elementID, ElementLinkType.AIsInputToB);
            foreach (ElementLink eachLink in links)
            {
                // One GetSiteList call per link, each a separate service round trip. The agent
                // filter is applied per list.
                SiteList siteList = GetSiteList(eachLink.AElementID, filterByAgentID);
                if (siteList != null)
                {
                    // Example: with siteRole set and three links whose lists have roles R, S, R,
                    // only the two R lists are added. A null siteRole keeps all three.
                    if (siteRole.HasValue && siteList.SiteRole != siteRole.Value) 
                        continue;
                    siteLists.Add(siteList);
                }
            }
            return siteLists;
        }
        /// <summary>
        /// Forwards with no agent filter, which makes the filtered overload send null args.
        /// </summary>
        public DataTable GetSites_ByRootActivityExecutionID(DSID rootActivityExecutionID)
        {
            return GetSites_ByRootActivityExecutionID(rootActivityExecutionID, filterByAgentID: null);
        }
        public DataTable GetSites_ByRootActivityExecutionID(DSID rootActivityExecutionID, DSID filterByAgentID)
        {
            // Same args rule as GetSiteList: null unless a non-empty agent filter is given.
            var args = !DSID.IsNullOrEmpty(filterByAgentID) ? new MethodArgs { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName } : null;

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                           {
                                                                               return
                                                                                   service.ServiceProxy.
                                                                                       GetSites_ByRootActivityExecutionID(
                                                                                           rootActivityExecutionID, args);
                                                                           }, service);
        }
        public DataTable GetSites_ByRootActivityExecutionIDSiteName(DSID rootActivityExecutionID, string locationName, string binaryOffsetX, string binaryOffsetY)
        {
            // Forwards with no agent filter, so args is null.
            return GetSites_ByRootActivityExecutionIDSiteName(rootActivityExecutionID, locationName, binaryOffsetX, binaryOffsetY, filterByAgentID: null);
        }
        /// <summary>
        /// The name and the two binary offset strings go to the proxy as separate parameters. Only
        /// the agent filter goes in args, and args stays null when there is no filter.
        /// </summary>
        public DataTable GetSites_ByRootActivityExecutionIDSiteName(DSID rootActivityExecutionID, string locationName, string binaryOffsetX, string binaryOffsetY, DSID filterByAgentID)
        {
            var args = !DSID.IsNullOrEmpty(filterByAgentID) ? new MethodArgs { FilterByAgentID = filterByAgentID.Value, EntryAssemblyName = service.EntryAssemblyName } : null;

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
            {
                return
                    service.ServiceProxy.
                        GetSites_ByRootActivityExecutionIDSiteName(
                            rootActivityExecutionID, locationName, binaryOffsetX, binaryOffsetY, args);
            }, service);
        }
        public DataTable GetSiteImages_ByRootActivityExecutionID(DSID rootActivityExecutionID, string locationName, double? offsetX, double? offsetY, string binaryOffsetX, string binaryOffsetY)
        {
            // Forwards with no tag filter and no activity ID list, so neither is set on the search
            // args.
            return this.GetSiteImages_ByRootActivityExecutionID(rootActivityExecutionID, locationName, offsetX, offsetY, binaryOffsetX, binaryOffsetY, selectedTags: null, matchAllTags: false, invertTagsFilter: false, siteActivityIDs: null);
        }
        /// <summary>
        /// Puts the location and offsets into SiteSearchMethodArgs every time. Tag and activity
        /// filters are added only when their lists are non-empty, so empty and null lists behave
        /// the same.
        /// </summary>
        public DataTable GetSiteImages_ByRootActivityExecutionID(DSID rootActivityExecutionID, string locationName, double? offsetX, double? offsetY, string binaryOffsetX, string binaryOffsetY, List<string> selectedTags, bool matchAllTags, bool invertTagsFilter, List<DSID> siteActivityIDs)
        {
            var args = new SiteSearchMethodArgs
                                 {
                                     LocationName = locationName,
                                     OffsetX = offsetX,
                                     OffsetY = offsetY,
                                     BinaryOffsetX = binaryOffsetX,
                                     BinaryOffsetY = binaryOffsetY,
                                     EntryAssemblyName = service.EntryAssemblyName
                                 };
            // matchAllTags and invertTagsFilter are forwarded only together with a non-empty tag
            // list. Example: selectedTags empty with matchAllTags true leaves MatchAllTags at its
            // default, and the flag has no effect.
            if (selectedTags != null && selectedTags.Count > 0)
            {
                args.SelectedTags = selectedTags;
                args.MatchAllTags = matchAllTags;
                args.InvertTagsFilter = invertTagsFilter;
            }
            // An empty siteActivityIDs list is treated like null, so SiteActivityExecIDs stays at
            // its default.
            if (siteActivityIDs != null && siteActivityIDs.Count > 0)
            {
                args.SiteActivityExecIDs = siteActivityIDs;
            }

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                           {
                                                                               return
                                                                                   service.ServiceProxy.
                                                                                       GetSiteImages_ByRootActivityExecutionID(
                                                                                           rootActivityExecutionID, args);
                                                                           }, service);
        }

        /// <summary>
        /// Every filter field is copied into TrackingIDWorkflowMethodArgs unconditionally,
        /// including null strings and a null selectedDbids list. trackingID goes to the proxy as
        /// its own argument.
        /// </summary>
        public DataTable GetSites_ByTrackingID(string trackingID, string waferID, string lotID, List<int> selectedDbids, bool groupByTool, bool groupByWaferLot)
        {
            var args = new TrackingIDWorkflowMethodArgs
                           {
                               WaferID = waferID,
                               LotID = lotID,
                               SelectedDbids = selectedDbids,
                               GroupByTool = groupByTool,
                               GroupByWaferLot = groupByWaferLot,
                               EntryAssemblyName = service.EntryAssemblyName
                           };

            return (DataTable)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                           {
                                                                               return service.ServiceProxy.GetSites_ByTrackingID(trackingID, args);
                                                                           }, service);
        }

        /// <summary>
        /// Passes no agent filter and no role, so every site list linked as input to the element is
        /// detached.
        /// </summary>
        public bool DetachSiteListsFromElement(Element element)
        {
            return this.DetachSiteListsFromElement(element, filterByAgentID: null, siteRole: null);
        }
        /// <summary>
        /// Detaches only the site lists of the given role, with no agent filter.
        /// </summary>
        public bool DetachSiteListsFromElement(Element element, SiteRole? siteRole)
        {
            return this.DetachSiteListsFromElement(element, filterByAgentID: null, siteRole: siteRole);
        }
        /// <summary>
        /// Finds the same links as GetSiteListsFromElement and deletes each link whose site list
        /// loads and, when siteRole has a value, matches the role. The site lists themselves are
        /// not deleted. The result is true only if every attempted delete returned true, and it is
        /// true when nothing was attempted.
        /// </summary>
        public bool DetachSiteListsFromElement(Element element, DSID filterByAgentID, SiteRole? siteRole)
        {
            // Starts at true so that an element with no matching links reports success.
            bool bResult = true;
            // The Element overload is used here, so a null element throws in GetElementLinks
            // before any link is read.
            List<ElementLink> links = GetElementLinksFromElement(element, ElementLinkType.AIsInputToB);
            foreach (ElementLink eachLink in links)
            {
                // A link whose A side does not load as a site list is left in place.
                SiteList siteList = GetSiteList(eachLink.AElementID, filterByAgentID);
                if (siteList != null)
                {
                    // Skips site lists of another role, so their links are kept.
                    if (siteRole.HasValue && siteList.SiteRole != siteRole.Value) 
                        continue;
                    // Uses &= rather than returning early, so one false does not stop the
                    // remaining deletes. Example: results true, false, true give false, and all
                    // three deletes are still attempted.
                    bResult &= DeleteElementLink(element, siteList, ElementLinkType.AIsInputToB);
                }
            }
            return bResult;
        }

        #endregion SiteList Methods

        #region SampleMap Methods

        /// <summary>
        /// Saves with the session handle, stores the returned DSID on sampleMap, then clears
        /// IsDirty. Both updates happen only after the call returns.
        /// </summary>
        public void SaveSampleMap(SampleMap sampleMap)
        {
            sampleMap.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                {
                                                                                    return
                                                                                        service.ServiceProxy.
                                                                                            SaveSampleMap(sampleMap,
                                                                                                          service.
                                                                                                              SessionHandle,
                                                                                                          service.
                                                                                                              GetMethodArgsWithEntryAssembly
                                                                                                              ());
                                                                                }, service);
            sampleMap.IsDirty = false;
        }
        /// <summary>
        /// Fetches by ID without any check on sampleMapID.
        /// </summary>
        public SampleMap GetSampleMap(DSID sampleMapID)
        {
            return (SampleMap)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                            {
                                                                                return
                                                                                    service.ServiceProxy.GetSampleMap(
                                                                                        sampleMapID,
                                                                                        service.
                                                                                            GetMethodArgsWithEntryAssembly
                                                                                            ());
                                                                            }, service);
        }

        #endregion SampleMap Methods

        #region PropertySet Methods

        /// <summary>
        /// Computes the checksum of the properties' XML before sending, so the stored checksum
        /// matches the data in the same save. The returned DSID is then written back, and the dirty
        /// flag is cleared.
        /// </summary>
        public void SavePropertySet(PropertySet propertySet)
        {
            // Must run before the proxy call: setting the checksum afterwards would send the old
            // value. It reads _elementProperties directly, so a null property collection throws
            // here before any service call.
            propertySet.md5Checksum_V2 = TypeUtils.GetMd5Checksum(propertySet._elementProperties.GetXmlString());
            propertySet.DSID = (DSID)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                                {
                                                                                    return
                                                                                        service.ServiceProxy.
                                                                                            SavePropertySet(propertySet,
                                                                                                          service.
                                                                                                              SessionHandle,
                                                                                                          service.
                                                                                                              GetMethodArgsWithEntryAssembly
                                                                                                              ());
                                                                                }, service);
            // Cleared only after the DSID has been assigned from a call that returned.
            propertySet.IsDirty = false;
        }
        /// <summary>
        /// md5Checksum and softwareType are passed through untouched. The result is whatever
        /// PropertySet the proxy returns, cast.
        /// </summary>
        public PropertySet GetPropertySet(DSID propertySetID, byte[] md5Checksum, SoftwareType softwareType)
        {
            return (PropertySet)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                            {
                                                                                return
                                                                                    service.ServiceProxy.GetPropertySet(
                                                                                        propertySetID, md5Checksum, softwareType,
                                                                                        service.
                                                                                            GetMethodArgsWithEntryAssembly
                                                                                            ());
                                                                            }, service);
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// Returns the display properties as a string, in whatever format the service uses. The
        /// method args for the call come from GetMethodArgsWithEntryAssembly.
        /// </summary>
        public string GetElementDisplayProperties(DSID elementID, MethodArgs args)
        {
            return (string)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                  {
                                                                      return service.ServiceProxy.GetElementDisplayProperties(elementID, service.GetMethodArgsWithEntryAssembly());
                                                                  }, service);
        }

        /// <summary>
        /// Sends displayPropertiesXML as given, with method args from
        /// GetMethodArgsWithEntryAssembly, and returns nothing.
        /// </summary>
        public void SaveElementDisplayProperties(DSID elementID, string displayPropertiesXML, MethodArgs args)
        {
            ServiceHelper.ExecServiceMethod(delegate
                                            {
                                                service.ServiceProxy.SaveElementDisplayProperties(elementID, displayPropertiesXML,
                                                                                        service.
                                                                                            GetMethodArgsWithEntryAssembly
                                                                                            ());
                                            }, service);
        }

        /// <summary>
        /// Requires an element that has been saved: a null or Empty elementID throws with Error
        /// severity before any call. The session handle is sent, and the value returned by the
        /// proxy is discarded.
        /// </summary>
        public void SaveComment(DSID elementID, string comment)
        {
            if (DSID.IsNullOrEmpty(elementID))
            {
                throw new DSArgumentException("elementID must be for an object that has already been saved.", DSExceptionSeverity.Error);
            }
            // The with-return helper is used because the proxy method returns a value, but that
            // value is not kept.
            ServiceHelper.ExecServiceMethodWithReturnVal(delegate
            {
                return
                    service.ServiceProxy.SaveComment(
                        elementID,
                        comment,
                        service.SessionHandle, service.GetMethodArgsWithEntryAssembly());
            }, service);
        }

        /// <summary>
        /// Reads element.DSID inside the delegate and passes it as is. The value returned by the
        /// proxy is discarded.
        /// </summary>
        public void SaveComment(Element element, string comment)
        {
            ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                         {
                                                             return
                                                                 service.ServiceProxy.SaveComment(
                                                                     element.DSID,
                                                                     comment,
                                                                     service.SessionHandle, service.GetMethodArgsWithEntryAssembly());
                                                         }, service);
        }

        #region Private Methods

        /// <summary>
        /// The checks run in a fixed order: null element, then null DSID, then Empty DSID. Each
        /// throws a DSArgumentException with its own message, and the DSID is returned only if all
        /// three pass.
        /// </summary>
        private DSID ValidateDSID(Element element)
        {
            if (element == null)
                throw new DSArgumentException("Element cannot be null");
            if (element.DSID == null)
                throw new DSArgumentException("Element DSID cannot be null");
            if (element.DSID == DSID.Empty)
                throw new DSArgumentException("Element DSID cannot be empty");
            return element.DSID;
        }

        #endregion Private methods
        #endregion Misc Methods

        #region Tag Methods

        /// <summary>
        /// Fetches every tag known to the service, with no element scope.
        /// </summary>
        public TagCollection GetAllTags()
        {
            return (TagCollection)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                  {
                                                                      return service.ServiceProxy.GetAllTags(service.GetMethodArgsWithEntryAssembly());
                                                                  }, service);
        }

        /// <summary>
        /// Fetches the tags the service reports as used, through a separate proxy call from
        /// GetAllTags.
        /// </summary>
        public TagCollection GetUsedTags()
        {
            return (TagCollection)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                  {
                                                                      return service.ServiceProxy.GetUsedTags(service.GetMethodArgsWithEntryAssembly());
                                                                  }, service);
        }

        /// <summary>
        /// Returns the tags on one element. elementID is not checked here.
        /// </summary>
        public TagCollection GetTags(DSID elementID)
        {
            return (TagCollection)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
                                                                  {
                                                                      return service.ServiceProxy.GetTags(elementID, service.GetMethodArgsWithEntryAssembly());
                                                                  }, service);
        }

        /// <summary>
        /// Goes through the proxy's UpdateElementTags with the session handle. tags is passed as
        /// given, and nothing is returned.
        /// </summary>
        public void SaveTags(DSID elementID, TagCollection tags)
        {
            ServiceHelper.ExecServiceMethod(delegate
                                            {
                                                service.ServiceProxy.UpdateElementTags(elementID, tags, service.SessionHandle,
                                                                                       service.
                                                                                           GetMethodArgsWithEntryAssembly()
                                                                                           );
                                            }, service);
        }

        #endregion Tag Methods


        #region MetadataCustomProperty Methods

        /// <summary>
        /// propertyTypeId is nullable and passed to the proxy as is, null included.
        /// </summary>
        public MetadataCustomPropertyList GetMetadataCustomPropertyInfo(int? propertyTypeId)
        {
            return (MetadataCustomPropertyList)ServiceHelper.ExecServiceMethodWithReturnVal(delegate
            {
                return service.ServiceProxy.GetMetadataCustomPropertyInfo(propertyTypeId, service.
                                                                        GetMethodArgsWithEntryAssembly());
            }, service);
        }

        #endregion MetadataCustomProperty Methods

        #region Element CustomSection Methods

        /// <summary>
        /// Each section with the scope name "RendarioWaferLamellaWorkflow" is cast to the workflow
        /// type, and every other section is added through the interface. A null entry takes the
        /// else branch and is added as null. A null list from the service throws in the loop.
        /// </summary>
        public ElementCustomSections GetElementCustomSections(DSID elementID)
        {
            // The cast expects a List of GenericCustomSection. A different non-null type throws
            // InvalidCastException, and a null result reaches the foreach and throws there.
            var uncastResult =
                (List<GenericCustomSection>)ServiceHelper.ExecServiceMethodWithReturnVal(
                    delegate
                    {
                        return service.ServiceProxy.GetElementCustomSections(elementID, service.GetMethodArgsWithEntryAssembly());
                    }, service);

            // Filled in the order the service returned the sections.
            var result = new ElementCustomSections();

            foreach (var genericResult in uncastResult)
            {
                if (genericResult != null && genericResult.ScopeName == ElementCustomSectionScopes.RendarioWaferLamellaWorkflow)
                {
                    // The cast gives Add the workflow type at compile time. It throws
                    // InvalidCastException if a section with this scope name is not a
                    // WaferLamellaWorkflowCustomSection.
                    result.Add((WaferLamellaWorkflowCustomSection)genericResult);
                }
                else
                {
                    result.Add(genericResult);
                }
            }

            return result;
        }
        #endregion Element CustomSection Methods
    }
}
