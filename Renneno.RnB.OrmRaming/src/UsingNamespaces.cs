// Namespaces that files of this part name in using lines only: no type of them is used here and
// no referenced assembly holds one, so they are declared (empty) for the using lines to resolve.
namespace Renneno.RnB.OrmRaming.LinqMetaData { }
