/*
 * Declares whole-buffer byte transforms; BlockDecode reverses BlockEncode's output.
 */
namespace Centaur {
    public interface IBlockFilter
    {
        byte[] BlockEncode(byte[] aData);
        byte[] BlockDecode(byte[] aData);
    }
}
