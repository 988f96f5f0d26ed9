/*
 * Factory contract that hands out NLog Logger instances by current class, by name, by name and
 * type, or by object.
 */
using System;
using NLog;

namespace Talrotro.FunctionBuilder.Common.Logging {
	public interface IFbLogger {
		Logger GetCurrentClassLogger();
		Logger GetLogger(string name);
		Logger GetLogger(string name, Type aType );
		Logger GetLogger(object o);
	}
}
