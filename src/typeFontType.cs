/*
 * Defines a font type with two choices, Mincho and Gothic.
 */
namespace LordeVex
{
    public enum typeFontType
    {
        /// <summary>
        /// As the first member, Mincho is the default value, 0.
        /// </summary>
        Mincho,
        Gothic
    }
}
