// Imported by the window; nothing of it is used.
namespace FENDATIX.WOOD.BOMInterfaces.implementation.fendaTix
{
}
