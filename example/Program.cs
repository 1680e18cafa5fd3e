/*
 * Runs each rule of the library on sample values and prints one line per check, so the output
 * shows which inputs each rule accepts and which it rejects. Main builds each rule once, then
 * passes that rule's own properties back into each Validate call as arguments. The last block
 * points CustomAssemblyRule at the Checks class in this same assembly, first by names and then
 * through an XML description, so the names in those calls must match Checks and IsEven below.
 */
using System;
using System.Xml.Linq;
using PELTANIX.RulesEngine;

namespace Example
{
    /// <summary>
    /// Creates each rule of the library and prints its verdict on a good, a bad and an empty value.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // The first argument is the message and the second is the placeholder that the
            // three-argument Validate calls compare against; the two-argument calls are given no
            // compare value.
            RequiredRule required = new RequiredRule("Name is required", "Select");
            Show("RequiredRule", "Ann", required.Validate("Ann", required.ErrorMessage));
            Show("RequiredRule", "", required.Validate("", required.ErrorMessage));
            Show("RequiredRule, compare \"Select\"", "Red", required.Validate("Red", required.CompareValue, required.ErrorMessage));
            // A value equal to the compare value is the case expected to fail, as the rule tests
            // assert.
            Show("RequiredRule, compare \"Select\"", "Select", required.Validate("Select", required.CompareValue, required.ErrorMessage));

            // CustomRule takes the same arguments and gets the same four inputs, so its output can
            // be compared line by line with RequiredRule's.
            CustomRule custom = new CustomRule("Colour is required", "Select");
            Show("CustomRule", "Ann", custom.Validate("Ann", custom.ErrorMessage));
            Show("CustomRule", "", custom.Validate("", custom.ErrorMessage));
            Show("CustomRule, compare \"Select\"", "Red", custom.Validate("Red", custom.CompareValue, custom.ErrorMessage));
            Show("CustomRule, compare \"Select\"", "Select", custom.Validate("Select", custom.CompareValue, custom.ErrorMessage));

            // Arguments run maximum first, then minimum; with typeof(string) the bounds are a
            // length, so "abc" (3) lies in 2..5 and "abcdef" (6) does not.
            RangeRule length = new RangeRule(5, 2, "2 to 5 characters", typeof(string));
            Show("RangeRule string length 2..5", "abc", length.Validate("abc", length.MaxLength, length.MinLength, length.ErrorMessage, length.Type));
            Show("RangeRule string length 2..5", "abcdef", length.Validate("abcdef", length.MaxLength, length.MinLength, length.ErrorMessage, length.Type));
            Show("RangeRule string length 2..5", "", length.Validate("", length.MaxLength, length.MinLength, length.ErrorMessage, length.Type));
            // With a numeric type the same two bounds are read as values, so 42 lies in 1..100 and
            // 101 lies above it.
            RangeRule number = new RangeRule(100, 1, "1 to 100", typeof(int));
            Show("RangeRule int 1..100", "42", number.Validate("42", number.MaxLength, number.MinLength, number.ErrorMessage, number.Type));
            Show("RangeRule int 1..100", "101", number.Validate("101", number.MaxLength, number.MinLength, number.ErrorMessage, number.Type));
            // For DateTime the bounds are passed as text, and the checked values use a different
            // date format from the bounds.
            RangeRule date = new RangeRule("12/31/2020", "01/01/2020", "A date in 2020", typeof(DateTime));
            Show("RangeRule date 01/01/2020..12/31/2020", "2020-06-15", date.Validate("2020-06-15", date.MaxLength, date.MinLength, date.ErrorMessage, date.Type));
            Show("RangeRule date 01/01/2020..12/31/2020", "2021-01-01", date.Validate("2021-01-01", date.MaxLength, date.MinLength, date.ErrorMessage, date.Type));

            // The pattern is anchored at both ends, so "12a45" fails; without anchors a partial
            // match would be enough, as the rule tests show.
            RegExRule regEx = new RegExRule(@"^\d{5}$", "Five digits");
            Show("RegExRule ^\\d{5}$", "12345", regEx.Validate("12345", regEx.Expression, regEx.ErrorMessage));
            Show("RegExRule ^\\d{5}$", "12a45", regEx.Validate("12a45", regEx.Expression, regEx.ErrorMessage));
            Show("RegExRule ^\\d{5}$", "", regEx.Validate("", regEx.Expression, regEx.ErrorMessage));

            // This program's own assembly, Example.dll, is the plug-in; its class Checks holds the check.
            CustomAssemblyRule plugIn = new CustomAssemblyRule();
            // Describes the same plug-in as the by-name calls below; an empty Path names no
            // subfolder.
            XElement checks = XElement.Parse("<Assembly><Name>Example</Name><ClassName>Checks</ClassName><MethodName>IsEven</MethodName><Path></Path><NameSpace>Example</NameSpace></Assembly>");
            // Arguments are the assembly, class and method names, then the array handed to the
            // method; 4 is even, so IsEven answers true.
            Show("CustomAssemblyRule Example.Checks.IsEven", "4", plugIn.Validate("Example", "Checks", "IsEven", new object[] { 4 }));
            Show("CustomAssemblyRule Example.Checks.IsEven", "3", plugIn.Validate("Example", "Checks", "IsEven", new object[] { 3 }));
            Show("CustomAssemblyRule from XML", "4", plugIn.Validate(checks, new object[] { 4 }));
            Show("CustomAssemblyRule from XML", "3", plugIn.Validate(checks, new object[] { 3 }));
        }

        /// <summary>
        /// Prints, for example, RequiredRule "Ann": True.
        /// </summary>
        private static void Show(string rule, string value, bool result)
        {
            Console.WriteLine(rule + " \"" + value + "\": " + result);
        }
    }

    /// <summary>
    /// The plug-in class that CustomAssemblyRule finds in this program's assembly.
    /// </summary>
    public class Checks
    {
        /// <summary>
        /// Target of the plug-in calls in Main: 4 % 2 is 0, giving true, and 3 % 2 is 1, giving
        /// false.
        /// </summary>
        public bool IsEven(int n)
        {
            return n % 2 == 0;
        }
    }
}
