namespace MyBona
{
    /// <summary>
    /// 棋譜情報用の構造体
    /// </summary>
    struct kifu
    {

        public string sentename;//棋譜情報の先手棋士の名前情報
        public string gotename;//棋譜情報の後手棋士の名前情報
        public int date;//棋譜情報の対局の日付(年月日を1つのint型に持つ）
        /// <summary>
        /// A default kifu counts as a gote win, since false is the default; draws cannot be stored.
        /// </summary>
        public bool sentewin;//棋譜情報の勝敗情報（trueで先手棋士が勝ち、false..後手棋士が勝ち）
        public int sentenum;//先手棋士の登録番号
        public int gotenum;//後手棋士の登録番号
    }
}
