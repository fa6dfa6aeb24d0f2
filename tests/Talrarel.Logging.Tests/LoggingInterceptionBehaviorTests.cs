/*
 * Resolves a Calculator from a Unity container with interface interception and
 * LoggingInterceptionBehavior, then reads what log4net wrote. The type argument chooses the
 * exception policy, so one helper covers both logging and refusing exceptions. xUnit shares one
 * LogFileFixture across the class. The constructor reads and discards earlier output, so each test
 * sees only its own entries. The tests check call and return lines, thrown and refused exceptions,
 * and a property getter.
 */
using System;
using Microsoft.Practices.Unity.InterceptionExtension;
using Talrarel.Logging.Behavior;
using Talrarel.Logging.ExceptionPolicy;
using Talrarel.Logging.Interfaces;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace Talrarel.Logging.Tests
{
    /// <summary>
    /// Calls to a service registered the way the shell registers its services, logged through the
    /// interception behaviour and log4net.
    /// </summary>
    public class LoggingInterceptionBehaviorTests : IClassFixture<LogFileFixture>
    {
        private readonly LogFileFixture _log;

        public LoggingInterceptionBehaviorTests(LogFileFixture log)
        {
            _log = log;
            // Skips log text left by earlier tests in this class.
            _log.ReadNew();
        }

        [Fact]
        public void CallsThroughTheRegisteredInterface_LogTheirArgumentsAndReturnValues()
        {
            var container = CreateContainer<LogAllExceptionPolicy>();
            var first = container.Resolve<ICalculator>();
            var second = container.Resolve<ICalculator>();

            // The container-controlled lifetime gives one shared instance, so both calls below go
            // through the same proxy.
            Assert.Same(first, second);
            Assert.Equal(3, first.Add(1, 2));
            Assert.Equal(7, second.Add(3, 4));

            string log = _log.ReadNew();
            // Each argument is logged with its type and value, and the exact spacing is part of
            // the format.
            Assert.Contains("BufferLogger DEBUG Invoking Method 'ICalculator.Add' with parameter(s): {name: 'System.Int32' with value: '1'  name: 'System.Int32' with value: '2'}", log);
            Assert.Contains("BufferLogger DEBUG Method 'ICalculator.Add' returned '3'", log);
            // The second resolve is logged the same way, with its own arguments.
            Assert.Contains("with value: '3'  name: 'System.Int32' with value: '4'}", log);
            Assert.Contains("Method 'ICalculator.Add' returned '7'", log);
        }

        [Fact]
        public void AThrowingCall_IsLoggedWithTheMetadataAndStillThrows()
        {
            var calculator = CreateContainer<LogAllExceptionPolicy>().Resolve<ICalculator>();

            Assert.Throws<DivideByZeroException>(() => calculator.Divide(1, 0));

            string log = _log.ReadNew();
            // The error entry starts with the text from FixedMetadata, then the method and the
            // exception type.
            Assert.Contains("BufferLogger ERROR KorDSS 2.3 {NewLine} Method 'ICalculator.Divide' threw exception:  {NewLine} ---System.DivideByZeroException", log);
            Assert.Contains("InnerException: None", log);
            // A call that throws gets no return line.
            Assert.DoesNotContain("returned", log);
        }

        [Fact]
        public void AnExceptionThePolicyRefuses_IsLoggedAsAPlainReturnAndStillThrows()
        {
            // This policy refuses DivideByZeroException, so the behaviour does not log it as an
            // error.
            var calculator = CreateContainer<RefuseDivideByZeroPolicy>().Resolve<ICalculator>();

            Assert.Throws<DivideByZeroException>(() => calculator.Divide(1, 0));

            string log = _log.ReadNew();
            // A refused exception is logged as a null return but still reaches the caller.
            Assert.Contains("Method 'ICalculator.Divide' returned 'null'", log);
            Assert.DoesNotContain("threw exception", log);
        }

        [Fact]
        public void MethodsNamedWithSetOrGet_AreLoggedAsMethods_AndPropertyGettersAsProperties()
        {
            var calculator = CreateContainer<LogAllExceptionPolicy>().Resolve<ICalculator>();

            calculator.Reset();
            Assert.Equal(0, calculator.Total);

            string log = _log.ReadNew();
            Assert.Contains("Invoking Method 'ICalculator.Reset' with parameter(s): {<none>}", log);
            // Reading Total through the interface is logged as a property get, not as a method
            // call.
            Assert.Contains("Invoking Get property of", log);
        }

        private IUnityContainer CreateContainer<TExceptionPolicy>() where TExceptionPolicy : IExceptionPolicy, new()
        {
            // The Interception extension is added before the registration that uses the
            // interceptor and behaviour.
            return new UnityContainer()
                .AddNewExtension<Interception>()
                .RegisterInstance<ILogWriter>(_log.Writer)
                .RegisterInstance<ILoggingMetadata>(new FixedMetadata())
                .RegisterType<ICalculator, Calculator>(
                    new ContainerControlledLifetimeManager(),
                    new Interceptor<InterfaceInterceptor>(),
                    new InterceptionBehavior<LoggingInterceptionBehavior<TExceptionPolicy>>());
        }

        public interface ICalculator
        {
            int Total { get; }

            int Add(int a, int b);

            int Divide(int a, int b);

            void Reset();
        }

        public class Calculator : ICalculator
        {
            public int Total { get; private set; }

            public int Add(int a, int b)
            {
                // Stores and returns the sum, so Total holds the last Add result until Reset.
                return Total = a + b;
            }

            public int Divide(int a, int b)
            {
                // Integer division by zero throws DivideByZeroException, which the throw tests
                // rely on.
                return a / b;
            }

            public void Reset()
            {
                Total = 0;
            }
        }

        public class FixedMetadata : ILoggingMetadata
        {
            public string Metadata
            {
                get { return "KorDSS 2.3"; }
            }
        }

        public class RefuseDivideByZeroPolicy : IExceptionPolicy
        {
            public bool CanLog(Type t)
            {
                // Every exception type except DivideByZeroException may be logged.
                return t != typeof(DivideByZeroException);
            }
        }
    }
}
