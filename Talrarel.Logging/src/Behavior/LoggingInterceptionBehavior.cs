/*
 * Logs every call that passes through a Unity interception pipeline. Before the call it writes a
 * buffered line with the method label and its arguments, and after the call it writes either an
 * exception entry or the return value. An exception entry is written only when the call failed and
 * the exception policy accepts that exception type. The policy comes from the type parameter, and
 * the writer and metadata come from the constructor.
 */
using Talrarel.Logging.Interfaces;
using Talrarel.Logging.Services;
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Talrarel.Logging.Behavior
{
    public class LoggingInterceptionBehavior<TExceptionPolicy> : IInterceptionBehavior where TExceptionPolicy : IExceptionPolicy, new()
    {
        private readonly ILogWriter _logWriter;
        private readonly IExceptionPolicy _exceptionPolicy;
        private readonly ILoggingMetadata _loggingMetadata;

        public LoggingInterceptionBehavior(ILoggingMetadata loggingMetadata, ILogWriter logWriter)
        {
            _loggingMetadata = loggingMetadata;
            // For a class policy the default value is null, so a new instance is created. For a
            // struct policy the default value is used as it is.
            _exceptionPolicy = (default(TExceptionPolicy) != null) ? default(TExceptionPolicy) : new TExceptionPolicy();
            _logWriter = logWriter;
        }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext)
        {
            string parameterNameAndValue = new FormatParameterNameAndValuesService().GetAllParameterNameAndValuesFromMethod(input);
            string methodObjectName = new FormatMethodNameService().GetFormattedNameOfInvokeObject(input);

            _logWriter.WriteBufferedLog(GenerateCallingObjectFormattedString(methodObjectName, parameterNameAndValue));
            // Calls the rest of the pipeline. A failure is reported in the Exception property of
            // the result, so the result is checked after this call.
            IMethodReturn returnValue = getNext()(input, getNext);

            if (returnValue.Exception != null && _exceptionPolicy.CanLog(returnValue.Exception.GetType()))
            {
                _logWriter.WriteBufferedExceptionLog(new ErrorStringService().GenerateErrorStringFromException(methodObjectName, returnValue.Exception, _loggingMetadata.Metadata));
            }
            else
            {
                // This branch also runs when an exception occurred but the policy rejects its
                // type. A null return value is logged as the text "null".
                _logWriter.WriteBufferedLog(GenerateReturnValueFormattedString(methodObjectName, returnValue.ReturnValue == null ? "null" : returnValue.ReturnValue.ToString()));
            }

            // The result is passed back unchanged, so logging never alters what the caller
            // receives.
            return returnValue;
        }

        public IEnumerable<Type> GetRequiredInterfaces()
        {
            // No extra interfaces are added to the intercepted object.
            return Type.EmptyTypes;
        }

        private string GenerateCallingObjectFormattedString(string callingObjectFormatted, string formattedParameter)
        {
            return string.Format("Invoking {0} with parameter(s): {1}", callingObjectFormatted, formattedParameter);
        }

        private string GenerateReturnValueFormattedString(string callingObjectFormatted, string returnValue)
        {
            return string.Format("{0} returned '{1}'", callingObjectFormatted, returnValue);
        }

        public bool WillExecute
        {
            // Always true, so this behavior stays in every pipeline it is added to.
            get { return true; }
        }
    }
}
