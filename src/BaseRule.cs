namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// Abstract rule for the custom validation
    /// </summary>
    public abstract class BaseRule
    {
        /// <summary>
        /// Default message shared by every rule, shown when no rule-specific one is set.
        /// </summary>
        private string _invalidData = "Data Invalid";        
        public BaseRule()
        {
        }

        /// <summary>
        /// Getter/Setter for the invalid data
        /// </summary>
        public string InvalidData
        {
            get { return this._invalidData; }
            set { _invalidData = value; }
        }
    }
}
