/*
 * Holds one position record whose arrays start null; the constructor allocates only ban and dai,
 * and only when passed 1.
 */
namespace MyBona
{
    public class BookPos
    {
        public bool sente = true;
        public string sfen = string.Empty;
        public byte size;
        public ulong hash;
        public ushort[] bmove;
        public ushort[] freq;
        public string[] umove;
        public ushort[] ymove;
        public int[] eval;

        public int[] ban;
        public int[] dai;
        public BookPos(int ibookfile)
        {
            // Any other argument leaves both arrays null.
            if (ibookfile == 1)
            {
                ban = new int[82];
                dai = new int[48];
            }
        }
    }
}
