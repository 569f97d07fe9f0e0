/*
 * Delegate type for status callbacks: two 64-bit arguments in, an int back.
 */
namespace MeltaZo.Encrypto.ModelData
{
    using System;

    public delegate Int32 FormatStatusUpdate(Int64 x, Int64 y); 
}
