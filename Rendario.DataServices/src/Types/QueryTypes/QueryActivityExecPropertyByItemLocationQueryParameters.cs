/*
 * Describes the inputs of a query that matches an activity execution property by item location.
 * The location is given by name, X/Y/Z, offsets and rotation, scoped by activity name and by root
 * lot and wafer IDs, and IncludeAll is also passed. Each construction appends eleven new parameter
 * objects to the inherited _paramsList, each tagged with a role. The class also exposes one
 * static, lazily repaired instance per parameter type. These statics are shared by all callers and
 * are separate objects from the list entries, so changing one does not touch the other.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    [DataContract]
    public class QueryActivityExecPropertyByItemLocationQueryParameters : QueryParameters
    {
        /// <summary>
        /// The entries are added in alphabetical order by type name, which is the order _paramsList
        /// holds them in. Eight of the eleven are tagged WhereClause; IncludeAll and the root lot
        /// and wafer IDs are tagged SetVariables.
        /// </summary>
        public QueryActivityExecPropertyByItemLocationQueryParameters()
            : base()
        {
            _paramsList.Add(new ActivityNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // IncludeAll gets SetVariables, not WhereClause, so any consumer that splits
            // _paramsList by Role handles it apart from the location filters.
            _paramsList.Add(new IncludeAllParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new LocationNameParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new OffsetXParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new OffsetYParameter()
            {
                Role = ParameterRole.WhereClause
            });
            // Here the root lot and wafer IDs are tagged SetVariables.
            // QuerySiteLocationByItemActivityExecQueryParameters tags the same two types
            // WhereClause, so the role depends on the query, not the parameter type.
            _paramsList.Add(new RootActivityExecLotIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RootActivityExecWaferIDParameter()
            {
                Role = ParameterRole.SetVariables
            });
            _paramsList.Add(new RotationParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new XParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new YParameter()
            {
                Role = ParameterRole.WhereClause
            });
            _paramsList.Add(new ZParameter()
            {
                Role = ParameterRole.WhereClause
            });
        }

        /// <summary>
        /// This is a static field, so there is one ActivityName object per process for this class.
        /// Its WhereClause role is set only by this initializer.
        /// </summary>
        private static ActivityNameParameter _activityName = new ActivityNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ActivityNameParameter ActivityName
        {
            get
            {
                // The rebuild is reached only after ActivityName has been set to null. The new
                // object gets no Role assignment, so it keeps whatever Role the type defaults to.
                if (_activityName == null)
                {
                    _activityName = new ActivityNameParameter();
                }
                return _activityName;
            }
            // Assigning here replaces the shared object for every caller at once. The
            // ActivityNameParameter already stored in any instance's _paramsList is unchanged.
            set
            {
                _activityName = value;
            }
        }

        private static IncludeAllParameter _includeAll = new IncludeAllParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static IncludeAllParameter IncludeAll
        {
            get
            {
                if (_includeAll == null)
                {
                    _includeAll = new IncludeAllParameter();
                }
                return _includeAll;
            }
            set
            {
                _includeAll = value;
            }
        }

        /// <summary>
        /// LocationName, like the coordinate parameters that follow, starts with WhereClause and
        /// keeps it only while the initializer-built object stays in place.
        /// </summary>
        private static LocationNameParameter _locationName = new LocationNameParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static LocationNameParameter LocationName
        {
            get
            {
                if (_locationName == null)
                {
                    _locationName = new LocationNameParameter();
                }
                return _locationName;
            }
            set
            {
                _locationName = value;
            }
        }

        private static OffsetXParameter _offsetX = new OffsetXParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static OffsetXParameter OffsetX
        {
            get
            {
                if (_offsetX == null)
                {
                    _offsetX = new OffsetXParameter();
                }
                return _offsetX;
            }
            set
            {
                _offsetX = value;
            }
        }

        private static OffsetYParameter _offsetY = new OffsetYParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static OffsetYParameter OffsetY
        {
            get
            {
                if (_offsetY == null)
                {
                    _offsetY = new OffsetYParameter();
                }
                return _offsetY;
            }
            set
            {
                _offsetY = value;
            }
        }

        /// <summary>
        /// The static lot ID default matches the constructor's entry in role (SetVariables), but it
        /// is a different object from that entry.
        /// </summary>
        private static RootActivityExecLotIDParameter _rootActivityExecLotID = new RootActivityExecLotIDParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static RootActivityExecLotIDParameter RootActivityExecLotID
        {
            get
            {
                if (_rootActivityExecLotID == null)
                {
                    _rootActivityExecLotID = new RootActivityExecLotIDParameter();
                }
                return _rootActivityExecLotID;
            }
            set
            {
                _rootActivityExecLotID = value;
            }
        }

        private static RootActivityExecWaferIDParameter _rootActivityExecWaferID = new RootActivityExecWaferIDParameter()
        {
            Role = ParameterRole.SetVariables
        };

        [DataMember]
        public static RootActivityExecWaferIDParameter RootActivityExecWaferID
        {
            get
            {
                if (_rootActivityExecWaferID == null)
                {
                    _rootActivityExecWaferID = new RootActivityExecWaferIDParameter();
                }
                return _rootActivityExecWaferID;
            }
            set
            {
                _rootActivityExecWaferID = value;
            }
        }

        private static RotationParameter _rotation = new RotationParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static RotationParameter Rotation
        {
            get
            {
                if (_rotation == null)
                {
                    _rotation = new RotationParameter();
                }
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }

        /// <summary>
        /// X, Y and Z each hold their own static WhereClause default. Setting one to null and
        /// reading it back yields a new object without that role.
        /// </summary>
        private static XParameter _x = new XParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static XParameter X
        {
            get
            {
                // The lazy repair is not guarded by any lock. The getter simply checks and assigns
                // the static field.
                if (_x == null)
                {
                    _x = new XParameter();
                }
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        private static YParameter _y = new YParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static YParameter Y
        {
            get
            {
                if (_y == null)
                {
                    _y = new YParameter();
                }
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        private static ZParameter _z = new ZParameter()
        {
            Role = ParameterRole.WhereClause
        };

        [DataMember]
        public static ZParameter Z
        {
            get
            {
                if (_z == null)
                {
                    _z = new ZParameter();
                }
                return _z;
            }
            set
            {
                _z = value;
            }
        }
    }
}
