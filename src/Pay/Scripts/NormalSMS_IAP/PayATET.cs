//ATET
public class PayATET : PayBase
{
    /// <summary>
    /// The base runs first to set Content; the activity's Init then gets the receiver.
    /// </summary>
    public override void InitPlugin(string _receiverName, string _receiveMethod)
    {
        base.InitPlugin(_receiverName, _receiveMethod);
        Content.Call("Init", _receiverName, _receiveMethod);
        billingSupported = true;
    }
}
