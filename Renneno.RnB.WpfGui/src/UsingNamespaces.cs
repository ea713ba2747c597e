// Namespaces that files of this part name in using lines only: no type of them is used here and
// no referenced assembly holds one, so they are declared (empty) for the using lines to resolve.
namespace Renneno.RnB.Common.DataManagers { }
namespace Renneno.RnB.Common.Exceptions { }
namespace Renneno.RnB.OrmRaming.DatabaseSpecific { }
namespace Renneno.RnB.OrmRaming.Properties { }
namespace Renneno.RnB.Tasks.Excepties { }
namespace Renneno.RnB.Tasks.Taken { }
namespace Renneno.RnB.WpfGui.ConverterClasses { }
namespace Renneno.RnB.WpfGui.DataAccess { }
namespace Renneno.RnB.WpfGui.SummaryControls { }
namespace Renneno.RnB.WpfGui.UserControls.BasiskentalDetails { }
namespace Renneno.RnB.WpfGui.UserControls.EntityControls { }
