using MantisLib.MantisService;

namespace MantisLib.ServiceData
{
    public class Reproducibilities
    {
        #region Fields
        ObjectRef _Reproducibility;
        public readonly static Reproducibilities ALWAYS = new Reproducibilities() { Ref = new ObjectRef() { id = "10", name = "always" } };
        public readonly static Reproducibilities SOMETIMES = new Reproducibilities() { Ref = new ObjectRef() { id = "30", name = "sometimes" } };
        public readonly static Reproducibilities RANDOM = new Reproducibilities() { Ref = new ObjectRef() { id = "50", name = "random" } };
        public readonly static Reproducibilities HAVE_NOT_TRIED = new Reproducibilities() { Ref = new ObjectRef() { id = "70", name = "have not tried" } };
        public readonly static Reproducibilities UNABLE_TO_DUPLICATE = new Reproducibilities() { Ref = new ObjectRef() { id = "90", name = "unable to duplicate" } };
        public readonly static Reproducibilities N_A = new Reproducibilities() { Ref = new ObjectRef() { id = "100", name = "N/A" } };
        #endregion Fields

        #region Properties

        public ObjectRef Ref
        {
            get { return _Reproducibility; }
            set { _Reproducibility = value; }
        }


        #endregion Properties
    }
}
