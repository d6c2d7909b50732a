/*
 * Keeps a lazily created singleton that survives scene loads and caches a fixed list of local JSON
 * config tables, loaded through BundleManager and keyed by lowercased name. Instance builds the
 * GameObject, adds this component and runs Init before returning it. OnDestroy drops the cache and
 * the static reference, so the next access builds a new one.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置数据缓存
/// </summary>
public class ConfigCache : MonoBehaviour
{
	public static ConfigCache _instance = null;
	/// <summary>
	/// 基础数据缓存，服务器不会下发过来的配置
	/// </summary>
	Dictionary<string, JsonData> BaseData;
	public ConfigCache() { }

	//保留单例
	public static ConfigCache Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject g = new GameObject();
				_instance = g.AddComponent<ConfigCache>();
				g.name = _instance.GetType().ToString();
				_instance.Init();
				DontDestroyOnLoad(g);
			}
			return _instance;
		}
	}

	private void OnDestroy()
	{
		if (BaseData != null)
		{
			BaseData.Clear();
			BaseData = null;
		}
		_instance = null;
	}

	void Init()
	{
		InitBaseData();
	}

    public void InitBaseData()
    {
        BaseData = new Dictionary<string, JsonData>();
        AddCacheData("collegetaskdiscribeconfig");
        AddCacheData("SystemErrorConfig");
        AddCacheData("GameConfig");
        AddCacheData("GameAbilityConfig");
        AddCacheData("shareplatformconfig");
        AddCacheData("AudioConfig");
        AddCacheData("nicknameconfig");
        AddCacheData("gamelevelconfig");
        AddCacheData("signupbattleconfig");
    }

    JsonData AddCacheData(string _dataName)
	{
		JsonData _data = null;
		if (BaseData.ContainsKey(_dataName.ToLower()))
		{
			return BaseData[_dataName];
		}
		//加载本地配置数据到缓存字典内
		_data = BundleManager.Instance.GetJsonData(_dataName, "Common");
		// A table that fails to load is only logged and never stored, so GetCacheData later logs
		// again and returns null for it.
		if (_data != null)
		{
			BaseData.Add(_dataName.ToLower(), _data);
		}
		else
		{
			UIUtils.Log("无法加载本地配置表=" + _dataName);
		}
		return _data;
	}

	public JsonData GetCacheData(string _dataName)
	{
		// Lowercasing makes lookups ignore case, matching how AddCacheData stores keys.
		_dataName = _dataName.ToLower();
		if (BaseData.ContainsKey(_dataName))
		{
			return BaseData[_dataName];
		}
		else
		{
			UIUtils.Log("无法获取 或者 未加载 本地配置数据 =" + _dataName);
		}
		return null;
	}

	public string GetValueByKey(string configName, string key, object value, string targetKey)
	{
		var config = GetCacheData(configName);
		// Walks the table as a JSON array and returns the targetKey string of the first row whose
		// key field has the same text as value, so an int 3 matches a field holding 3; returns
		// null when no row matches.
		for (int i = 0; i < config.Count; i++)
		{
			if (config[i][key].ToString().Equals(value.ToString()))
			{
				return config[i].TryGetString(targetKey, string.Empty);
			}
		}
		return null;
	}
}
