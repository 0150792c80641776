//短信计费渠道的基类
public class PaySMSBase : PayBase
{
    /// <summary>
    /// Only chains to PayBase, whose InitData sets channelName from the runtime type.
    /// </summary>
    public PaySMSBase()
        : base() { }
}
