// Stand-in for uniSWF, the SWF renderer that is not on these machines: the game only names this
// namespace in a using, so it holds nothing but this placeholder.
namespace pumpkin.geom
{
    internal static class GeomPlaceholder
    {
    }
}
