/*
 * A pair shown as one grid row: an entity and a text that goes with it (e.g. an image and the
 * name of the user who scanned it).
 */
namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class VO<T1, T2>
    {
        public VO(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
    }
}
