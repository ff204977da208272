using System;

namespace Common
{
    /// <summary>
    /// A database error raised by the data layer (Consign.DAL.DBHelper).
    /// </summary>
    public class DALException : Exception
    {
        public enum DALExceptionCode
        {
            General = 0,                // any other database error
            C01 = 1,                    // concurrency: the record was changed or removed by someone else
            Concurrency = C01,
            CONCURRENCY_VIOLATION = C01
        }

        private DALExceptionCode errorCode;

        public DALException(DALExceptionCode errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.errorCode = errorCode;
        }

        public DALExceptionCode ErrorCode
        {
            get { return errorCode; }
        }
    }
}
