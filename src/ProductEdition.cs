/*
 * Names three editions: ReadOnly is 0, Standard 1, Professional 2, by declaration order.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum ProductEdition
    {
        ReadOnly,
        Standard,
        Professional
    }
}
