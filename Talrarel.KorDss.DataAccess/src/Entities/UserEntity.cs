/*
 * User record holding only a name; the class declares no Id.
 */
namespace Talrarel.KorDss.DataAccess.Entities
{
    public class UserEntity
    {        
        public virtual string Name { get; set; }
    }
}
