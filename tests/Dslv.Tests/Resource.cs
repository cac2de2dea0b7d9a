// The test app's resource ids, as Resource.Designer.cs holds the app's.
namespace Dslv.Tests
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int list = 0x7f050001;
            public const int handle = 0x7f050002;
            public const int name = 0x7f050003;
            public const int remove = 0x7f050004;
        }

        public partial class Layout
        {
            public const int list = 0x7f030001;
            public const int row = 0x7f030002;
        }

        public partial class String
        {
            public const int unnamed = 0x7f040001;
        }
    }
}
