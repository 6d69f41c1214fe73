/*
 * Abstract base holding one shared size constant; only subclasses can construct it.
 */
namespace Manipulation
{
    abstract class ObjectBase
    {
        /// <summary>
        /// マニュピュレータサイズ。
        /// </summary>     
        public const float MANI_SIZE = 0.4f;

        protected ObjectBase()
        {
        }
    }
}
