/*
 * Runs a method named by the caller from a separate library through reflection and turns its
 * return value into a pass or fail. Each Validate overload loads the .dll, finds the type, builds
 * an instance with its parameterless constructor, picks the method overload matching the
 * arguments' runtime types, invokes it and converts the result with Convert.ToBoolean. The first
 * overload takes names directly and lets exceptions escape. The second reads them from XML via
 * GetAssemblyInfo and reports any exception as false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Xml.Linq;

namespace PELTANIX.RulesEngine
{
    public class CustomAssemblyRule : BaseRule
    {

        /// <summary>
        /// To validate the assembly Name,ClassName,MethoName based on the passed parameter
        /// </summary>
        public bool Validate(string assemblyName, string className, string methodName, object[] parameterForTheMethod)
        {
            object oResult = null;
            MethodInfo methodInfo = null;
            object instance = null;
            Type[] typeArr = null;
            int index = 0;
            try
            {
                // The library is the file assemblyName + ".dll" in this assembly's own folder.
                Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), assemblyName + ".dll"));

                if (assembly != null)
                {
                    // The class must sit in a namespace equal to the assembly name; for "Checks"
                    // and "Age" this looks for "Checks.Age", and a miss ends in a true result.
                    Type type = assembly.GetType(assemblyName + "." + className);
                    if (type != null)
                    {
                        // For a one-dimensional array this equals Length; a null argument leaves
                        // its slot null, and GetMethod throws ArgumentNullException on a null
                        // entry.
                        typeArr = new Type[parameterForTheMethod.GetUpperBound(0) + 1];
                        foreach (object obj in parameterForTheMethod)
                        {
                            if (obj != null)
                            {
                                typeArr[index] = obj.GetType();
                            }
                            index = index + 1;
                        }

                        methodInfo = type.GetMethod(methodName, typeArr);
                        // The class needs a public parameterless constructor, which is required
                        // even when the method is static.
                        instance = type.GetConstructor(Type.EmptyTypes).Invoke(null);

                        oResult = methodInfo.Invoke(instance, parameterForTheMethod);
                    }
                }

                // A void method or a null return counts as valid; a string "False" fails, and an
                // unconvertible return type throws.
                if (oResult != null)
                {
                    return Convert.ToBoolean(oResult);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                methodInfo = null;
                instance = null;
                typeArr = null;
            }
            return true;
        }

        #region Overloaded method for configurable rule.
        public bool Validate(XElement xeAssembly, object[] parameterForTheMethod)
        {
            object oResult = null;
            MethodInfo methodInfo = null;
            object instance = null;
            Type[] typeArr = null;
            
            int index = 0;
            try
            {
                // With no child element this is null, and reading Path below throws, which the
                // catch turns into false.
                CustomAssemblyInfo assemblyInfo = GetAssemblyInfo(xeAssembly);
                var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // An empty Path element keeps the executing assembly's folder; a relative one such
                // as "Rules" points into a subfolder, and a rooted one replaces the folder.
                if (!string.IsNullOrEmpty(assemblyInfo.Path))
                {
                    path = Path.Combine(path, assemblyInfo.Path);
                }
                
                // A missing file skips the call entirely, so the method returns true.
                if (File.Exists(Path.Combine(path, assemblyInfo.AssemblyName + ".dll")))
                {
                    Assembly assembly = Assembly.LoadFrom(Path.Combine(path, assemblyInfo.AssemblyName + ".dll"));
                    if (assembly != null)
                    {
                        Type type = assembly.GetType(assemblyInfo.AssemblyName + "." + assemblyInfo.ClassName);
                        if (type != null)
                        {
                            typeArr = new Type[parameterForTheMethod.GetUpperBound(0) + 1];
                            foreach (object obj in parameterForTheMethod)
                            {
                                if (obj != null)
                                {
                                    typeArr[index] = obj.GetType();
                                }
                                index = index + 1;
                            }
                            methodInfo = type.GetMethod(assemblyInfo.MethodName, typeArr);
                            instance = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                            oResult = methodInfo.Invoke(instance, parameterForTheMethod);
                        }
                    }
                    if (oResult != null)
                    {
                        return Convert.ToBoolean(oResult);
                    }
                }
                
            }
            catch (Exception)
            {
                // Any failure, including a bad XML description or a missing method, is reported
                // as invalid.
                return false;
            }
            finally
            {
                methodInfo = null;
                instance = null;
                typeArr = null;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Every child element maps to the same values from the first matching descendants, so only
        /// the existence of a child matters; First throws InvalidOperationException if any of the
        /// five names is absent.
        /// </summary>
        private CustomAssemblyInfo GetAssemblyInfo(XElement xeAssembly)
        {
            return xeAssembly.Elements()
                .Select(x => new CustomAssemblyInfo()
                {
                    AssemblyName = xeAssembly.Descendants(XName.Get("Name"))
                       .First()
                       .Value,
                    ClassName = xeAssembly.Descendants(XName.Get("ClassName"))
                       .First()
                       .Value,
                    MethodName = xeAssembly.Descendants(XName.Get("MethodName"))
                       .First()
                       .Value,
                    Path = xeAssembly.Descendants(XName.Get("Path"))
                       .First()
                       .Value,
                    NameSpace = xeAssembly.Descendants(XName.Get("NameSpace"))
                       .First()
                       .Value
                }).FirstOrDefault();
        }
    }
}
