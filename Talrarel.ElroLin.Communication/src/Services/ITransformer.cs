/*
 * Maps one Tinput value to one Toutput value through Transform.
 */
namespace Talrarel.ElroLin.Communication.Services {
    public interface ITransformer<Tinput, Toutput> {
        Toutput Transform(Tinput input);
    }
}
