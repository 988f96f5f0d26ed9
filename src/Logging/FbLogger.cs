/*
 * Hands out NLog loggers after making sure NLog is configured once for this instance. Each getter
 * calls ConfigureLogger first, which builds a configuration sending every logger at Trace and
 * above to a single target and installs it as the process-wide LogManager.Configuration. The
 * target is the one given to the constructor or, when none was given, a size-archived log file
 * under the temp folder. Because the configured flag belongs to each instance but the
 * configuration is global, the first use of any new FbLogger replaces whatever configuration was
 * installed before.
 */
namespace Talrotro.FunctionBuilder.Common.Logging
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using NLog;
    using NLog.Config;
    using NLog.Layouts;
    using NLog.Targets;

    public class FbLogger : IFbLogger
    {
        private bool _isConfigured;
        private Target _loggingTarget;
        private readonly object _syncObject = new object();

        public FbLogger()
        {
        }

        public FbLogger(Target aLoggingTarget) : this()
        {
            _loggingTarget = aLoggingTarget;
        }

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so frame 1 is really the caller; if
        /// it were inlined, the name would come from a frame further up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Logger GetCurrentClassLogger()
        {
            this.ConfigureLogger();

            // The name is taken from the caller's class, one frame above this wrapper.
            return LogManager.GetLogger(new StackFrame(1, false).GetMethod().DeclaringType.FullName);
        }

        public Logger GetLogger(string name)
        {
            this.ConfigureLogger();

            return LogManager.GetLogger(name);
        }

        public Logger GetLogger(string name, Type aType)
        {
            this.ConfigureLogger();

            return LogManager.GetLogger(name, aType);
        }

        public Logger GetLogger(object o)
        {
            this.ConfigureLogger();

            // Uses the short type name, unlike GetCurrentClassLogger which uses the full name, so
            // the two can give different loggers for the same class; a null o throws.
            return LogManager.GetLogger(o.GetType().Name );
        }

        private void ConfigureLogger()
        {
            // Double-checked so concurrent first calls on one instance build and install the
            // configuration only once.
            if (!_isConfigured)
            {
                lock (_syncObject)
                {
                    if (!_isConfigured)
                    {
                        var loggingConfiguration = new LoggingConfiguration();
                        var loggingTarget = this.GetTarget();

                        loggingConfiguration.AddTarget("FuntionBuilderLogTarget", loggingTarget);

                        // The "*" pattern with a Trace minimum routes every logger at every level
                        // to the one target.
                        loggingConfiguration.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, loggingTarget));

                        LogManager.Configuration = loggingConfiguration;

                        _isConfigured = true;
                    }
                }
            }
        }

        private Target GetTarget()
        {
            if (_loggingTarget == null)
            {
                // Default target: the file is archived once it passes 4,000,000 bytes into
                // five-digit numbered archives, at most nine are kept, and the file is reopened
                // for each write.
                _loggingTarget = new FileTarget()
                                     {
                                         FileName = @"${tempdir}/Talrotro/Log/FunctionBuilder.log",
                                         ArchiveFileName = @"${tempdir}/Talrotro/Log/FunctionBuilder_{#####}.log",
                                         Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}|${exception}| STACK:${stacktrace}",
                                         ArchiveAboveSize = 4000000, 
                                         MaxArchiveFiles = 9,
                                         ConcurrentWrites = false,
                                         KeepFileOpen = false
                                     };
            }

            return _loggingTarget;
        }
    }
}
