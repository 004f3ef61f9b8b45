/*
 * Carries either a value or an error message and never exposes both. HasError is true exactly when
 * the instance came from MakeError, and reading Result on such an instance throws
 * InvalidOperationException. The private constructor means instances come only from the two
 * factory methods.
 */
using System;
using System.Net.Sockets;

namespace Ralvero.Core.Net.FtpServer
{
    /// <summary>
    /// Represent a result or an error message.
    /// </summary>
    /// <typeparam name="T">result type</typeparam>
    public class ResultOrError<T>
    {
        private T result;
        /// <summary>
        /// Null means success; MakeError rejects a null message so that this holds.
        /// </summary>
        private string error;

        private ResultOrError(T result, string error)
        {
            this.result = result;
            this.error = error;
        }

        /// <summary>
        /// Create a new instance of ResultOrError from result.
        /// </summary>
        /// <param name="result">result</param>
        public static ResultOrError<T> MakeResult(T result)
        {
            // A null or default result is allowed and still counts as success.
            return new ResultOrError<T>(result, null);
        }

        /// <summary>
        /// Create a new instance of ResultOrError from error.
        /// </summary>
        /// <param name="error">error message</param>
        public static ResultOrError<T> MakeError(string error)
        {
            if (error == null)
                throw new ArgumentNullException();

            // Occurrences of Environment.NewLine become spaces so the message stays on one line;
            // other line-break forms are left as they are.
            return new ResultOrError<T>(default(T), error.Replace(Environment.NewLine, " "));
        }

        /// <summary>
        /// Has error?
        /// </summary>
        public bool HasError
        {
            get { return error != null; }
        }

        /// <summary>
        /// Error message
        /// </summary>
        public string Error
        {
            get { return error; }
        }

        /// <summary>
        /// Result
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// If the instance of ResultOrError contains an error message.
        /// </exception>
        public T Result
        {
            get
            {
                // Reading Result without checking HasError first fails here, and the exception
                // text carries the stored error message.
                if (HasError)
                    throw new InvalidOperationException(string.Format("No result available, error: {0}", error));
                return result;
            }
        }
    }
}
