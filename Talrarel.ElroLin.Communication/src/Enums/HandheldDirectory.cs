/*
 * Names three handheld directories, with implicit values Data 0, Sites 1 and Languages 2.
 */
namespace Talrarel.ElroLin.Communication.Enums
{
    public enum HandheldDirectory
    {
        Data,
        Sites,
        Languages
    }
}
