using System.Collections.Generic;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// AndroidAccessorを提供するクラスです。
    /// </summary>
    internal class AndroidAccessor : IAndroidAccessor, System.IDisposable
    {
        /// <summary>
        /// AndroidAccessorのインスタンスを返します。
        /// </summary>
        /// <returns> AndroidAccessorのインスタンスが返ります。 </returns>
        /// <remarks>
        /// AndroidAccessorは、アプリケーションで1つしか存在できないため、
        /// GetInstanceを経由してインスタンスを取得する必要があります。
        /// </remarks>
        public static AndroidAccessor GetInstance()
        {
            // The single instance is built when the type is first used, so the JNI calls in the
            // constructor run on the first access to this class.
            return _androidAccessor;
        }

        //SDKPluginFactoryのインスタンス
        private readonly AndroidJavaObject factoryObject = null;

        //各クラスのAndroidJavaObjectのインスタンスのキャッシュ
        private readonly Dictionary<string, AndroidJavaObject>
            androidJavaObjects = new Dictionary<string, AndroidJavaObject>();

        //コンテキスト
        private readonly AndroidJavaObject context = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <remarks>
        /// この関数は、シングルトンインタンス生成時にしか呼ばれません。
        /// </remarks>
        private AndroidAccessor()
        {
            factoryObject = new AndroidJavaObject(
                "com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin.SDKPluginFactory");

            // Only the class handle is released here; the activity object read from it stays alive
            // in the field.
            using(AndroidJavaClass UnityPlayer 
                = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                context = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        /// <summary>
        /// Android のネイティブメソッドを呼び出します。
        /// </summary>
        /// <typeparam name="ReturnType"> 
        /// 戻り値の型
        /// </typeparam>
        /// <param name="className"> 呼び出すネイティブクラス名 </param>
        /// <param name="methodName"> 呼び出すネイティブメソッド名 </param>
        /// <param name="args"> 引数 </param>
        /// <returns> 戻り値 </returns>
        public ReturnType Call<ReturnType>(string className, string methodName, params object[] args)
        {
            // The first call for a class name creates its object through the factory and caches
            // it; later calls reuse it.
            return GetAndroidJavaObject(className).Call<ReturnType>(methodName, args);
        }

        /// <summary>
        /// Android のネイティブメソッドを呼び出します。
        /// </summary>
        /// <param name="className"> 呼び出すネイティブクラス名 </param>
        /// <param name="methodName"> 呼び出すネイティブメソッド名 </param>
        /// <param name="args"> 引数 </param>
        public void Call(string className, string methodName, params object[] args)
        {
            GetAndroidJavaObject(className).Call(methodName, args);
        }

        /// <summary>
        /// コンテキストを取得します。
        /// </summary>
        /// <returns> コンテキスト </returns>
        public object GetContext()
        {
            // This is the same object that Dispose releases.
            return context;
        }

        /// <summary>
        /// Android のネイティブクラスのインスタンスを取得します。
        /// </summary>
        /// <param name="className">Android ネイティブクラスのフルパス</param>
        /// <returns> ネイティブクラスのインスタンス </returns>
        private AndroidJavaObject GetAndroidJavaObject(string className)
        {
            //キャッシュに存在しているかを確認する
            if (androidJavaObjects.ContainsKey(className))
            {
                // A cached object is shared by every caller and is released only by Dispose, so
                // callers must not dispose it.
                return androidJavaObjects[className];
            }

            //キャッシュに存在していないため、JNI経由でインスタンスを生成する
            AndroidJavaObject instance
                = factoryObject.Call<AndroidJavaObject>("getInstance", className);

            //ディクショナリにインスタンスを登録する
            androidJavaObjects.Add(className, instance);

            return instance;
        }

        //シングルトンインスタンス
        private static readonly AndroidAccessor _androidAccessor = new AndroidAccessor();

        #region DisposePattern

        private bool disposed = false;    //Dispose 済みフラグ
        public void Dispose()
        {
            Dispose(true);
            // The native objects are already released, so the finalizer does not need to run.
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose does nothing, so the native objects are released only once.
            if (disposed) return;

            // On the finalizer path the native objects are not touched, because they may already
            // have been finalized.
            if (disposing)//管理リソースの解放を行う
            {
                factoryObject.Dispose();
                context.Dispose();

                foreach (var instance in androidJavaObjects.Values)
                {
                    instance.Dispose();
                }

                androidJavaObjects.Clear();
            }

            disposed = true;
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~AndroidAccessor()
        {
            Dispose(false);
        }

        #endregion
    }
}
