/*
 * Custom-field entry for a site's CustomFields: an integer label with text.
 */
namespace Talrarel.KorDss.Domain.Entities
{
    public class CustomFieldEntity
    {
        public virtual int Id { get; protected set; }
        public virtual int Label { get; set; }
        public virtual string Text { get; set; }
    }
}
