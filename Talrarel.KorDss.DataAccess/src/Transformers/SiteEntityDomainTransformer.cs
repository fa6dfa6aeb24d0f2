/*
 * Moves site data between the domain Site and the persisted SiteEntity. ToEntity finds the stored
 * row by site name, or starts a new one. It copies the domain values in through CopyToEntity and
 * passes the entity to the session's SaveOrUpdate. ConvertToDomain builds a new Site from an
 * entity.
 */
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.DataAccess.Transformers
{
    class SiteEntityDomainTransformer
    {
        /// <summary>
        /// Applies the data from the domain to the entity.
        /// </summary>
        public void CopyToEntity(Site domain, SiteEntity entity)
        {
            entity.Name = domain.Name;
            // The date is wrapped in SqlCeConstrainedDateTime on write and unwrapped through its
            // Value on read.
            entity.CreationDate = new SqlCeConstrainedDateTime(domain.CreationDate);
            entity.Description = domain.Description;
            entity.GpsLat = domain.GpsCoordinate.Latitude;
            entity.GpsLong = domain.GpsCoordinate.Longitude;
            entity.ImageName = domain.ImageFileName;
            // The custom fields are replaced with a new list on every copy, and each SiteField's
            // Id becomes the entity's Label.
            entity.CustomFields = domain.SiteFields.Select(x => new CustomFieldEntity {Label = x.Id, Text = x.Text}).ToList();
        }

        public Site ConvertToDomain(SiteEntity entity)
        {
            return new Site
                       {
                           Name = entity.Name,
                           CreationDate = entity.CreationDate.Value,
                           Description = entity.Description,
                           GpsCoordinate = new GpsCoordinate(entity.GpsLat, entity.GpsLong),
                           ImageFileName = entity.ImageName,
                           SiteFields = entity.CustomFields.Select(x => new SiteField(x.Label, x.Text)).ToList(),
                       };
        }

        public SiteEntity ToEntity(ISession session, Site domain)
        {
            if (domain == null)
                return null;

            // The name serves as the identity. A site whose name matches a stored one updates that
            // row, so a renamed site does not find its old row.
            var entity = session.QueryOver<SiteEntity>().Where(p => p.Name == domain.Name).SingleOrDefault();
            if (entity == null) entity = new SiteEntity();

            CopyToEntity(domain, entity);

            session.SaveOrUpdate(entity);
            return entity;
        }
    }
}
