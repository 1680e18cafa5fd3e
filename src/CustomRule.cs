using System;

namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// To validate the provided string with a comparable string value or else return error message 
    /// </summary>
    public class CustomRule : BaseRule
    {
        #region Members
        /// <summary>
        /// Member variable to store the passed Error Message
        /// </summary>
        private string _errorMessage = "Data Required for the Field";
        /// <summary>
        /// Kept for callers but not read by Validate, which uses its own CompareValue argument.
        /// </summary>
        private string _compareValue = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor to initialize the error message
        /// </summary>
        public CustomRule(string ErrorMessage, string CompareValue)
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
            // The ErrorMessage argument is ignored; only null or empty fails.
            if (string.IsNullOrEmpty(value))
                return false;
            return true;
        }

        /// <summary>
        /// To validate the provided string value with the compare value and see how it is compared against the compare value
        /// </summary>
        public bool Validate(string value, string CompareValue, string ErrorMessage)
        {
            // Fails when value is empty, or when it equals the compare value exactly (ordinal,
            // case-sensitive). A null CompareValue with a non-empty value passes.
            if (string.IsNullOrEmpty(value))
                return false;
            if (CompareValue != string.Empty && value.Equals(CompareValue))
                return false;
            return true;
        }



        #endregion
    }
}
