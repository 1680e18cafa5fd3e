/*
 * Tests CustomAssemblyRule against the Checks plug-in that lives in this test assembly, calling it
 * by names and through an XML description built by Describe. They pin down how the failure cases
 * differ: through the XML call a missing method gives false and a library absent from the named
 * subfolder gives true, while through the by-names call a missing library throws
 * FileNotFoundException. The subfolder test writes a copy of this assembly into a plugins folder
 * next to the rules library before validating.
 */
using System.IO;
using System.Xml.Linq;
using PELTANIX.RulesEngine;
using Xunit;

namespace RulesEngine.Tests
{
    /// <summary>
    /// The plug-in class that CustomAssemblyRule finds in this test assembly, RulesEngine.Tests.dll.
    /// </summary>
    public class Checks
    {
        public bool IsEven(int n)
        {
            return n % 2 == 0;
        }
    }

    public class CustomAssemblyRuleTests
    {
        /// <summary>
        /// Builds the element shape that the XML overload reads; NameSpace reuses the assembly name
        /// because this assembly's namespace matches it.
        /// </summary>
        private static XElement Describe(string name, string path)
        {
            return new XElement("Assembly", new XElement("Name", name), new XElement("ClassName", "Checks"),
                new XElement("MethodName", "IsEven"), new XElement("Path", path), new XElement("NameSpace", name));
        }

        [Fact]
        public void Validate_ByNames_AnswersWhatThePlugInAnswers()
        {
            CustomAssemblyRule rule = new CustomAssemblyRule();
            Assert.True(rule.Validate("RulesEngine.Tests", "Checks", "IsEven", new object[] { 4 }));
            Assert.False(rule.Validate("RulesEngine.Tests", "Checks", "IsEven", new object[] { 3 }));
        }

        [Fact]
        public void Validate_ByXml_AnswersWhatThePlugInAnswers_FailsWhenTheMethodIsMissing()
        {
            CustomAssemblyRule rule = new CustomAssemblyRule();
            Assert.True(rule.Validate(Describe("RulesEngine.Tests", ""), new object[] { 4 }));
            Assert.False(rule.Validate(Describe("RulesEngine.Tests", ""), new object[] { 3 }));
            XElement noMethod = Describe("RulesEngine.Tests", "");
            // Only the method name changes, so the false result isolates the missing-method case;
            // with 4 the real IsEven would have answered true.
            noMethod.Element("MethodName").Value = "NoSuchMethod";
            Assert.False(rule.Validate(noMethod, new object[] { 4 }));
        }

        [Fact]
        public void Validate_ByXml_LoadsFromThePathSubfolder_PassesWhenTheLibraryIsNotThere()
        {
            CustomAssemblyRule rule = new CustomAssemblyRule();
            // The folder sits beside the rules library because Path is read as a subfolder of the
            // rule's own folder.
            string folder = Path.Combine(Path.GetDirectoryName(typeof(CustomAssemblyRule).Assembly.Location), "plugins");
            Directory.CreateDirectory(folder);
            // Overwrite is allowed, so a rerun finds the copy already there without failing.
            File.Copy(typeof(Checks).Assembly.Location, Path.Combine(folder, "RulesEngine.Tests.dll"), true);
            // 3 is odd, so false shows the copy in plugins was found and run; "nowhere" holds no
            // copy, and the expected true is the pass-when-absent case.
            Assert.False(rule.Validate(Describe("RulesEngine.Tests", "plugins"), new object[] { 3 }));
            Assert.True(rule.Validate(Describe("RulesEngine.Tests", "nowhere"), new object[] { 3 }));
        }

        [Fact]
        public void Validate_ByNames_ThrowsWhenTheLibraryIsMissing()
        {
            // Unlike the XML overload, this overload is expected to throw rather than answer when
            // the library cannot be found.
            Assert.Throws<FileNotFoundException>(() => new CustomAssemblyRule().Validate("NoSuchLibrary", "Checks", "IsEven", new object[] { 3 }));
        }
    }
}
