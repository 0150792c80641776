/*
 * Extension helpers shared across the game: camera, array, UI and vector setters, dictionary and
 * XML lookups, currency checks and deduction, and reversible masking of ints and strings. Every
 * key comes from SystemInfo.deviceUniqueIdentifier when the class first initializes. Values masked
 * or DES-encrypted with the default keys therefore read back only on a device with the same
 * identifier and the same string hash. Several methods return a default or their input on failure
 * instead of throwing, as noted on each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Linq;
using UnityEngine;

using Random = UnityEngine.Random;

public static class ExMethod
{
    /// <summary>
    /// Base64 of the device identifier. KeyChars1 and KeyChars2 take 8 characters from its front
    /// and back, padding with a constant 8-character string when it is shorter. Base64 output is
    /// ASCII, so each array holds exactly the 8 bytes DES needs for key and IV.
    /// </summary>
    public  static readonly string KeyStr   = SystemInfo.deviceUniqueIdentifier.Base64Encode();
    public  static readonly byte[] KeyChars1 = Encoding.UTF8.GetBytes((KeyStr + "12345678").Substring(0, 8));
    public  static readonly byte[] KeyChars2 = Encoding.UTF8.GetBytes(("12345678" + KeyStr).Substring(("12345678" + KeyStr).Length - 8, 8));
    

    /// <summary>
    /// Both hold the same device hash; IntKey is writable and used by IntEncry/IntDecry, while
    /// KeyInt is readonly and used by Encrypt/Decrypt.
    /// </summary>
    public static int IntKey = Math.Abs(SystemInfo.deviceUniqueIdentifier.GetHashCode());
    public static readonly int KeyInt = Math.Abs(SystemInfo.deviceUniqueIdentifier.GetHashCode());

    // 设置远近裁剪面
    public static void SetViewArea(this Camera camera,float _near = 0,float _far = 0)
    {
        // Both planes default to 0 when omitted.
        camera.nearClipPlane    = _near;
        camera.farClipPlane     = _far;
    }

    // 获得数组中的指定索引元素
    public static T GetArrValueByIndex<T>(this T[] arr,int _index = 0)
    {
        // An out-of-range index falls back to the first element; an empty array still throws on
        // arr[0].
        if(_index >= 0 && _index < arr.Length)
        {
            return arr[_index];
        }
        else
        {
            return arr[0];
        }
    }

    /// <summary>
    /// 更改物体渲染的贴图
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="tex"></param>
    public static void ChangeTex(this GameObject obj,Texture tex)
    {
        obj.renderer.material.mainTexture = tex;
    }

    // 比较是否够用
    public static bool IsCurrencyEnough(this IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> CurrencyInfoMap, CurrencyTypeValuePair[] _currencyInfoArr)
    {
        foreach (CurrencyTypeValuePair cur_cur in _currencyInfoArr)
        {
            // Values are truncated to int before comparing. The first shortfall stops the check
            // and, unless one of the three buying flags is set, shows a need-more popup for that
            // currency.
            if ((int)CurrencyInfoMap[cur_cur.CurrencyType].CurrencyValue < (int)cur_cur.CurrencyValue)
            {
                ///*buyingItem时 与主界面蹲一起*///
                if (!(UnLockCharacterWin.m_pInstance.buyRoleIAP || MainPanelLogic.m_pIns.buyItem || QuestionPanelLogic.m_pIns.BuyQuesChance))
                {
                     PopPackageLogic.m_pIns.ShowNeedMoreCoinCandy(cur_cur.CurrencyType, (int)(cur_cur.CurrencyValue));
                }
                return false;
            }
        }

        return true;
    }

    // 从当前持有对象扣除钱
    public static void UseCurrency(this IDictionary<CURRENCY_TYPE, CurrencyTypeValuePair> CurrencyInfoMap, CurrencyTypeValuePair[] _currencyInfoArr)
    {
        foreach (CurrencyTypeValuePair cur_cur in _currencyInfoArr)
        {
            // Deducts every entry without checking balances; IsCurrencyEnough is the separate
            // check.
            CurrencyInfoMap[cur_cur.CurrencyType].UseCurrency((int)cur_cur.CurrencyValue);
        }
    }

    // 加密
    public static int Encrypt(this int _srcInt)
    {
        // Decrypt undoes this because NOT and XOR cancel: with key 5, 3 becomes ~(3^5) = ~6 = -7,
        // and (~-7)^5 = 6^5 = 3.
        return ~(_srcInt ^ KeyInt);
    }

    // 解密
    public static int Decrypt(this int _srcInt)
    {
        return (~ _srcInt) ^ KeyInt;
    }

    //加密文本
    public static string Base64Encode(this string _srcStr)
    {
        byte[] encbuff = Encoding.UTF8.GetBytes(_srcStr);
        return Convert.ToBase64String(encbuff);
    }
    
    //解密文本
    public static string Base64Decode(this string _srcStr)
    {
        byte[] decbuff = Convert.FromBase64String(_srcStr);
        return System.Text.Encoding.UTF8.GetString(decbuff);
    }

    // 加密
    public static string EncryptDES(this string encryptString, string encryptKey = "")
    {
        try
        {
            // A key shorter than 8 characters, including the default empty one, selects the device
            // key. Longer keys use only their first 8 characters, whose UTF-8 bytes must come to
            // exactly 8 for DES. Any exception returns the input unchanged, so callers get the
            // plain text back when encryption fails.
            byte[] rgbKey = encryptKey.Length < 8 ? KeyChars1 : Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
            byte[] rgbIV = KeyChars2;
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());
        }
        catch
        {
            return encryptString;
        }
    }

    // 解密
    public static string DecryptDES(this string decryptString, string decryptKey = "")
    {
        try
        {
            // Uses the same key rule and IV as EncryptDES; input that is not Base64 or fails to
            // decrypt is returned as given.
            byte[] rgbKey = decryptKey.Length < 8 ? KeyChars1 : Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
            byte[] rgbIV = KeyChars2;
            byte[] inputByteArray = Convert.FromBase64String(decryptString);
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();

            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        catch
        {
            return decryptString;
        }
    }


//////////////////////     以下兼容老方式   //////////////////////
    // 快捷设置文本信息
    public static void SetText(this SpriteText st, string txt="")
    {
        st.Text = txt;
    }
    public static void SetText(this SpriteText st, object _value)
    {
        // A null value throws at ToString; the UILabel overloads check only the label for null,
        // not the value.
        SetText(st, _value.ToString());
    }


    // 快捷设置文本信息
    public static void SetText(this UILabel label, object _value)
    {
        if(label != null)
        {
            label.text = _value.ToString();
        }
    }

    // 快捷添加文本信息
    public static void AddText(this UILabel label, object _value)
    {
        if(label != null)
        {
            label.text += _value.ToString();
        }
    }

    // 快捷设置文本信息
    public static void SetText(this UILocalize local, object _value)
    {
        // The key changes only while the object is active; inactive objects keep their old key.
        if(local.gameObject.activeSelf)
            local.key = _value.ToString();
    }


    /////////////////     密钥相关处理、加密解密   /////////////////
    // 加密文本
    public static string Base64Encry(this string srcTxt)
    {
        // Same conversion as Base64Encode.
        byte[] bytes = Encoding.UTF8.GetBytes(srcTxt);
        return Convert.ToBase64String(bytes);
    }

    // 解密文本
    public static string Base64Decry(this string srcTxt)
    {
        byte[] bytes = Convert.FromBase64String(srcTxt);
        return Encoding.UTF8.GetString(bytes);
    }

    // 数值加密
    public static int IntEncry(this int srcInt)
    {
        // Same scheme as Encrypt but with the writable IntKey, so values only read back while
        // IntKey is unchanged.
        return ~(srcInt ^ IntKey);
    }

    // 数值解密
    public static int IntDecry(this int srcInt)
    {
        return (~srcInt) ^ IntKey;
    }


    /////////////////     IDictionary Tools   /////////////////

    // 获得 随机 key
    public static T RandKey<T, V>(this IDictionary<T, V> Dic)
    {
        IList<T> list = new List<T>(Dic.Keys);
        // Random.Range with ints excludes the upper bound, so every key can be picked; an empty
        // dictionary throws at list[0].
        return list[Random.Range(0, list.Count)];
    }

    // 通过key获得值
    public static T GetValueByKey<S, T>(this IDictionary<S, T> dic, S _key, [Optional] T _defaultValue)
    {
        // The omitted default is default(T), e.g. null or 0.
        if (dic.ContainsKey(_key))
            return dic[_key];
        else
            return _defaultValue;
    }

    /////////////////     XmlElement Tools   /////////////////
    // 界面获取节点属性
    public static string GetAttributeValue(this XmlElement xe, string _key, string _defaultValue = "")
    {
        return xe.HasAttribute(_key) ? xe.GetAttribute(_key) : _defaultValue;
    }


    /////////////////     数据转换类   /////////////////
    // 转换“道具解锁需求文本”为“货币对象数组”
    public static CurrencyTypeValuePair[] Conver2CurrencyTypeValuePairArr(this string unlockNeedValueStr)
    {
        List<CurrencyTypeValuePair> tempLst = new List<CurrencyTypeValuePair>();
        // Parses entries separated by ';', handing each to the CurrencyTypeValuePair constructor.
        // E.g. "a:1;;b" keeps only "a:1", because empty pieces and pieces without exactly one
        // colon are skipped.
        string[] splitStr = unlockNeedValueStr.Split(';');

        foreach (var _singleNeed in splitStr)
        {
            if (_singleNeed.Equals(string.Empty) || _singleNeed.Split(':').Length != 2)
                continue;
            tempLst.Add(new CurrencyTypeValuePair(_singleNeed));
        }

        return tempLst.ToArray();
    }


    /////////////////     字典 IDictionary   /////////////////
    // 获得Value值集合
    public static List<T> GetValuesLst<S, T>(this IDictionary<S, T> dic) 
    {
        List<T> rtn = new List<T>();

		foreach(T _value in dic.Values)
		{
			rtn.Add(_value);
		}

        return rtn;
    }

    // 获得Key值集合
    public static List<S> GetKeysLst<S, T>(this IDictionary<S, T> dic) 
    {
        List<S> rtn = new List<S>();

		foreach(S _key in dic.Keys)
		{
			rtn.Add(_key);
		}

        return rtn;
    }

    // 转换成枚举
    public static T Convert2EnumType<T>(this string enumStr) where T:struct
    {
        // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is not in
        // T.
        return (T)Enum.Parse(typeof(T),enumStr);
    }

    // 通过Value获得Key
    public static S GetKeyByValue<S, T>(this IDictionary<S, T> dic, T _value) where T : struct
    {
        // Returns the key of the first matching value in enumeration order, or default(S) when
        // none matches, which cannot be told apart from a real default key.
        foreach(KeyValuePair<S, T> kv in dic)
        {
            T _temp = kv.Value;
            if (_temp.Equals(_value))
                return kv.Key;
        }

        return default(S);
    }

	/////////////////     UI Tools   /////////////////

    /// NGUI 工具   
    // 设置Value
    public static void SetValue(this NGUISlider slider, float _value = 0)
    {
        slider.value = _value;
    }
    public static void SetValue(this NGUIProgressBar progressBar, float _value = 0)
    {
        progressBar.value = _value;
    }
    public static void SetValue(this UISprite uiSprite, float _value = 0)
    {
        uiSprite.fillAmount = _value;
    }
    public static void SetValue(this UIToggle toggle, bool _value)
    {
        toggle.value = _value;
    }

    /// Unity   
    // 设置向量
    public static Vector3 SetX(this Vector3 vec, float _x)
    {
        // Vector3 is a struct, so the caller's vector is untouched and only the returned copy has
        // the new component.
        vec.x = _x;
        return vec;
    }
    public static Vector3 SetY(this Vector3 vec, float _y)
    {
        vec.y = _y;
        return vec;
    }
    public static Vector3 SetZ(this Vector3 vec, float _z)
    {
        vec.z = _z;
        return vec;
    }
}
