// Imported by the exporters; nothing of it is used.
namespace FENDATIX.WOOD.BOMInterfaces.bom.settings
{
}
