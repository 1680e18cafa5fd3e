/*
 * Tests the value rules with fixed inputs, each asserting the verdict on an accepted and a
 * rejected value, plus edge cases: empty or null entries, a placeholder compare value, types
 * RangeRule does not handle, and empty or unanchored regex patterns. The rules are called through
 * Validate overloads that receive the limits, pattern and message as arguments, usually taken back
 * from the rule's own properties.
 */
using System;
using PELTANIX.RulesEngine;
using Xunit;

namespace RulesEngine.Tests
{
    public class RuleTests
    {
        [Fact]
        public void RequiredRule_FailsOnNoEntryOrThePlaceholder()
        {
            RequiredRule rule = new RequiredRule("Required", "Select");
            Assert.True(rule.Validate("Ann", rule.ErrorMessage));
            Assert.False(rule.Validate("", rule.ErrorMessage));
            Assert.True(rule.Validate("Red", rule.CompareValue, rule.ErrorMessage));
            Assert.False(rule.Validate("Select", rule.CompareValue, rule.ErrorMessage));
            // An empty value fails even when a compare value is given, so the three-argument check
            // covers both no entry and the placeholder.
            Assert.False(rule.Validate("", rule.CompareValue, rule.ErrorMessage));
        }

        [Fact]
        public void CustomRule_FailsOnNoEntryOrThePlaceholder()
        {
            CustomRule rule = new CustomRule("Required", "Select");
            Assert.True(rule.Validate("Ann", rule.ErrorMessage));
            // null, and not just the empty string, counts as no entry here.
            Assert.False(rule.Validate(null, rule.ErrorMessage));
            Assert.True(rule.Validate("Red", rule.CompareValue, rule.ErrorMessage));
            Assert.False(rule.Validate("Select", rule.CompareValue, rule.ErrorMessage));
            Assert.False(rule.Validate("", rule.CompareValue, rule.ErrorMessage));
        }

        [Fact]
        public void RequiredAndCustomRule_FailWhenValueAndCompareValueAreEmpty_PassOnWhitespace()
        {
            RequiredRule required = new RequiredRule();
            CustomRule custom = new CustomRule("Required", "");
            // With value and compare value both empty, the no-entry case and the
            // equals-placeholder case coincide, and the result is still false.
            Assert.False(required.Validate("", "", ""));
            Assert.False(custom.Validate(null, null, ""));
            // A single space is accepted, so whitespace alone is not treated as no entry.
            Assert.True(required.Validate(" ", ""));
            Assert.True(custom.Validate(" ", "Select", ""));
        }

        [Theory]
        [InlineData(typeof(string), 5, 2, "abc", "abcdef")]
        [InlineData(typeof(short), 100, 1, "42", "101")]
        [InlineData(typeof(int), 100000, 1, "42", "100001")]
        [InlineData(typeof(long), 5000000000L, 1, "4000000000", "5000000001")]
        [InlineData(typeof(DateTime), "12/31/2020", "01/01/2020", "2020-06-15", "2021-01-01")]
        public void RangeRule_ChecksTheRangeThatItsTypeChooses(Type type, object max, object min, string good, string bad)
        {
            // Bounds are passed as object, so the same constructor takes numbers for length and
            // numeric types and strings for DateTime.
            RangeRule rule = new RangeRule(max, min, "Out of range", type);
            Assert.True(rule.Validate(good, rule.MaxLength, rule.MinLength, rule.ErrorMessage, rule.Type));
            Assert.False(rule.Validate(bad, rule.MaxLength, rule.MinLength, rule.ErrorMessage, rule.Type));
        }

        [Fact]
        public void RangeRule_PassesAnEmptyValueAndAnUnknownType_FailsBelowTheMinimumAndOnText()
        {
            RangeRule rule = new RangeRule(5, 2, "Out of range", typeof(string));
            // Each call here passes its own bounds and type instead of the rule's properties;
            // empty input passes even for int.
            Assert.True(rule.Validate("", 5, 2, "", typeof(int)));
            // bool is a type the rule does not handle, so an eight-character value outside 2..5
            // still passes.
            Assert.True(rule.Validate("abcdefgh", 5, 2, "", typeof(bool)));
            // The raw length is 4, inside 2..5, yet the expected result is false, so the length
            // measured is not the raw one.
            Assert.False(rule.Validate(" a  ", 5, 2, "", typeof(string)));
            // A date one day before the minimum fails.
            Assert.False(rule.Validate("2019-12-31", "12/31/2020", "01/01/2020", "", typeof(DateTime)));
            // Text that cannot be read as the target type fails for every numeric type and for
            // DateTime.
            Assert.False(rule.Validate("abc", 5, 2, "", typeof(short)));
            Assert.False(rule.Validate("abc", 5, 2, "", typeof(int)));
            Assert.False(rule.Validate("abc", 5, 2, "", typeof(long)));
            Assert.False(rule.Validate("abc", "12/31/2020", "01/01/2020", "", typeof(DateTime)));
        }

        [Fact]
        public void RegExRule_NeedsAMatch_PassesAnEmptyPatternAndAPartialMatch()
        {
            RegExRule rule = new RegExRule(@"\d+", "Digits");
            // The pattern is unanchored, so digits anywhere in the value are enough.
            Assert.True(rule.Validate("ab123cd", rule.Expression, rule.ErrorMessage));
            Assert.False(rule.Validate("abc", rule.Expression, rule.ErrorMessage));
            // An empty pattern is expected to accept any value.
            Assert.True(rule.Validate("abc", "", rule.ErrorMessage));
        }
    }
}
