namespace PELTANIX.RulesEngine
{
    /// <summary>
    /// Names of a plug-in library, class and method, read from an XML element by CustomAssemblyRule
    /// </summary>
    public class CustomAssemblyInfo
    {
        #region Members
        private string _assemblyName;
        private string _className;
        private string _methodName;
        private string _path;
        private string _nameSpace;
        #endregion

        #region Public Properties
        /// <summary>
        /// Getter/Setter for the AssemblyName
        /// </summary>
        public string AssemblyName
        {
            get { return this._assemblyName; }
            set { _assemblyName = value; }
        }

        /// <summary>
        /// Getter/Setter for the ClassName
        /// </summary>
        public string ClassName
        {
            get { return this._className; }
            set { _className = value; }
        }

        /// <summary>
        /// Getter/Setter for the MethodName
        /// </summary>
        public string MethodName
        {
            get { return this._methodName; }
            set { _methodName = value; }
        }

        /// <summary>
        /// Getter/Setter for the Path, a subfolder under the rule's own folder
        /// </summary>
        public string Path
        {
            get { return this._path; }
            set { _path = value; }
        }

        /// <summary>
        /// Getter/Setter for the NameSpace
        /// </summary>
        public string NameSpace
        {
            get { return this._nameSpace; }
            set { _nameSpace = value; }
        }
        #endregion
    }
}
