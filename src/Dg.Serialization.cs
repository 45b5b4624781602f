namespace Dg.Serialization
{
}
