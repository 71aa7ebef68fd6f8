// Imported by the exporters; nothing of it is used.
namespace CNC_2019_DB
{
}
