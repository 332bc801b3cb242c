/*
 * Generic holder for one value-type identifier with a settable Id.
 */
namespace ClassifiedResult.Id
{
    public struct PixelId<T> where T : struct
    {
        public T Id { get; set; }
    }
}
