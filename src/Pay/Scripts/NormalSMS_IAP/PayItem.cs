/*
 * A product of a payment channel, whose order id is made on demand from the clock and its index.
 */
using System;

public class PayItem
{
    public int index;
    public string id;
    public string name;
    public float price;
    public int[] rewards;
    public string orderId = string.Empty;

    public PayItem(int _index, string _id, string _name, float _price, int[] _rewards)
    {
        index = _index;
        id = _id;
        name = _name;
        price = _price;
        rewards = _rewards;
    }

    //订单号：时间 + 商品编号
    public void CreateOrderID()
    {
        // 17-digit local time to the millisecond, then the index padded to two digits: index 7
        // adds "07", 123 adds "123".
        orderId = DateTime.Now.ToString("yyyyMMddHHmmssfff") + index.ToString("D2");
    }
}
