using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    /// <summary>
    /// Stands in for a resource whose data could not be read, keeping the exception raised in
    /// Error.
    /// </summary>
    public class UnreadableDataResource : BasicResource {
        #region Constructors
        public UnreadableDataResource() { }
        public UnreadableDataResource(IResourceKey key) : base(key) { }
        #endregion
        public string Message {
            get {
                return Error.ToString();
            }
            set {
                if (string.Equals(Message, value, StringComparison.Ordinal))
                    return;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Message is derived from this by ToString, so its text includes the exception type and
        /// any stack trace.
        /// </summary>
        public Exception Error { get; set; }
    }
}
