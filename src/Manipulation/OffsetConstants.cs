/*
 * Holds the padding OrientedBox.Set adds to each dimension when snapping.
 */
namespace Manipulation
{
    internal abstract class OffsetConstants
    {
        public const float OFFSET_SIZE = 0.2f;
    }
}
