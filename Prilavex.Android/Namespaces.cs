// Namespaces that files of the app import and that hold nothing the app calls.
namespace Prilavex.Android.Applications { }
namespace Prilavex.Android.Controllers { }
namespace Prilavex.Android.Dialogs { }
namespace Prilavex.Android.Interfaces { }
namespace Prilavex.Android.Helpers.Adapter { }
namespace Prilavex.Lib.Android.Handlers { }
