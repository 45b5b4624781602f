// Stands in for the Dg serialization library: the track scripts name its namespace in a using and call nothing in it.
namespace Dg.Serialization
{
}
