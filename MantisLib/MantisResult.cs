/*
 * A plain holder that ServiceHandler fills for each service call: ResultType is Ok or Exception,
 * Result holds the returned text or the error message, Exception holds the caught error, and
 * UserState holds the state of an async call.
 */
using System;

namespace MantisLib
{
    public class MantisResult
    {
        private string _Result;
        private object _UserState;
        private ResultTypes _ResultType;
        private Exception _Exception;


        public string Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        public object UserState
        {
            get { return _UserState; }
            set { _UserState = value; }
        }

        public ResultTypes ResultType
        {
            get { return _ResultType; }
            set { _ResultType = value; }
        }

        public Exception Exception
        {
            get { return _Exception; }
            set { _Exception = value; }
        }


    }
}
