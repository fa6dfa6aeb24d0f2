/*
 * Maps CustomFieldEntity to its Id plus a Label column and a Text column, using Fluent
 * NHibernate's default names.
 */
using FluentNHibernate.Mapping;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.DataAccess.Mappings
{
    public class CustomFieldEntityMap : ClassMap<CustomFieldEntity>
    {
        public CustomFieldEntityMap()
        {
            Id(x => x.Id);
            Map(x => x.Label);
            Map(x => x.Text);
        }
    }
}
