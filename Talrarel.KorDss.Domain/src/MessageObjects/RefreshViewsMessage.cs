/*
 * Has no members, so an instance carries nothing but its type.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    public class RefreshViewsMessage
    {
    }
}
