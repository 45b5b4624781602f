namespace Showcase
{
}
