namespace MoverioBasicFunctionUnityPlugin.Common
{
    /// <summary>
    /// Moverio 特有の機能について、値の取得、設定のため呼び出さないといけない共通のメソッドを定義する。
    /// </summary>
    public interface IControlState
    {
        /// <summary>
        /// 現状の設定値を取りに行く。
        /// </summary>
        /// <returns>読み取った値の入った wrap オブジェクト</returns>
        Bundle Get();
        
        /// <summary>
        /// 現状の設定値を取りに行く。
        /// </summary>
        /// <param name="bundle">取得したいステータスが入ったオブジェクト</param>
        /// <returns>読み取った値の入った wrap オブジェクト</returns>
        Bundle Get(Bundle bundle);

        /// <summary>
        /// ステータスを書き込む。
        /// </summary>
        /// <param name="bundle">値の入った wrap オブジェクト</param>
        /// <returns>反映された値の入った wrap オブジェクト</returns>
        Bundle Set(Bundle bundle);
    }
}
