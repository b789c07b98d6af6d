/*
 * Plain data holder; both strings start empty rather than null.
 */
namespace MyBona
{
    public class KifuDBMember
    {
        public string name = string.Empty;
        public string date = string.Empty;
        public int num;
        public bool first;
    }
}
