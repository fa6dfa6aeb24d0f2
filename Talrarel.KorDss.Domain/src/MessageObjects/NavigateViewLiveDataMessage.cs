/*
 * No members are declared, so an instance is nothing beyond its type.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    public class NavigateViewLiveDataMessage
    {
    }
}
