/*
 * Maps users by name alone, which is the primary key, so each name is stored once.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.DataAccess.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class UserEntityMap : ClassMap<UserEntity>
    {
        public UserEntityMap()
        {
            Id(x => x.Name);
        }
    }
}
