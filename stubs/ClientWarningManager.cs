// Stand-in for NetDataLib's ClientWarningManager, the managed warning reports, which can't be had
// here: each report is one line on standard error with the role, the kind, the warning id and
// priority where given, and every text in the order passed.
namespace NetDataLib {
    internal class ClientWarningManager {
        private static readonly ClientWarningManager instance = new ClientWarningManager();
        private string role = "client";
        internal static ClientWarningManager get() {
            return instance;
        }
        internal void initialize(bool isServer) {
            role = isServer ? "server" : "client";
        }
        internal void reportError(string message) {
            Write("error", message);
        }
        internal void reportTrace(string message) {
            Write("trace", message);
        }
        internal void reportException(string message) {
            Write("exception", message);
        }
        internal void reportWarning(global::ClientWarningManager.warning_enum warningId, string message) {
            Write("warning " + (int)warningId, message);
        }
        internal void reportWarning(global::ClientWarningManager.warning_enum warningId, string parameters, string targetSite, string stackTrace, string destination) {
            Write("warning " + (int)warningId, parameters, targetSite, stackTrace, destination);
        }
        internal void reportWarning(global::ClientWarningManager.warning_enum warningId, string parameters, string targetSite, string stackTrace, string destination, global::ClientWarningManager.prio_enum prio) {
            Write("warning " + (int)warningId + " priority " + (int)prio, parameters, targetSite, stackTrace, destination);
        }
        internal void reportThreadedWarning(global::ClientWarningManager.warning_enum warningId, string parameters, string targetSite, string stackTrace, string destination, global::ClientWarningManager.prio_enum prio) {
            reportWarning(warningId, parameters, targetSite, stackTrace, destination, prio);
        }
        internal void flush() {
            lock (instance) {
                System.Console.Error.Flush();
            }
        }
        /// <summary>
        /// Writes one report line; the lock keeps reports from several threads whole.
        /// </summary>
        private void Write(string kind, params string[] texts) {
            lock (instance) {
                System.Console.Error.WriteLine(role + " " + kind + ": " + string.Join(" | ", texts));
            }
        }
    }
}
