using System;

namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// To validate the provided string and see if the string has the value or not to return error message 
    /// </summary>
    public class RequiredRule : RequiredRuleBase
    {
        #region Members
        /// <summary>
        /// Member variable to store the passed Error Message
        /// </summary>
        private string _errorMessage = "Data Required for the Field";        
        /// <summary>
        /// Only used through the property; Validate takes its own CompareValue argument.
        /// </summary>
        private string _compareValue = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// No parameter constructor. Assigning the base classes message 
        /// </summary>
        public RequiredRule()
        {
        }

        /// <summary>
        /// Constructor to initialize the error message
        /// </summary>
        public RequiredRule(string ErrorMessage)
        {
            this._errorMessage = ErrorMessage;
        }

        /// <summary>
        /// Constructor to initialize the error message
        /// </summary>
        public RequiredRule(string ErrorMessage,string CompareValue)
        {
            this._errorMessage = ErrorMessage;
            this._compareValue = CompareValue;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Getter/Setter for the ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Getter/Setter for the CompareValue
        /// </summary>
        public string CompareValue
        {
            get { return this._compareValue; }
            set { _compareValue = value; }
        }
        #endregion

        #region Validate Methods
        /// <summary>
        /// To validate the provided string have datarequiredvalidation or else return error message 
        /// </summary>
        public bool Validate(string value, string ErrorMessage)
        {
            // Null or empty fails; whitespace alone passes. The ErrorMessage argument is not used.
            if (string.IsNullOrEmpty(value))
                return false;            
            return true;
        }

        /// <summary>
        /// To validate the provided string value with the compare value and see how it is compared against the compare value
        /// </summary>
        public bool Validate(string value, string CompareValue, string ErrorMessage)
        {
            // Fails when value is empty, or when it exactly equals the compare value, so
            // CompareValue can name a placeholder that counts as no entry.
            if (string.IsNullOrEmpty(value))
                return false;
            if (CompareValue != string.Empty && value.Equals(CompareValue))
                return false;
            return true; 
        }


        
        #endregion
    }

}
