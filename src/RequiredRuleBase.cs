namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// Base class of the Required Rule
    /// </summary>
    public abstract class RequiredRuleBase : BaseRule
    {        
        /// <summary>
        /// Constructor
        /// </summary>
        protected RequiredRuleBase()
        {
        }
    }
}
