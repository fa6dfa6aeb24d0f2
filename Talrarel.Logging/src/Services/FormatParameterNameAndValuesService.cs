using Microsoft.Practices.Unity.InterceptionExtension;

namespace Talrarel.Logging.Services
{
    public class FormatParameterNameAndValuesService
    {
        public string GetAllParameterNameAndValuesFromMethod(IMethodInvocation input)
        {
            string formattedParameterNames = "{";

            foreach (object argument in input.Arguments)
            {
                if (argument == null)
                {
                    formattedParameterNames += "null parameter, ";
                }
                else
                {
                    formattedParameterNames += "name: '" + argument.GetType() + "' with value: '" + argument + "', ";
                }
            }

            // The text is still only the opening brace when there are no arguments.
            if (formattedParameterNames == "{")
            {
                formattedParameterNames += "<none>";
            }

            // The trailing space is trimmed first, so the following comma can then be trimmed
            // away.
            return formattedParameterNames.Trim().Trim(',') + "}";
        }
    }
}
