/*
 * Holds the platform translation table. initDB loads plat_language from the WCGPlatResCore bundle,
 * then _onInit rewrites plat_language.db in persistent data from its bytes, opens it read-only and
 * fires the stored callback. GetLanguage checks a case-insensitive cache and then the table named
 * after the current SettingMgr language. On a non-empty translation it sets
 * SLGLanguageSqlite.FindKey, which tells the game table to return this result. Unlike the game
 * table, an empty key is looked up like any other, and no error is logged when the connection
 * stays null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameFramework;
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;
using SQLite4Unity3d;

namespace SLGGame
{
    /// <summary>
    /// Platform text layer that SLGLanguageSqlite checks first. Data comes only from the
    /// WCGPlatResCore bundle, with no Resources fallback. Registered with TextTranslate, so a
    /// language change clears its cache as it does the game table's.
    /// </summary>
    public class SLGPlatLanguageSqlite : _ATALBasicSingleRefObj<TextAsset>, _IWCGLanguageSqliteInterface
    {
        /// <summary>
        /// Null until _onInit opens the file; while null, lookups return the key unchanged.
        /// </summary>
        SQLiteConnection _connection;
        readonly string dbPath;
        /// <summary>
        /// Set by initDB and run at the end of _onInit, even when no connection was opened.
        /// </summary>
        System.Action InitCall;
        /// <summary>
        /// Case-insensitive, so a key probed in any case matches the lowercased key it was stored
        /// under.
        /// </summary>
        readonly Dictionary<string, WCGLanguageObj> languageMap;
        static SLGPlatLanguageSqlite _g_instance = new SLGPlatLanguageSqlite();
        public static SLGPlatLanguageSqlite instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new SLGPlatLanguageSqlite();
                }

                return _g_instance;
            }
        }

        protected override string _objName
        {
            get { return "plat_language"; }
        }

        protected override ALResourceCore _resCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override string _resPath
        {
            get { return @"plat_language/plat_language.unity3d"; }
        }

        public SLGPlatLanguageSqlite()
        {
            // A separate file from language.db, so the two tables can be rebuilt and deleted
            // independently.
            dbPath = Application.persistentDataPath + @"/plat_language.db";
            languageMap = new
                Dictionary<string, WCGLanguageObj>(StringComparer.OrdinalIgnoreCase);

            TextTranslate.instance.regTranslateObj(this);
        }

        void _onInit()
        {
            // Removing the old file first rebuilds it from the current bundle asset on each init;
            // if the delete fails, the old file is opened instead.
            DeleteDBFile();
            if (!File.Exists(dbPath))
            {
                // With no loaded asset nothing is written, so no connection opens and every lookup
                // returns its key.
                if (null != obj)
                {
                    try
                    {
                        File.WriteAllBytes(dbPath, obj.bytes);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogErrorFormat("写入配置数据异常: err: {0}", ex.Message);
                        // One silent retry after logging the first write failure.
                        try
                        {
                            File.WriteAllBytes(dbPath, obj.bytes);
                        }
                        catch
                        {
                           
                        }
                    }
                }
                else
                {
                    Debug.LogError(@"Can not find sqlite DB: " + dbPath);
                }
                
            }

            if (File.Exists(dbPath))
            {
                _connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly, false);
            }

            if (null != InitCall)
            {
                // Runs regardless of whether the connection opened.
                InitCall();
            }
            
        }

        public void initDB(System.Action _completeCall)
        {
            InitCall = _completeCall;
            init(_onInit);
        }

        /// <summary>
        /// Closes before deleting, because the open connection holds the file; dropping the
        /// singleton makes the next access build a fresh one.
        /// </summary>
        public void clear()
        {
            if (null != _connection)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }

            DeleteDBFile();
            _g_instance = null;
        }

        /// <summary>
        /// Retries the delete once if the first attempt throws; a second failure is only logged.
        /// </summary>
        private void DeleteDBFile()
        {
            try
            {
                if (File.Exists(dbPath))
                {
                    File.Delete(dbPath);
                }
            }
            catch
            {
                if (File.Exists(dbPath))
                {
                    try
                    {
                        File.Delete(dbPath);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogErrorFormat("删除语言表数据库异常，用户无法使用最新的语言资源! {0}", ex.Message);
                    }
                }
                
            }
        }
        /// <summary>
        /// The cache does not include the language, so it must be cleared when the language
        /// changes, or old texts will be returned.
        /// </summary>
        public void clearLanguageMap()
        {
            languageMap.Clear();
        }

        public string GetLanguage(string _key)
        {
            // Only null returns at once; an empty string goes through the cache and the query.
            if (_key == null)
            {
                return _key;
            }
            WCGLanguageObj _obj = null;

            if (!languageMap.TryGetValue(_key, out _obj))
            {
                if (null == _connection)
                {
                    return _key;
                }

                _obj = new WCGLanguageObj();
                // This object is replaced below by the query row or by a miss entry.
                _obj.Id = _key;

                // Lowercased after the cache probe, which still matches because the dictionary
                // ignores case.
                _key = _key.ToLower();
                try
                {
                    

                    //根据语言来查数据库表
                    string _ss = "select * from \"{0}\" where Id = ?";
                    // The table is chosen by the current language setting; the trimmed key is
                    // bound as a parameter.
                    string _strSql = string.Format(_ss, Singleton<SettingMgr>.instance.Language.ToString());
                    List<WCGLanguageObj> lis = _connection.Query<WCGLanguageObj>(_strSql, _key.Trim());
                    if (null != lis && lis.Count > 0)
                    {
                        _obj = lis[0];
                    }
                    else
                    {
                        _obj = new WCGLanguageObj(_key, string.Empty);
                    }
                    // Misses are cached with empty text, so each missing key is queried once per
                    // cache lifetime.
                    languageMap.Add(_key, _obj);
                    
                }
                catch (Exception ex)
                {
                    // A failed query is logged and cached as a miss, so it is not retried for that
                    // key.
                    Debug.LogError(ex.Message);
                    _obj = new WCGLanguageObj(_key, string.Empty);
                    languageMap.Add(_key, _obj);
                }
            }

            if (!string.IsNullOrEmpty(_obj.Langugae))
            {
                // Set only on a hit and never cleared here; SLGLanguageSqlite.GetLanguage resets
                // it before calling this method.
                SLGLanguageSqlite.instance.FindKey = true;
            }

            //SLGLanguageSqlite找不到Id会返回Id去再找一次，故不能返回自身
            return string.IsNullOrEmpty(_obj.Langugae) ? _key : _obj.Langugae.Replace("\\n","\n");
        }

        /// <summary>
        /// The one-argument format overload: an untranslated key is returned as is, and a format
        /// error or a null argument returns the unformatted text.
        /// </summary>
        public string getLanguage(string _langKey, object _arg1)
        {
            using (zstring.Block())
            {
                zstring _s = (zstring)GetLanguage(_langKey);
                if (_s == (zstring)_langKey)
                {
                    return _s;
                }

                try
                {
                    _s = zstring.Format(_s, _arg1.ToString());
                }
                catch (Exception)
                {
                    Debug.LogError("字符串格式化错误, 参数数量: 1 \t格式化字符串:  " + _langKey);
                    return _s;
                }
                //将常用参数弄成intern.收集不再用到的再去除
                return _s.Intern();
            }
        }

        /// <summary>
        /// Sends UI text through the game table, which itself asks this table first.
        /// </summary>
        private string _onTranslateUGUIText(string _txt)
        {
            return SLGLanguageSqlite.instance.GetLanguage(_txt);
        }

        /// <summary>
        /// Reports failure if the bundle or the plat_language TextAsset is missing; otherwise
        /// stores the asset, signals success and then discards the bundle.
        /// </summary>
        protected override void _onObjLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            if (!_isSuc || null == _assetObj)
            {
                Debug.LogError(@"Load " + typeof(TextAsset) + @" Error!");
                _onFail();
                return;
            }

            _m_tObj = _assetObj.load(_objName) as TextAsset;
            if (null == _m_tObj)
            {
                Debug.LogError(@"Load " + typeof(TextAsset) + @" Error!");
                _onFail();
                return;
            }

            _onSuc();

            _assetObj.discard();
        }
    }
}
