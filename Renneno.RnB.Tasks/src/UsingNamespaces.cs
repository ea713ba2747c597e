// Namespaces that files of this part name in using lines only: no type of them is used here and
// no referenced assembly holds one, so they are declared (empty) for the using lines to resolve.
namespace Renneno.Validations { }
namespace Renneno.CommonLib.Export { }
namespace Renneno.RnB.Common.MATH { }
namespace Renneno.RnB.OrmRaming.DatabaseSpecific { }
namespace Renneno.RnB.OrmRaming.LinqMetaData { }
namespace Renneno.RnB.OrmRaming.TypedViewClasses { }
namespace Renneno.RnB.OrmKentallen.DatabaseSpecific { }
