using System;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// Android プラットフォームとやり取りするオブジェクトのインタフェース
    /// </summary>
    public interface IAndroidAccessor : IDisposable
    {
        /// <summary>
        /// Androidプラットフォーム上の、戻り値付きのメソッドを呼び出す。
        /// </summary>
        /// <param name="className">Java パッケージ+クラス名</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">呼び出し時に送りたい引数のリスト</param>
        /// <typeparam name="ReturnType">呼び出し後に戻り値を取る型。</typeparam>
        /// <returns>メソッド呼び出してからの戻り値。</returns>
        ReturnType Call<ReturnType>(string className, string methodName, params object[] args);

        /// <summary>
        /// Android プラットフォーム上の、戻り値なしのメソッドを呼び出す。
        /// </summary>
        /// <param name="className">Java パッケージ+クラス名</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">呼び出し時に送りたい引数のリスト</param>
        void Call(string className, string methodName, params object[] args);

        /// <summary>
        /// Android プラットフォーム上の、 Context のインスタンスを取得する。
        /// </summary>
        /// <returns>プラットフォーム上の、 Context オブジェクト</returns>
        object GetContext();
    }
}
