/*
 * Exception types for a C++ module that fails to load. The base type carries only a message and an
 * inner exception, and the handler type adds a second exception raised while the first was being
 * handled. The handler type's ToString frames the primary and nested exception text, and its
 * serialization stores the nested exception under the "NestedException" key that its protected
 * constructor reads back.
 */
namespace CrtImplementationDetails {
    using System;
    using System.Security;
    using System.Runtime.Serialization;

    [Serializable]
    class ModuleLoadException : Exception {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {
            // no-op
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {
            // no-op
        }

        public ModuleLoadException(string message) : base(message) {
            // no-op
        }

    }

    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException {
        private Exception nested_exception;
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) {
            // The key must match the one written in GetObjectData, or GetValue cannot find the
            // entry when deserializing.
            NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) {
            NestedException = nestedException;
        }

        public Exception NestedException {
            get {
                return nested_exception;
            }

            set {
                nested_exception = value;
            }
        }

        public override string ToString() {
            // Get the string representation of the InnerException,
            // if it is not null.
            string inner, nested;
            // A missing inner or nested exception becomes empty text, so the format always gets
            // all four arguments.
            if (InnerException != null) {
                inner = InnerException.ToString();
            }
            else {
                inner = string.Empty;
            }

            if (NestedException != null) {
                nested = NestedException.ToString();
            }
            else {
                nested = string.Empty;
            }

            string[] args = { GetType().ToString(), (Message != null ? Message : string.Empty), (inner != null ? inner : string.Empty), (nested != null ? nested : string.Empty)};
            // The result is the type name and message on one line, then the primary exception
            // between start and end markers, then the nested exception framed the same way.
            return string.Format(formatString, args);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            // Added after the base data so the nested exception travels with the serialized
            // object.
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }
}
