/*
 * Custom field definition with an Id, a field name and a VirtualDeleted flag.
 */
namespace Talrarel.KorDss.DataAccess.Entities
{
    public class UserFieldEntity
    {
        public virtual int Id { get; protected set; }
        public virtual bool VirtualDeleted { get; set; }
        public virtual string FieldName { get; set; }
    }
}
