namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// To validate the result of the first two params based on the enum value 
    /// </summary>
    public enum ComparerIntEnum
    {
        /// <summary>
        /// Four outcomes for comparing two numeric values.
        /// </summary>
        Equal,
        NotEqual,
        GreaterThan,
        LessThan
    }
    /// <summary>
    /// To validate the result of the first two params based on the enum value 
    /// </summary>
    public enum ComparerEnum
    {
        /// <summary>
        /// Two outcomes for comparing two values for equality.
        /// </summary>
        Equal,
        NotEqual
    }

    /// <summary>
    /// Reference identity versus value equality between two objects.
    /// </summary>
    public enum CompareObjectEnum
    {
        ReferenceEqual,
        ReferenceNotEqual,
        ValueEquals
    }

    /// <summary>
    /// Base class of the Compare Rule
    /// </summary>
    public abstract class CompareRuleBase : BaseRule
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected CompareRuleBase()
        {
        }

    }
}
