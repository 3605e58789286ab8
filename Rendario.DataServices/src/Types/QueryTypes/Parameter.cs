using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// A Parameter represents a column based field of the target query entity. The target query entity is specified
    /// in the Parameters property of a target query.
    /// </summary>
    [DataContract]
    [KnownType(typeof (BooleanParameter))]
    [KnownType(typeof (ByteArrayParameter))]
    [KnownType(typeof (DatetimeParameter))]
    [KnownType(typeof (DSCollectionParameter))]
    [KnownType(typeof (DSIDParameter))]
    [KnownType(typeof (FloatParameter))]
    [KnownType(typeof (GuidParameter))]
    [KnownType(typeof (IdentifyingNumberParameter))]
    [KnownType(typeof (IntParameter))]
    [KnownType(typeof (StringParameter))]
    [KnownType(typeof (XmlParameter))]
    [KnownType(typeof(ActivityExecDtmParameter))]
    [KnownType(typeof(ActivityExecIDParameter))]
    [KnownType(typeof(ActivityExecNodeNameParameter))]
    [KnownType(typeof(ActivityExecStatusDtmParameter))]
    [KnownType(typeof(ActivityExecTypeIDParameter))]
    [KnownType(typeof(ActivityExecutionStatusParameter))]
    [KnownType(typeof(ActivityGuidParameter))]
    [KnownType(typeof(ActivityIDParameter))]
    [KnownType(typeof (ActivityNameParameter))]
    [KnownType(typeof(ActivityPropertyTypeListParameter))]
    [KnownType(typeof(ActivityTypeIDParameter))]
    [KnownType(typeof(ActivityTypeIDListParameter))]
    [KnownType(typeof(ActivityVersionGuidParameter))]
    [KnownType(typeof(ActivityVersionIDParameter))]
    [KnownType(typeof(AfterActivityUniqueNamesParameter))]
    [KnownType(typeof(AgentIDParameter))]
    [KnownType(typeof(AgentTypeIDParameter))]
    [KnownType(typeof(AlignmentSiteListIDParameter))]
    [KnownType(typeof(ApplicationScopeIDParameter))]
    [KnownType(typeof(BaseFileNameParameter))]
    [KnownType(typeof(BatchIDParameter))]
    [KnownType(typeof(BeforeActivityUniqueNamesParameter))]
    [KnownType(typeof(CachedFileIDParameter))]
    [KnownType(typeof(Container_CustomUniqueIdParameter))]
    [KnownType(typeof(CreatedDatetimeParameter))]
    [KnownType(typeof(CreatedOrStatusEndDtmParameter))]
    [KnownType(typeof(CreatedOrStatusStartDtmParameter))]
    [KnownType(typeof (CustomUniqueIdentifierParameter))]
    [KnownType(typeof(DBIDParameter))]
    [KnownType(typeof(DBIDListParameter))]
    [KnownType(typeof(DescriptionParameter))]
    [KnownType(typeof(DieIDParameter))]
    [KnownType(typeof(ElementGroupIDParameter))]
    [KnownType(typeof(EndDtmParameter))]
    [KnownType(typeof(EventPropertyTypeIDParameter))]
    [KnownType(typeof(EventPropertyTypeIDListParameter))]
    [KnownType(typeof(EventPropertyTypeListParameter))]
    [KnownType(typeof (ExcludeChildSampleIDsParameter))]
    [KnownType(typeof(ExcludeJobActivitiesParameter))]
    [KnownType(typeof (ExcludeRecipeActivitiesParameter))]
    [KnownType(typeof(ExcludeSampleImagesParameter))]
    [KnownType(typeof(ExcludeSiteActivitiesParameter))]
    [KnownType(typeof(ExecutedDtmParameter))]
    [KnownType(typeof(FileIDParameter))]
    [KnownType(typeof(FileIDListParameter))]
    [KnownType(typeof(FileInsertedDtmParameter))]
    [KnownType(typeof(FileTypeIDParameter))]
    [KnownType(typeof (FilterAgentIDParameter))]
    [KnownType(typeof(FirstNameParameter))]
    [KnownType(typeof(GridIDParameter))]
    [KnownType(typeof(IncludeAggregatesParameter))]
    [KnownType(typeof(IncludeAllParameter))]
    [KnownType(typeof(IncludeAllFailuresParameter))]
    [KnownType(typeof(IncludeMinimalDataParameter))]
    [KnownType(typeof(InputElementIDParameter))]
    [KnownType(typeof(InstrumentConfigurationNameParameter))]
    [KnownType(typeof(InstrumentIDParameter))]
    [KnownType(typeof(InstrumentIDListParameter))]
    [KnownType(typeof(InstrumentListParameter))]
    [KnownType(typeof(InvertTagsFilterParameter))]
    [KnownType(typeof(IsActiveParameter))]
    [KnownType(typeof (IsSystemParameter))]
    [KnownType(typeof (IsTopPerToolParameter))]
    [KnownType(typeof(Item_CustomUniqueIDParameter))]
    [KnownType(typeof(ItemIDParameter))]
    [KnownType(typeof(ItemTypeParameter))]
    [KnownType(typeof(ItemTypeIDParameter))]
    [KnownType(typeof (JobActivityExecIDParameter))]
    [KnownType(typeof(JobNameParameter))]
    [KnownType(typeof(JobNumberIdentifierParameter))]
    [KnownType(typeof(LastNameParameter))]
    [KnownType(typeof(LatestOnlyParameter))]
    [KnownType(typeof (LatestStatusDtmParameter))]
    [KnownType(typeof(LatestStatusLowerBoundDtmParameter))]
    [KnownType(typeof(LocationNameParameter))]
    [KnownType(typeof(LoginNameParameter))]
    [KnownType(typeof(LotIDParameter))]
    [KnownType(typeof(MatchAllTagsParameter))]
    [KnownType(typeof(MetadataCustomPropertyTypesParameter))]
    [KnownType(typeof (NodeLabelParameter))]
    [KnownType(typeof(NodeNameParameter))]
    [KnownType(typeof(ObservedDtmParameter))]
    [KnownType(typeof (OffsetXParameter))]
    [KnownType(typeof (OffsetYParameter))]
    [KnownType(typeof(ParentIDParameter))]
    [KnownType(typeof(ProcessRoleIDParameter))]
    [KnownType(typeof(ProcessRoleIDListParameter))]
    [KnownType(typeof(ProcessSiteListIDParameter))]
    [KnownType(typeof (RecipeActivityExecIDParameter))]
    [KnownType(typeof (RecipeActivityExecIDListParameter))]
    [KnownType(typeof(RecipeNameParameter))]
    [KnownType(typeof(RecursionDepthParameter))]
    [KnownType(typeof(ReportingRoleIDParameter))]
    [KnownType(typeof (RoleIDParameter))]
    [KnownType(typeof(RoleNameParameter))]
    [KnownType(typeof(RootActivityExecIDParameter))]
    [KnownType(typeof(RootActivityExecLotIDParameter))]
    [KnownType(typeof(RootActivityExecNodeNameParameter))]
    [KnownType(typeof(RootActivityExecStatusDtmParameter))]
    [KnownType(typeof(RootActivityExecTrackingIDParameter))]
    [KnownType(typeof(RootActivityExecWaferIDParameter))]
    [KnownType(typeof(RootActivityTypeIDParameter))]
    [KnownType(typeof (RotationParameter))]
    [KnownType(typeof(SampleIDParameter))]
    [KnownType(typeof (SecondsParameter))]
    [KnownType(typeof (SecurableIDParameter))]
    [KnownType(typeof(SelectedTagsParameter))]
    [KnownType(typeof(SiteActivityExecIDParameter))]
    [KnownType(typeof(SiteActivityExecNodeNameParameter))]
    [KnownType(typeof(SiteActivityExecStatusDtmParameter))]
    [KnownType(typeof(SiteLocationNameParameter))]
    [KnownType(typeof (SiteLocationOffsetXParameter))]
    [KnownType(typeof (SiteLocationOffsetYParameter))]
    [KnownType(typeof(SlotMapXmlParameter))]
    [KnownType(typeof(StartDtmParameter))]
    [KnownType(typeof(StartedDtmParameter))]
    [KnownType(typeof(StatusIsTerminalParameter))]
    [KnownType(typeof(StatusUpdatedDatetimeParameter))]
    [KnownType(typeof (SysConfigScopeIDParameter))]
    [KnownType(typeof (TiltAlphaParameter))]
    [KnownType(typeof (TiltBetaParameter))]
    [KnownType(typeof (TopNParameter))]
    [KnownType(typeof (TrackingIDParameter))]
    [KnownType(typeof(UpdCacheParameter))]
    [KnownType(typeof(UserNameParameter))]
    [KnownType(typeof (VisibilityProfileTypeIDParameter))]
    [KnownType(typeof (WaferIDParameter))]
    [KnownType(typeof (XParameter))]
    [KnownType(typeof (YParameter))]
    [KnownType(typeof (ZParameter))]
    public class Parameter
    {
        #region Public Members
        // This is the serialized backing field for Name. It is internal so the data contract can
        // carry it while the public surface stays the Name property.
        [DataMember]
        internal string _name;

        // This is serialized with the contract, but no member shown here reads or sets it.
        [DataMember]
        internal int _id;

        // This is null on a plain Parameter, because only the typed subclasses assign an operator
        // set in their constructors.
        [DataMember]
        internal ParameterOperators _operators;

        /// <summary>
        /// Describes the public, or private, accessibility of the target result.
        /// </summary>
        [DataMember]
        internal ParameterConfigurationScope _scope;

        /// <summary>
        /// Constructor
        /// </summary>
        public Parameter() {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="type">The type of the parameter.</param>
        public Parameter(string name, ParameterType type)
        {
            // Subclasses override Type with a fixed getter, so this assignment only affects plain
            // Parameter instances.
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="type">The type of the parameter.</param>
        /// <param name="role">The role of the parameter.</param>
        public Parameter(string name, ParameterType type, ParameterRole role)
        {
            Name = name;
            Role = role;
            Type = type;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The name of the parameter.</param>
        /// <param name="type">The type of the parameter.</param>
        /// <param name="role">The role of the parameter.</param>
        /// <param name="scope">The scope of the parameter.</param>
        public Parameter(string name, ParameterType type, ParameterRole role, ParameterConfigurationScope scope)
        {
            Name = name;
            Role = role;
            Type = type;
            // The scope is written to the field directly, because ConfigurationScope exposes only
            // a getter. This constructor is the only public way to set it.
            _scope = scope;
        }

        /// <summary>
        /// The custom property name of the current parameter.
        /// </summary>
        [DataMember]
        public string CustomPropertyName { get; set; }

        /// <summary>
        /// The name of the Parameter.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The type of Parameter.
        /// </summary>
        [DataMember]
        virtual public ParameterType Type { get; set;}

        /// <summary>
        /// Indicates if this parameter is a return or search parameter.
        /// </summary>
        [DataMember]
        public ParameterRole Role { get; set; }

        /// <summary>
        /// Override the ToString() method to return the name of the Parameter.
        /// This is for debugging purposes.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This returns null when no name has been set.
            return _name;
        }

        /// <summary>
        /// The query operators enabled with this parameter.
        /// </summary>
        public ParameterOperators Operators
        {
            // This is null for a plain Parameter. Typed subclasses hide this property with one
            // that returns the concrete operator class.
            get { return _operators; }
        }

        /// <summary>
        /// The scope of the parameter.
        /// </summary>
        public ParameterConfigurationScope ConfigurationScope
        {
            get { return _scope; }
        }
        #endregion Public Members

        #region Internal Methods
        // The base implementation accepts any argument. Each typed subclass overrides it to check
        // the operator first and then the compare values.
        internal virtual void Validate(Argument argument)
        {
            
        }

        #endregion Internal Methods
    }

    /// <summary>
    /// Container for operators that are supported against a 
    /// parameter of a specified type.
    /// </summary>
    [DataContract]
    public class ParameterOperators : System.Collections.Generic.IEnumerable<Operator>
    {
        /// <summary>
        /// This list is the single source for Contains checks, enumeration and Count.
        /// DataContractSerializer does not run constructors or field initializers, so after
        /// deserialization the contents come from the serialized data alone.
        /// </summary>
        [DataMember]
        internal readonly System.Collections.Generic.List<Operator> _operatorsList = new System.Collections.Generic.List<Operator>();

        #region Public Methods
        /// <summary>
        /// Implements the IEnumerable interface.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerator<Operator> GetEnumerator()
        {
            // Enumeration yields the operators in the order the subclass constructor added them.
            return _operatorsList.GetEnumerator();
        }

        /// <summary>
        /// Implements the IEnumerable interface.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The number of operators provided in this instance.
        /// It may vary based on the type of parameter.
        /// </summary>
        public int Count
        {
            // This is zero for a bare ParameterOperators, since only subclass constructors add
            // entries.
            get { return _operatorsList.Count; }
        }
        #endregion Public Methods
    }

    /// <summary>
    /// Represents a Discrete Set ID parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DiscreteOperators))]
    public class DSIDParameter : Parameter
    {
        #region Public Members
        /// <summary>
        /// Constructor
        /// </summary>
        public DSIDParameter()
        {
            // The operator set is chosen here and nowhere else. The KnownType on this class lets
            // the serializer carry _operators as DiscreteOperators instead of the base type.
            _operators = new DiscreteOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            // Type is fixed for this kind. Assigning it through the base constructor or setter
            // does not change what this getter returns.
            get { return ParameterType.DSID; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public DiscreteOperators Operators
        {
            // This hides the base Operators with a typed view. The "as" cast yields null if
            // _operators holds a different operator class.
            get { return _operators as DiscreteOperators; }
        }
        #endregion Public Members

        #region Internal Members

        internal override void Validate(Argument argument)
        {
            // The operator must be one of those the constructor placed in _operatorsList. Contains
            // uses the default equality of Operator, so an operator that is not in this
            // parameter's set is rejected before the value checks run.
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            // Only InList and NotInList may carry more than one compare value. An empty
            // CompareValue passes this check, and so does a single value with a list operator.
            // CompareValue must not be null, because Count is read without a guard.
            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
        }
     
        #endregion Internal Members
    }

    /// <summary>
    /// Represents a String parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(StringOperators))]
    public class StringParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public StringParameter()
        {
            // StringOperators is the only set containing Like and NotLike, so pattern matching is
            // available only for string parameters.
            _operators = new StringOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.String; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public StringOperators Operators
        {
            get { return _operators as StringOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a Guid parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DiscreteOperators))]
    public class GuidParameter : Parameter
    {
        #region Public Members
        /// <summary>
        /// Constructor
        /// </summary>
        public GuidParameter()
        {
            // Guid parameters share the discrete operator set with DSID and IdentifyingNumber
            // parameters, but only this class also checks each value's format.
            _operators = new DiscreteOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Guid; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public DiscreteOperators Operators
        {
            get { return _operators as DiscreteOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");

            // Each value is checked on its own. The first value that fails stops validation, and
            // later values are not examined.
            foreach (string s in argument.CompareValue)
            {
                Guid g;

                // The Guid constructor throws for text it cannot parse. The catch turns any such
                // failure, including a null entry, into a FormatException that quotes the value.
                try
                {
                    g = new Guid(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected Guid type.", s));
                }
                // A value that parses but equals Guid.Empty is still rejected, with an
                // ArgumentException instead of a FormatException.
                if (g == Guid.Empty)
                    throw new ArgumentException("Value must be a valid Guid.");
            }
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a IdentifyingNumber parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DiscreteOperators))]
    public class IdentifyingNumberParameter : Parameter
    {
        #region Public Members
        /// <summary>
        /// Constructor
        /// </summary>
        public IdentifyingNumberParameter()
        {
            // Identifying numbers use discrete operators, not numeric ones, so range comparisons
            // such as GreaterThan are rejected.
            _operators = new DiscreteOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.IdentifyingNumber; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public DiscreteOperators Operators
        {
            get { return _operators as DiscreteOperators; }
        }
        #endregion Public Members

        #region Internal Members

        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
 
            // Every compare value must parse as a 64-bit integer. The parsed number is discarded;
            // only success or failure matters.
            foreach (string s in argument.CompareValue)
            {
                try
                {
                    // Int64.Parse uses the current culture and accepts surrounding white space and
                    // a leading sign. For example, " -42" passes, while "4.2" and
                    // "9223372036854775808" (one past Int64.MaxValue) fail.
                    long i = Int64.Parse(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected Int64 type.", s));
                }
            }
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a Int parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(NumericOperators))]
    public class IntParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public IntParameter()
        {
            // Integer parameters use the numeric operator set, which allows ordering comparisons
            // but not InList.
            _operators = new NumericOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Int; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public NumericOperators Operators
        {
            get { return _operators as NumericOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");

            // Values are parsed as Int64, not Int32, so an IntParameter accepts numbers beyond the
            // int range. For example, "3000000000" passes here.
            foreach (string s in argument.CompareValue)
            {
                try
                {
                    // Any parse exception, whether format, overflow or a null entry, is reported
                    // as a FormatException naming the value.
                    long i = Int64.Parse(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected Int64 type.", s));
                }
            }
        }

        #endregion Internal Members

    }

    /// <summary>
    /// Represents a Float parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(NumericOperators))]
    public class FloatParameter : Parameter
    {
        #region Public Members
        /// <summary>
        /// Constructor
        /// </summary>
        public FloatParameter()
        {
            _operators = new NumericOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Float; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public NumericOperators Operators
        {
            get { return _operators as NumericOperators; }
        }
        #endregion Public Members
        
        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");

            foreach (string s in argument.CompareValue)
            {
                try
                {
                    // double.Parse uses the current culture. Whether "1,5" or "1.5" is accepted
                    // therefore depends on the thread's culture settings.
                    double d = double.Parse(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected Double type.", s));
                }
            }
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a Datetime parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(NumericOperators))]
    public class DatetimeParameter : Parameter
    {
        #region Public Members
        /// <summary>
        /// Constructor
        /// </summary>
        public DatetimeParameter()
        {
            // Dates reuse NumericOperators, so GreaterThan and LessThan apply to points in time.
            _operators = new NumericOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Datetime; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public NumericOperators Operators
        {
            get { return _operators as NumericOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");

            foreach (string s in argument.CompareValue)
            {
                try
                {
                    // DateTimeOffset.Parse uses the current culture. Text without an explicit
                    // offset takes the local offset, so "2000-01-31 12:00" is read as local time.
                    DateTimeOffset dateTime = DateTimeOffset.Parse(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected DateTimeOffset type.", s));
                }
            }
        }
        #endregion Internal Members
    }

    /// <summary>
    /// Represents a bool parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(BooleanOperators))]
    public class BooleanParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public BooleanParameter()
        {
            // Boolean parameters test truth or null. Equal is not in this set.
            _operators = new BooleanOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Boolean; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public BooleanOperators Operators
        {
            get { return _operators as BooleanOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            // Boolean values are not parsed. Only the operator and the value count are checked.
            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a byte[] parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ByteArrayOperators))]
    public class ByteArrayParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public ByteArrayParameter()
        {
            _operators = new ByteArrayOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.ByteArray; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public ByteArrayOperators Operators
        {
            get { return _operators as ByteArrayOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");

            foreach (string s in argument.CompareValue)
            {
                try
                {
                    // The value is encoded as UTF-16 and the bytes are discarded. Any exception
                    // from the encoding is rethrown as a FormatException that quotes the value.
                    System.Text.Encoding.Unicode.GetBytes(s);
                }
                catch
                {
                    throw new FormatException(string.Format("Input string \"{0}\" was not in a correct format. Expected byte[] type.", s));
                }
            }
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents an Xml parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(XmlOperators))]
    public class XmlParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public XmlParameter()
        {
            _operators = new XmlOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.Xml; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public XmlOperators Operators
        {
            get { return _operators as XmlOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            // XML compare values are not parsed. Only the operator and the value count are
            // checked.
            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
        }

        #endregion Internal Members
    }

    /// <summary>
    /// Represents a DSCollection parameter type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DSCollectionOperators))]
    public class DSCollectionParameter : Parameter
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public DSCollectionParameter()        
        {
            _operators = new DSCollectionOperators();
        }

        /// <summary>
        /// The type of parameter.
        /// </summary>
        public override ParameterType Type
        {
            get { return ParameterType.DSCollection; }
        }

        /// <summary>
        /// The set of query operators enabled with this parameter.
        /// </summary>
        public DSCollectionOperators Operators
        {
            get { return _operators as DSCollectionOperators; }
        }
        #endregion Public Members

        #region Internal Members
        internal override void Validate(Argument argument)
        {
            if (!_operators._operatorsList.Contains(argument.QueryOperator))
                throw new NotSupportedException("Query Operator is not supported for this Parameter type.");

            // DSCollectionOperators contains only Equal, so the list-operator exemption above
            // never applies. A DSCollection argument can carry at most one value.
            if (argument.CompareValue.Count > 1 && argument.QueryOperator != Operator.InList && argument.QueryOperator != Operator.NotInList)
                throw new NotSupportedException("More than one CompareValue was supplied which is not compatible with parameter or Operator type.");
        }

        #endregion
    }

    /// <summary>
    /// Represents the query operators that are enabled against a bool parameter.
    /// </summary>
    [DataContract]
    public class BooleanOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public BooleanOperators()
        {
            // Readonly field initializers run before the constructor body, so these fields already
            // hold their Operator values when they are added.
            _operatorsList.Add(IsFalse);
            _operatorsList.Add(IsTrue);
            _operatorsList.Add(NotNull);
            _operatorsList.Add(Null);
        }

        /// <summary>
        /// The IsFalse operator.
        /// </summary>
        [DataMember]
        public readonly Operator IsFalse = Operator.IsFalse;

        /// <summary>
        /// The IsTrue operator.
        /// </summary>
        [DataMember]
        public readonly Operator IsTrue = Operator.IsTrue;

        /// <summary>
        /// The NotNull operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotNull = Operator.NotNull;

        /// <summary>
        /// The Null operator.
        /// </summary>
        [DataMember]
        public readonly Operator Null = Operator.Null;

        #endregion Public Members
    }

    /// <summary>
    /// Represents the query operators that are enabled against a byte[] parameter.
    /// </summary>
    [DataContract]
    public class ByteArrayOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public ByteArrayOperators()
        {
            // Equality operators are added, plus null tests. Ordering comparisons are not part of
            // this set.
            _operatorsList.Add(Equal);
            _operatorsList.Add(NotEqual);
            _operatorsList.Add(NotNull);
            _operatorsList.Add(Null);
        }

        /// <summary>
        /// The Equal operator.
        /// </summary>
        [DataMember]
        public readonly Operator Equal = Operator.Equal;

        /// <summary>
        /// The NotEqual operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotEqual = Operator.NotEqual;

        /// <summary>
        /// The NotNull operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotNull = Operator.NotNull;

        /// <summary>
        /// The Null operator.
        /// </summary>
        [DataMember]
        public readonly Operator Null = Operator.Null;

        #endregion Public Members
    }

    /// <summary>
    /// Represents the query operators that are enabled against a discrete parameter.
    /// </summary>
    [DataContract]
    public class DiscreteOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public DiscreteOperators()
        {
            // Discrete parameters support equality, list membership and null tests in this order.
            // This is the only operator set here besides the string set that allows InList and
            // NotInList, so multi-value arguments are possible only for these kinds.
            _operatorsList.Add(Equal);
            _operatorsList.Add(InList);
            _operatorsList.Add(NotEqual);
            _operatorsList.Add(NotInList);
            _operatorsList.Add(NotNull);
            _operatorsList.Add(Null);
        }

        /// <summary>
        /// The Equal operator.
        /// </summary>
        [DataMember]
        public readonly Operator Equal = Operator.Equal;

        /// <summary>
        /// The InList operator.
        /// </summary>
        [DataMember]
        public readonly Operator InList = Operator.InList;

        /// <summary>
        /// The NotEqual operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotEqual = Operator.NotEqual;
         
        /// <summary>
        /// The NotInList operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotInList = Operator.NotInList;
        
        /// <summary>
        /// The NotNull operator.
        /// </summary>
        [DataMember]
        public readonly Operator NotNull = Operator.NotNull;

        /// <summary>
        /// The Null operator.
        /// </summary>
        [DataMember]
        public readonly Operator Null = Operator.Null;

        #endregion Public Members
    }

    /// <summary>
    /// Represents the query operators that are enabled against a DSCollection parameter.
    /// </summary>
    [DataContract]
    public class DSCollectionOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public DSCollectionOperators()
        {
            // Equal is the only operator added, so Count is 1 and every other operator fails
            // Validate.
            _operatorsList.Add(Equal);
        }

        /// <summary>
        /// The Equal operator.
        /// </summary>
        [DataMember]
        public readonly Operator Equal = Operator.Equal;
        #endregion Public Members
    }


    /// <summary>
    /// Represents the query operators that are enabled against a numeric parameter.
    /// </summary>
    [DataContract]
    public class NumericOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public NumericOperators()
        {
            // The numeric set is shared by Int, Float and Datetime parameters, which gives dates
            // the same range comparisons as numbers. It has no list operators, so these kinds take
            // at most one compare value.
            _operatorsList.Add(Equal);
            _operatorsList.Add(GreaterThan);
            _operatorsList.Add(GreaterThanOrEqual);
            _operatorsList.Add(LessThan);
            _operatorsList.Add(LessThanOrEqual);
            _operatorsList.Add(NotEqual);
            _operatorsList.Add(NotNull);
            _operatorsList.Add(Null);
        }

        /// <summary>
        /// The Equal operator.
        /// </summary>
        [DataMember ]
        public readonly Operator Equal = Operator.Equal;

        /// <summary>
        /// The GreaterThan operator.
        /// </summary>
        [DataMember ]
        public readonly Operator GreaterThan = Operator.GreaterThan;

        /// <summary>
        /// The GreaterThanOrEqual operator.
        /// </summary>
        [DataMember ]
        public readonly Operator GreaterThanOrEqual = Operator.GreaterThanOrEqual;

        /// <summary>
        /// The LessThan operator.
        /// </summary>
        [DataMember ]
        public readonly Operator LessThan = Operator.LessThan;

        /// <summary>
        /// The LessThanOrEqual operator.
        /// </summary>
        [DataMember ]
        public readonly Operator LessThanOrEqual = Operator.LessThanOrEqual;

        /// <summary>
        /// The NotEqual operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotEqual = Operator.NotEqual;

        /// <summary>
        /// The NotNull operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotNull = Operator.NotNull;

        /// <summary>
        /// The Null operator.
        /// </summary>
        [DataMember ]
        public readonly Operator Null = Operator.Null;

        #endregion Public Members
    }

    /// <summary>
    /// Represents the query operators that are enabled against a string parameter.
    /// </summary>
    [DataContract]
    public class StringOperators : ParameterOperators
    {
        #region Public Members

        /// <summary>
        /// Constructor
        /// </summary>
        public StringOperators()
        {
            // Strings add Like and NotLike to the discrete operators. The list follows the
            // alphabetical order used by the other operator sets.
            _operatorsList.Add(Equal);
            _operatorsList.Add(InList);
            _operatorsList.Add(Like);
            _operatorsList.Add(NotEqual);
            _operatorsList.Add(NotInList);
            _operatorsList.Add(NotLike);
            _operatorsList.Add(NotNull);
            _operatorsList.Add(Null);
        }

        /// <summary>
        /// The Equal operator.
        /// </summary>
        [DataMember ]
        public readonly Operator Equal = Operator.Equal;

        /// <summary>
        /// The InList operator.
        /// </summary>
        [DataMember ]
        public readonly Operator InList = Operator.InList;

        /// <summary>
        /// The Like operator.
        /// </summary>
        [DataMember ]
        public readonly Operator Like = Operator.Like;

        /// <summary>
        /// The NotEqual operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotEqual = Operator.NotEqual;

        /// <summary>
        /// The NotInList operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotInList = Operator.NotInList;

        /// <summary>
        /// The NotLike operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotLike = Operator.NotLike;

        /// <summary>
        /// The NotNull operator.
        /// </summary>
        [DataMember ]
        public readonly Operator NotNull = Operator.NotNull;

        /// <summary>
        /// The Null operator.
        /// </summary>
        [DataMember ]
        public readonly Operator Null = Operator.Null;

        #endregion Public Members
    }
}
