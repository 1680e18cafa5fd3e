using System.Text.RegularExpressions;

namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// To validate the passed value with the expression provided
    /// </summary>
    public class RegExRule : BaseRule
    {
        #region Members
        /// <summary>
        /// Member variable to store the passed expression
        /// </summary>
        private string _expression = string.Empty;
        /// <summary>
        /// Both this field and the stored expression are unused by Validate, which takes its
        /// pattern as an argument.
        /// </summary>
        private string _errorMessage = "The input doesn't match the defined criteria";
        #endregion

        #region Constructors
        /// <summary>
        /// To validate the passed value with the expression provided and assign to member variable
        /// </summary>
        public RegExRule(string expression)
        {
            this._expression = expression;
        }

        /// <summary>
        /// To  use the RegEx rule engine class with mulitple overload constructor
        /// </summary>
        public RegExRule(string expression, string ErrorMessage)
        {
            this._expression = expression;
            this._errorMessage = ErrorMessage;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Getter for the Expression
        /// </summary>
        public string Expression
        {
            get { return this._expression; }
        }

        /// <summary>
        /// Getter/Setter for the ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set { _errorMessage = value; }
        }
        #endregion

        #region Validate Methods
        /// <summary>
        /// To validate the passed value with the expression provided
        /// </summary>
        public bool Validate(string value, string Expression, string ErrorMessage)
        {
            // Empty value or empty pattern passes; IsMatch succeeds on any partial match unless
            // the pattern is anchored with ^ and $. An invalid pattern throws ArgumentException.
            if ((!string.IsNullOrEmpty(value)) && (!string.IsNullOrEmpty(Expression)))
                if (!new Regex(Expression).IsMatch(value))
                    return false;
            return true;
        }
        #endregion
    }
}
