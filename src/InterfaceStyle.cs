/*
 * Interface styles; Skinned is the only member and, as the zero value, also the default.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public enum InterfaceStyle
    {
        Skinned,
    }
}
