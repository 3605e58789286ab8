/*
 * Data contract that describes a container's contents: its ID, its item type, its locator type, a
 * Range, and a dictionary of Item values keyed by int. All five are DataMember properties over
 * private backing fields, so they serialize together.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
  [DataContract]
  public class ContainerContents
  {
    public ContainerContents()
    {
      _Range = new Range();
      _ContainerID = new DSID();
      _Contents = new Dictionary<int, Item>();
    }

    /// <summary>
    /// Sets only ContainerID. Unlike the parameterless constructor, it creates no Range and no
    /// Contents dictionary, so both stay null until they are assigned.
    /// </summary>
    public ContainerContents(DSID containerID)
    {
      this.ContainerID = containerID;
    }

    private DSID _ContainerID;
    [DataMember]
    public DSID ContainerID
    {
      get { return _ContainerID; }
      set { _ContainerID = value; }
    }
    private ItemType _ContainerType;
      [DataMember]
      public ItemType ContainerType
      {
          get {return _ContainerType; }
          set {_ContainerType = value;  }
      }
      private LocatorType _LocatorsType;

      [DataMember]
      public LocatorType LocatorsType
      {
        get { return _LocatorsType; }
        set { _LocatorsType = value; }
      }

    private Range _Range;
    [DataMember]
    public Range Range
    {
      get { return _Range; }
      set { _Range = value; }
    }

    private Dictionary<int, Item> _Contents;
    [DataMember]
    public Dictionary<int, Item> Contents
    {
      get { return _Contents; }
      set { _Contents = value; }
    }

  }
}
