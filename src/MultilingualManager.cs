/*
 * Loads a text table from a JSON bundle and looks up texts by ID in the currently selected
 * language. The first Instance access creates the singleton and loads the table. Unlike
 * MatchManager, it does not call DontDestroyOnLoad. A lookup first asks the current GamePageBase
 * page, then the table, and falls back to returning the ID itself.
 */
using System.Collections.Generic;
using System;
using LitJson;
using UnityEngine;
using XLua;

[Hotfix]
public class MultilingualManager : MonoBehaviour
{
    private static MultilingualManager instance = null;
    private LanguageType currentLanguageType;   // 当前语言
    /// <summary>
    /// The outer key is each row's Index value, and the inner map holds that row's text for each
    /// language column.
    /// </summary>
    private Dictionary<string,Dictionary<LanguageType, string>> languageDic = new Dictionary<string,Dictionary<LanguageType, string>>();

    public static MultilingualManager Instance
    {
        get
        {
            if (instance == null)
            {
                var obj = new GameObject();
                instance = obj.AddComponent<MultilingualManager>();
                instance.name = instance.GetType().ToString();
                instance.LoadLanguageConfig();
            }
            return instance;
        }
    }
    /// <summary>
    /// 读取多语言配置，当数据发生改变时，调用该接口可重新读取多语言数据
    /// </summary>
    public void LoadLanguageConfig()
    {
        // Cleared first so a reload does not throw on duplicate keys in Add.
        languageDic.Clear();
        string LanguageConfigIndex = "Index";
        JsonData jsonData = BundleManager.Instance.GetJsonData("LanguageConfig" , "Common");
        for(int i = 0 ; i < jsonData.Count ; i++)
        {
            Dictionary<LanguageType,string> dic = new Dictionary<LanguageType, string>();
            foreach (string key in jsonData[i].Keys)
            {
                // index字段无需解析
                if(key.Equals(LanguageConfigIndex))
                { 
                    continue;
                }
                // Every column other than Index must parse as a LanguageType name, or Enum.Parse
                // throws. Null cells are stored as empty strings.
                dic.Add((LanguageType)Enum.Parse(typeof(LanguageType), key),jsonData[i][key] == null ? string.Empty : jsonData[i][key].ToString());
            }
            // Each row needs an Index field, and a repeated Index value makes Add throw.
            languageDic.Add(jsonData[i][LanguageConfigIndex].ToString() ,dic);
        }
    }
    /// <summary>
    /// 设置语言类型
    /// </summary>
    /// <param name="language"></param>
    public void SetLanguageType(LanguageType language)
    {
        currentLanguageType = language;
    }
    /// <summary>
    /// 获得当前语言
    /// </summary>
    /// <returns></returns>
    public LanguageType GetLanguageType()
    {
        return currentLanguageType;
    }
    /// <summary>
    /// 通过ID获取语言描述
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns></returns>
    public string GetTextDescribeFromId(string id)
    {
        // A null or empty ID is returned unchanged.
        if(string.IsNullOrEmpty(id))
        {
            return id;
        }
        string value = string.Empty;
        GamePageBase current = PageManager.Instance.CurrentPage as GamePageBase;
        // Unity's object-to-bool check is false for a null or destroyed page, so the table is used
        // instead.
        if (current)
        {
            value = current.GetLanguage(id);
            if(!string.IsNullOrEmpty(value))
            {
                return value;
            }
        }

        if (!languageDic.ContainsKey(id))
        {
            // An unknown ID is returned as-is, so callers show the raw ID.
            return id;
        }
        // Throws KeyNotFoundException if the row has no column for the current language.
        return languageDic[id][currentLanguageType];
    }
    void OnDestroy()
    {
        instance = null;
    }
}
