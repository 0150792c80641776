/*
 * Routes in-app purchases to a channel-specific PayBase that Awake creates, and turns every result
 * into callbacks and static events. BuyItemTrigger looks up the item, checks that payment is
 * possible and records the pending index and callbacks. It then either simulates the result in
 * debug mode or calls payInfo.Buy. The native side answers later through the method name passed to
 * InitPlugin (SMSPurchaseResult or OnBillingResult), or through PurchaseSuccess and
 * PurchaseFailed. Every path ends in PurchaseResultProc, which fires the callbacks and events and
 * clears the pending state. Only one purchase is tracked at a time, and a new BuyItemTrigger
 * overwrites the pending one.
 */
using UnityEngine;
using UnityEngine.UI;

public class PGIAPManager : PGIAPManagerBase
{
    /// <summary>
    /// Raised by canMakePayments, but only when payment is not possible.
    /// </summary>
    public static event EventResultWithPayItem OnCannotPay;
    public static event EventResultWithPayItem OnBillingStart;
    /// <summary>
    /// Raised by PurchaseResultProc with the product and the result, but only for a non-null
    /// product.
    /// </summary>
    public static event EventResultWithPayItemResult OnBillingFinished;
    /// <summary>
    /// Set in Awake, so the last instance to wake wins; PayThreeNet.InitPlugin writes MobileType
    /// through it.
    /// </summary>
    public static PGIAPManager sharedInstance = null;

    public PAY_CHANNEL payChannel;
    /// <summary>
    /// When set, canMakePayments returns true and BuyItemTrigger reports a result at once without
    /// calling the channel; debugIsFailed chooses whether that result is a failure.
    /// </summary>
    public bool debugMode;
    public bool debugIsFailed;
    public bool clearData;
    /// <summary>
    /// Callbacks for the pending purchase, set by BuyItemTrigger and cleared after each result.
    /// </summary>
    private EventResultWithPayItem successCallBack = null;
    private EventResultWithPayItem failedCallBack = null;
    public PayBase payInfo;
    /// <summary>
    /// The callback name handed to the native plugin. InitSMSPayChannel changes it to
    /// OnBillingResult for PC_GAME_BASE before InitPlugin runs.
    /// </summary>
    private string smsCallResultMethodName = "SMSPurchaseResult";
    /// <summary>
    /// -1 means no purchase is pending; the result handlers use it to find the product with
    /// GetProduct.
    /// </summary>
    private int currentPurchaseIndex = -1;
    /// <summary>
    /// PayThreeNet.InitPlugin overwrites this with the value the native side reports.
    /// </summary>
    public  int  MobileType = 1; // 1  移动    2  联通    3  电信   

    void Awake()
    {
        // Assigned before Init so that channel initialization can already reach sharedInstance.
        sharedInstance = this;
        DontDestroyOnLoad(this.gameObject);
        if (clearData)
        {
            PlayerPrefs.DeleteAll();
        }
        Init();    
    }

    void Init()
    {
        if (payChannel == PAY_CHANNEL.PC_GOOGLE)
        {
            InitGooglePayChannel();
        }
        else
        {
            InitSMSPayChannel();
        }
    }

    public void QueryInventory()
    {
        Debug.Log(this.gameObject.name + ">>>QueryInventory()");
        if (payInfo != null)
        {
            payInfo.QueryInventory();
        }
        else
        {
            Debug.Log(this.gameObject.name + ">>>>> payInfo is null!");
        }
    }

    //设置是否支持billing
    public void SetBillingSupported(bool _support)
    {
        // Called from InitSMSPayChannel only after payInfo has been checked for null.
        payInfo.billingSupported = _support;
        if (_support)
        {
            QueryInventory();
        }
    }

    //查询是否可以支付
    public bool canMakePayments(PayItem product)
    {
        if (debugMode)
            return true;

        bool canPay = false;

        if (payInfo != null)
        {
            canPay = payInfo.canMakePayments();
        }
        else
        {
            Debug.Log("payInfo is null    ++++++++++++++++++++++++++++++++++++");
        }
        // In debug mode the method returns early, so this event never fires there.
        if (!canPay && OnCannotPay != null)
        {
            OnCannotPay.Invoke(product);
        }
        return canPay;
    }

    //获取渠道名称
    public string GetChannelName()
    {
        return payInfo.channelName;
    }

    public void BuyItemTrigger(int typeIndex, EventResultWithPayItem success = null, EventResultWithPayItem failed = null)
    {
        Debug.Log("BuyItemTrigger: typeIndex=" + typeIndex);
        if (payInfo == null)
        {
            Debug.Log("payInfo is null");
            return;
        }

        PayItem product = payInfo.GetProduct(typeIndex);
        if (product == null)
        {
            Debug.Log("BuyItemTrigger: typeIndex=" + typeIndex + ", product is null.");
            return;
        }

        if (!canMakePayments(product))
        {
            Debug.Log("BuyItemTrigger : can't payment!");
            return;
        }

        product.CreateOrderID();
        // Stored before Buy because the result arrives later and is matched to this index. For
        // example, index 6 stays stored until a result handler passes GetProduct(6) to
        // PurchaseResultProc.
        currentPurchaseIndex = typeIndex;
        successCallBack = success;
        failedCallBack = failed;
        if (OnBillingStart != null)
        {
            OnBillingStart.Invoke(product);
        }

        // Debug mode resolves within this same call, so OnBillingStart and OnBillingFinished fire
        // back to back.
        if (debugMode)
        {
            if (debugIsFailed)
            {
                PurchaseResultProc(false, product);
            }
            else
            {
                PurchaseResultProc(true, product);
            }
        }
        else
        {
            payInfo.Buy(product);
        }
    }

    public void PurchaseSuccess(string productId)
    {
        // An empty id or a null payInfo ends as a failure with a null product. That only logs and
        // resets the pending state; the callbacks are not invoked.
        if (productId == string.Empty || payInfo == null)
        {
            Debug.Log("PurchaseSuccess productId:" + productId + ", payInfo:" + payInfo);
            PurchaseResultProc(false, null);
            return;
        }
        PayItem product = null;
        // Linear search where the first item with a matching id wins. In PayWoStore, items 0 to 2
        // all use "001", so "001" always resolves to index 0.
        for (int i = 0; i < payInfo.itemList.Count; i++)
        {
            product = payInfo.itemList[i];
            if (product != null && product.id != string.Empty && product.id.Equals(productId))
            {
                break;
            }
            else
            {
                product = null;
            }
        }
        if (product != null)
        {
            PurchaseResultProc(true, product);
        }
        else
        {
            // An id that matches no item falls back to the pending index through PurchaseFailed.
            PurchaseFailed();
        }
    }

    public void PurchaseFailed()
    {
        if (payInfo == null)
        {
            Debug.Log("PurchaseFailed  payInfo is null.");
            PurchaseResultProc(false, null);
            return;
        }
        PayItem product = payInfo.GetProduct(currentPurchaseIndex);
        Debug.Log("PurchaseFailed: currentPurchaseIndex:" + currentPurchaseIndex);
        PurchaseResultProc(false, product);
    }

    public void PurchaseResultProc(bool result, PayItem product)
    {
        if (product != null)
        {
            Debug.Log("Unity PurchaseResult:" + result + ",product:" + product.id);
            // The callbacks run only when both were supplied; passing just one means neither is
            // called.
            if (successCallBack != null && failedCallBack != null)
            {
                if (result)
                {
                    successCallBack.Invoke(product);
                }
                else
                {
                    failedCallBack.Invoke(product);
                }
            }
            if (OnBillingFinished != null)
            {
                OnBillingFinished.Invoke(product, result);
            }
            // Clears the order id that BuyItemTrigger created, once the result has been reported.
            product.orderId = string.Empty; // Consume
        }
        else
        {
            Debug.Log("Unity PurchaseResult:" + result + ",product is null!");
        }
        // The reset also runs for a null product, so a late duplicate result finds index -1.
        currentPurchaseIndex = -1;
        successCallBack = null;
        failedCallBack = null;
    }

    public void SMSPurchaseResult(string result)
    {
        Debug.Log("Unity PurchaseResult:" + result + ",currentPurchaseIndex:" + currentPurchaseIndex);
        if (payInfo == null || result == null || result == string.Empty)
        {
            Debug.Log("SMSPurchaseResult  payInfo is null.");
            PurchaseResultProc(false, null);
            return;
        }
        // Any text that does not start with SUCCESS counts as a failure and is classified for
        // statistics first. For example, "SUCCESS;..." is a success.
        if (!result.StartsWith("SUCCESS"))
        {
            CollectInfoForPayment(result);
        }
        PurchaseResultProc(result.StartsWith("SUCCESS"), payInfo.GetProduct(currentPurchaseIndex));
    }

    public void OnBillingResult(string result)
    {
        Debug.Log("Unity BillingResult=" + result);
        bool flag = false;
        // The second '|' field must be "1" for success. For example, "x|1" gives true, while "x|3"
        // gives false and, for PC_GAME_BASE, a PayCancel.
        string[] values = result.Split('|');
        if (values.Length > 1 && "1" == values[1])
        {
            flag = true;
        }
        // Split always returns at least one element, so this classification runs even on success;
        // for PC_GAME_BASE a "1" code only logs.
        if (values.Length > 0)
        {
            CollectInfoForPayment(result);
        }
        PurchaseResultProc(flag, payInfo.GetProduct(currentPurchaseIndex));
    }

    //通过状态码判断是failed 还是 cancel
    private void CollectInfoForPayment(string result)
    {
        // The status code is the second ';' field: 201 counts as a cancel, and 202 or 200 count as
        // a failure.
        if (payChannel == PAY_CHANNEL.PC_WOSTORE)
        {
            string[] values = result.Split(';');
            if (values[1] == "201")
            {
                CollectInfoManager.instance.PayCancel();
            }
            else if (values[1] == "202")
            {
                CollectInfoManager.instance.PayFailed(values[1]);
            }
            else if (values[1] == "200")
            {
                CollectInfoManager.instance.PayFailed(values[1]);
            }
            else
            {
                Debug.LogError("other ways");
            }
        }
        else if (payChannel == PAY_CHANNEL.PC_EGAME_OFFLINE)
        {
            string[] values = result.Split(';');
            if (values.Length < 3) return;
            if (values[2] == "-1")
            {
                CollectInfoManager.instance.PayCancel();
            }
            else
            {
                CollectInfoManager.instance.PayFailed(values[2]);
            }
        }
        else if (payChannel == PAY_CHANNEL.PC_GAME_BASE)
        {
            string[] values = result.Split('|');
            if (values.Length < 2) return;
            if ("2" == values[1])
            { //失败
                CollectInfoManager.instance.PayFailed(values[1]);
            }
            else if ("3" == values[1])
            {//取消
                CollectInfoManager.instance.PayCancel();
            }
            else
            {
                Debug.LogError("dont collect!");
            }

        }

        else if (payChannel == PAY_CHANNEL.PC_THREENET)
        {
            string[] values = result.Split(';');
            if (values.Length < 2) return;
            if (values[1] == "-1")
            {
                CollectInfoManager.instance.PayCancel();
            }
            else
            {
                CollectInfoManager.instance.PayFailed(values[1]);
            }
        }
        else
        {
            Debug.LogError("PayChannel error!");
        }
    }

    public override void InitSMSPayChannel()
    {
        // A channel not listed here leaves payInfo as it was, so the plugin setup below is skipped
        // when payInfo is null.
        switch (payChannel)
        {
            case PAY_CHANNEL.PC_MM_WEAK:
                payInfo = new PayMMWeak();
                break;
            case PAY_CHANNEL.PC_MM_STRONG:
                payInfo = new PayMMStrong();
                break;
            case PAY_CHANNEL.PC_GAME_BASE:
                {
                    // Set before InitPlugin so the plugin is given this callback name instead of
                    // the default.
                    smsCallResultMethodName = "OnBillingResult";
                    payInfo = new PayGameBase();
                }
                break;
            case PAY_CHANNEL.PC_ATET:
                payInfo = new PayATET();
                break;
            case PAY_CHANNEL.PC_EGAME_OFFLINE:
                payInfo = new PayEGAME();
                break;
            case PAY_CHANNEL.PC_WOSTORE:
                payInfo = new PayWoStore();
                break;
            case PAY_CHANNEL.PC_THREENET:
                payInfo = new PayThreeNet();
                break;
        }
        if (payInfo != null)
        {
            // Gives the native side this GameObject's name and the result method name. Awake keeps
            // the object alive across scenes with DontDestroyOnLoad.
            payInfo.InitPlugin(this.gameObject.name, smsCallResultMethodName);
            SetBillingSupported(true);
        }
    }
}
