/*
 * Fluent NHibernate convention that maps every DateTime and nullable DateTime property to the
 * Timestamp custom type, while other property types keep their default mapping.
 */
using System;

using FluentNHibernate.Conventions;

namespace Talrarel.KorDss.DataAccess
{
    public class TimestampConvention : IPropertyConvention
    {
        public void Apply(FluentNHibernate.Conventions.Instances.IPropertyInstance instance)
        {
            Type propertyType = instance.Property.PropertyType;
            if (propertyType == typeof(DateTime) || propertyType == typeof(DateTime?))
            {
                instance.CustomType("Timestamp");
            }
        }
    }
}
