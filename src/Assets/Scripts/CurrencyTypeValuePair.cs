/*
 * Holds one currency amount and keeps it in sync: every add or spend goes through changeCurrency,
 * which stores the new total under the currency's enum name and then notifies OnCurrencyNumChange.
 * The static helper scales a price list by a count into new, unsaved pairs.
 */
using System;

/// <summary>
/// 货币类型与数值, 玩家持有的货币变化时存到本地(键为货币类型名)
/// </summary>
public class CurrencyTypeValuePair
{
    public CURRENCY_TYPE CurrencyType { get; private set; }

    public Int CurrencyValue { get; private set; }

    /// <summary>
    /// Starts as an empty handler so it can be invoked without a null check; assigning to it
    /// replaces that handler.
    /// </summary>
    public Action<int> OnCurrencyNumChange = a => { };

    public CurrencyTypeValuePair(CURRENCY_TYPE _currencyType, int _currencyValue)
    {
        CurrencyType = _currencyType;
        CurrencyValue = _currencyValue;
    }

    /// <summary>
    /// 由 "GOLD:1000" 创建
    /// </summary>
    public CurrencyTypeValuePair(string _typeValueStr)
    {
        // Expects exactly TYPE:VALUE; without a colon pair[1] throws, and a value that is not a
        // number makes int.Parse throw.
        string[] pair = _typeValueStr.Split(':');
        CurrencyType = pair[0].Convert2EnumType<CURRENCY_TYPE>();
        CurrencyValue = int.Parse(pair[1]);
    }

    public void AddCurrency(int _value)
    {
        changeCurrency(CurrencyValue + _value);
    }

    public void UseCurrency(int _value)
    {
        // The balance is not checked here, so spending 300 from 200 stores -100.
        changeCurrency(CurrencyValue - _value);
    }

    void changeCurrency(int _value)
    {
        CurrencyValue = _value;
        LocalInfoLogic.m_pIns.SetInt(CurrencyType.ToString(), _value);
        OnCurrencyNumChange(_value);
    }

    /// <summary>
    /// 购买 _count 份所需货币
    /// </summary>
    public static CurrencyTypeValuePair[] GetCurrencyNeed4Purchase(CurrencyTypeValuePair[] _priceArr, int _count)
    {
        CurrencyTypeValuePair[] need = new CurrencyTypeValuePair[_priceArr.Length];
        for (int i = 0; i < _priceArr.Length; i++)
        {
            // The constructor saves nothing, so these pairs only describe the cost; a GOLD price
            // of 50 with _count 3 gives GOLD 150.
            need[i] = new CurrencyTypeValuePair(_priceArr[i].CurrencyType, _priceArr[i].CurrencyValue * _count);
        }
        return need;
    }
}
