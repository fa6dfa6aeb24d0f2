/*
 * Turns an intercepted member into a readable label. Constructors use their reflection text, and
 * setters and getters are recognised by their "set_" and "get_" name prefixes. Any other method is
 * shown as "Type.Method". For example, MethodBase text "Void set_Name(System.String)" loses "set"
 * and "Void" and is trimmed, giving "Set property of '_Name(System.String)'".
 */
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Talrarel.Logging.Services
{
    public class FormatMethodNameService
    {
        public string GetFormattedNameOfInvokeObject(IMethodInvocation input)
        {
            if (input.MethodBase.IsConstructor)
            {
                // The reflection text of a constructor looks like "Void .ctor(Int32)".
                return string.Format("Constructor '{0}'", input.MethodBase);
            }

            // Property accessors are told by their member names (set_X, get_X), so ordinary
            // methods such as Reset or Target are labelled as methods.
            if (input.MethodBase.Name.StartsWith("set_"))
            {
                return string.Format("Set property of '{0}'", input.MethodBase.ToString().Replace("set", "").Replace("Void", "").Trim());
            }

            if (input.MethodBase.Name.StartsWith("get_"))
            {
                // For example, "System.String get_Name()" becomes "System.String _Name()", because
                // only "get" is removed here.
                return string.Format("Get property of '{0}'", input.MethodBase.ToString().Replace("get", "").Replace("Void", "").Trim());
            }

            // Without a reflected type only the bare name is used. Otherwise an example result is
            // "Method 'Calculator.Add'".
            string reflectedType = (input.MethodBase.ReflectedType == null) ? input.MethodBase.Name : input.MethodBase.ReflectedType.Name + "." + input.MethodBase.Name;
            return string.Format("Method '{0}'", reflectedType);
        }
    }
}
