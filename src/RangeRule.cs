using System;
using System.Globalization;

namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// To validate the length of the provided string against the max and min value
    /// </summary>
    public class RangeRule : BaseRule
    {
        #region Members
        /// <summary>
        /// Member variable to store the passed max length
        /// </summary>
        private object _maxValue;
        /// <summary>
        /// Member variable to store the passed min length
        /// </summary>
        private object _minValue;
        /// <summary>
        /// Member variable to store the passed value
        /// </summary>
        private object _value;
        /// <summary>
        /// Fields set here are not read by Validate, which takes all its inputs as arguments.
        /// </summary>
        private string _errorMessage = "Input is of in-correct Length";
        private Type _type;
        #endregion

        #region Constructors
        /// <summary>
        /// To validate the length of the provided string against the max and min value
        /// </summary>
        public RangeRule(object MaxLength, object MinLength, string ErrorMessage,Type type)
        {
            this._maxValue = MaxLength;
            this._minValue = MinLength;
            this._errorMessage = ErrorMessage;
            this._type = type;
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
        /// Getter/Setter for the MaxLength
        /// </summary>
        public object MaxLength
        {
            get { return this._maxValue; }
            set { _maxValue = value; }
        }

        /// <summary>
        /// Getter/Setter for the MinLength
        /// </summary>
        public object MinLength
        {
            get { return this._minValue; }
            set { _minValue = value; }
        }

        /// <summary>
        /// Getter/Setter for the Value
        /// </summary>
        public object Value
        {
            get { return this._value; }
            set { _value = value; }
        }

        public Type Type
        {
            get { return this._type; }
            set { _type = value; }
        }

        #endregion

        #region Validate Methods
        /// <summary>
        /// To validate the Min and Max length of the value length
        /// </summary>
        public bool Validate(string value, object MaxLength, object MinLength, string ErrorMessage,Type type)
        {
             // Type chooses the meaning of the bounds: string length for text, numeric range for
             // whole numbers, date range for dates. Any other type always passes.
             if (type ==typeof(string))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Length is measured after trimming, so "  ab " has length 2; bounds go
                    // through Convert.ToInt16, so limits above 32767 throw.
                    if ((value.Trim().Length < Convert.ToInt16(MinLength)) || (value.Trim().Length > Convert.ToInt16(MaxLength)))
                        return false;
                }
            }
            else if (type == typeof(short) || type == typeof(short?))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Non-numeric text or a value outside Int16 range fails.
                    if (!short.TryParse(value, out short number) || number < Convert.ToInt16(MinLength) || number > Convert.ToInt16(MaxLength))
                        return false;
                }

            }
            else if (type == typeof(int) || type == typeof(int?))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (!int.TryParse(value, out int number) || number < Convert.ToInt32(MinLength) || number > Convert.ToInt32(MaxLength))
                        return false;
                }

            }
            else if (type == typeof(long) || type == typeof(long?))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (!long.TryParse(value, out long number) || number < Convert.ToInt64(MinLength) || number > Convert.ToInt64(MaxLength))
                        return false;
                }

            }
            else if (type == typeof(DateTime) || type == typeof(DateTime?))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Bounds are parsed as en-US dates (e.g. "12/31/2020"), but value uses the
                    // current culture, so both must agree on the format.
                    if (!DateTime.TryParse(value, out DateTime date) || date < Convert.ToDateTime(MinLength, new CultureInfo("en-US")) || date > Convert.ToDateTime(MaxLength, new CultureInfo("en-US")))
                        return false;
                }

            }      
            // An empty or null value passes every type; combine with RequiredRule to demand a
            // value.
            return true;
        }
        #endregion
    }

}
