/*
 * Generic contract for applying a TConfig object to an implementer.
 */
namespace Talrarel.KorDss.ZenteNo.Configuration
{
    public interface IConfigApplicator<TConfig>
    {
        void ApplyConfig(TConfig config);
    }
}
