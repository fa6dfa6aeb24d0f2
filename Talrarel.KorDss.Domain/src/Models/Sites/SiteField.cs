namespace Talrarel.KorDss.Domain.Models.Sites
{
    /// <summary>
    /// Represents one Site Field associated with a site.
    /// </summary>
    public class SiteField
    {
        public int Id { get; private set; }
        public string Text { get; set; }

        /// <summary>
        /// Id is fixed at construction, while Text can be edited later.
        /// </summary>
        public SiteField(int id, string text)
        {
            Id = id;
            Text = text;
        }
    }
}
