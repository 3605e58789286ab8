namespace Rendario.DataServices.Types.QueryTypes
{
    /// <summary>
    /// The comparisons an argument of a query can make.
    /// </summary>
    public enum Operator : int
    {
        Equal = 0,
        NotEqual = 1,
        GreaterThan = 2,
        GreaterThanOrEqual = 3,
        LessThan = 4,
        LessThanOrEqual = 5,
        InList = 6,
        NotInList = 7,
        Like = 8,
        NotLike = 9,
        Null = 10,
        NotNull = 11,
        IsTrue = 12,
        IsFalse = 13
    }
}
