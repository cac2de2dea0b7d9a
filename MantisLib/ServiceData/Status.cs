/*
 * Fixed issue status values, each wrapping an ObjectRef of string id and name. The ids run from 10
 * to 50 in steps of ten, then jump to 80 and 90, and ServiceHandler copies Ref into each new
 * issue.
 */
using MantisLib.MantisService;

namespace MantisLib.ServiceData
{
    public class Status
    {
        #region Fields
        ObjectRef _Status;
        public readonly static Status NEW = new Status() { Ref = new ObjectRef() { id = "10", name = "new" } };
        public readonly static Status FEEDBACK = new Status() { Ref = new ObjectRef() { id = "20", name = "feedback" } };
        public readonly static Status ACKNOWLEDGED = new Status() { Ref = new ObjectRef() { id = "30", name = "acknowledged" } };
        public readonly static Status CONFIRMED = new Status() { Ref = new ObjectRef() { id = "40", name = "confirmed" } };
        public readonly static Status ASSIGNED = new Status() { Ref = new ObjectRef() { id = "50", name = "assigned" } };
        public readonly static Status RESOLVED = new Status() { Ref = new ObjectRef() { id = "80", name = "resolved" } };
        public readonly static Status CLOSED = new Status() { Ref = new ObjectRef() { id = "90", name = "closed" } };
        #endregion Fields

        #region Properties

        /// <summary>
        /// Ref stays settable on the readonly static instances, so changing it affects every later
        /// issue that uses that status.
        /// </summary>
        public ObjectRef Ref
        {
            get { return _Status; }
            set { _Status = value; }
        }


        #endregion Properties
    }
}
