/*
 * Debug overlay that keeps a static table of keyed, colored text entries and rewrites its label
 * from that table every frame. ShowInfo adds or updates an entry and HideInfo removes one, both
 * without needing a window. ShowWindow loads a single instance unless debug info is off or one
 * already exists, and HideWindow destroys it. Awake seeds FPS, device and app entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using engine.unity;
using engine.system;

public class UIDebugInfo : MonoBehaviour
{
    public const string keyFPS = "FPS";
    public const string keyCompass = "COMPAS";
    
    public const string keyPath = "PATH";
    public const string keyDeviceInfo = "DEVICEINFO";
    public const string keyAppInfo = "APPINFO";

    public UILabel lbInfo;

    static UIDebugInfo _instance = null;
    public static UIDebugInfo Get
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Static, so entries can be set before any window exists and survive window reloads.
    /// </summary>
    static Dictionary<string, DebugInfoParametre> allInfo =  new Dictionary<string, DebugInfoParametre>();
    public static bool useDebugInfo = true;

    string msgInfo = "";

    void Awake()
    {
        ShowInfo(keyFPS, "0");
        int cpuCount = SystemInfo.processorCount;
        int freqCPU = SystemInfo.processorFrequency;
        int memoryMB = SystemInfo.systemMemorySize; 
        ShowInfo(keyDeviceInfo, String.Format("WXH:{0}x{1}; CPUS:{2}; CPUFrq:{3}; MEM:{4}", Screen.width, Screen.height, cpuCount, freqCPU, memoryMB));

        ShowInfo(keyAppInfo, String.Format("V:{0}.{1}.{2}; D:{3}; DS:{4}; LOW:{5}", AppVersion.VersionMajor, AppVersion.VersionMinor, AppVersion.VersionBuild, AppVersion.DeployVersion, string.Join(";", AppVersion.DeployVersions), ISystemInfo.Get.IsLowDevice)); 
    }
            
    void Update()
    {                
        UpdateCommonInfo();

        if(lbInfo != null)
        {
            msgInfo = string.Empty;
            if(allInfo.Count > 0)
            {
                // Each entry is prepended, and a line break follows every entry but the first one
                // visited; entries A then B give B's line, a break, then A's. An empty value shows
                // the key alone, and "[-]" ends the entry's color markup.
                bool then = false;
                foreach(var item in allInfo)
                {
                    msgInfo = 
                        item.Value.strColor +
                        item.Key + (String.IsNullOrEmpty(item.Value.value) ? string.Empty : " : ") +
                        item.Value.value + "[-]" + (then ? "\n" : string.Empty) + msgInfo;
                    then = true;
                }                
            }

            lbInfo.text = msgInfo;
        }

    }
    
    void OnDestroy()
    {
    }

    void UpdateCommonInfo()
    {
    }

    public static void ShowInfo(string _key, string _value)
    {
        ShowInfo(_key, _value, Color.white);
    }

    public static void ShowInfo(string _key, string _value, Color _color)
    {
        // An existing key is updated in place, since Add would throw on a duplicate key.
        if(allInfo.ContainsKey(_key))
        {
            allInfo[_key].value = _value;
            allInfo[_key].SetColor(_color);
            return;
        }

        allInfo.Add(_key, new DebugInfoParametre(_value, _color));
    }

    public static void HideInfo(string _key)
    {
        if(allInfo.ContainsKey(_key))
            allInfo.Remove(_key);
    }

    public static void ShowWindow()
    {
        if(!useDebugInfo)
            return;

        if(_instance != null)
            return;

        // _instance is set only here, so Get returns null until ShowWindow succeeds.
        _instance = ScreenController.Get.LoadUI("UIDebugInfo", true).GetComponent<UIDebugInfo>();
    }

    public static void HideWindow()
    {
        if(_instance == null)
            return;

        Destroy(_instance.gameObject);
        _instance = null;
    }
}
