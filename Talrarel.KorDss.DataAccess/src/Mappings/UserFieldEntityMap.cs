/*
 * Maps user fields by field name as the primary key, with no other columns, so names are unique.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.DataAccess.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class UserFieldEntityMap : ClassMap<UserFieldEntity>
    {
        public UserFieldEntityMap()
        {
            Id(x=>x.FieldName);
        }
    }
}
