/*
 * Fixed priority values, each wrapping an ObjectRef that pairs a string id with a name. The ids
 * rise in steps of ten, from 10 for none to 60 for immediate, and ServiceHandler copies Ref into
 * each new issue.
 */
using MantisLib.MantisService;

namespace MantisLib.ServiceData
{
    public class Priorities
    {
        #region Fields
        ObjectRef _Priority;
        public readonly static Priorities NONE = new Priorities() { Ref = new ObjectRef() { id = "10", name = "none" } };
        public readonly static Priorities LOW = new Priorities() { Ref = new ObjectRef() { id = "20", name = "low" } };
        public readonly static Priorities NORMAL = new Priorities() { Ref = new ObjectRef() { id = "30", name = "normal" } };
        public readonly static Priorities HIGH = new Priorities() { Ref = new ObjectRef() { id = "40", name = "high" } };
        public readonly static Priorities URGENT = new Priorities() { Ref = new ObjectRef() { id = "50", name = "urgent" } };
        public readonly static Priorities IMMEDIATE = new Priorities() { Ref = new ObjectRef() { id = "60", name = "immediate" } };
        #endregion Fields

        #region Properties

        /// <summary>
        /// readonly fixes only the static fields, not this property, so setting Ref on a shared
        /// instance changes it for every caller.
        /// </summary>
        public ObjectRef Ref
        {
            get { return _Priority; }
            set { _Priority = value; }
        }


        #endregion Properties
    }
}
