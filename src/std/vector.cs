/*
 * Declares a 40-byte opaque native vector whose Finalize hook passes it to Module1.DetruitVecteur.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 40), UnsafeValueType]
    unsafe struct vector
    {
        [SpecialName]
        public static void Finalize(vector* value)
        {
            Module1.DetruitVecteur(value);
        }
    }
}
