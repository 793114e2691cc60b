/*
 * The microfilm data of a grouping on the grouping screen; the screen holds it but reads none of
 * its values.
 */
namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class MicrofilmeVO
    {
    }
}
