// Stands in for the Showcase library: PrizeWheel names its namespace in a using and calls nothing in it.
namespace Showcase
{
}
