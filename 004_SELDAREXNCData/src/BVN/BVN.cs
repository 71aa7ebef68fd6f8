// Imported by the exporters; nothing of it is used.
namespace SELDAREX.NCData.BVN
{
}
