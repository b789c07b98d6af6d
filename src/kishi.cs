namespace MyBona
{
    /// <summary>
    /// 棋士情報用の構造体
    /// </summary>
    struct kishi
    {

        public string name;//棋士の名前情報
        public int rating;//棋士の強さ
        /// <summary>
        /// As a struct, counts changed on a copy leave the stored record unchanged.
        /// </summary>
        public int win;//棋士の勝利数
        public int lose;//棋士の負け数
        public int firstyear;//棋士がプロになった年(年だけ記録）
    }
}
