/*
 * Declares an interface whose single method takes a list of strings and returns a boolean.
 */
namespace Microsoft.Shell {
    using System.Collections.Generic;


    public interface ISingleInstanceApp {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }
}
