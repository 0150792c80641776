/*
 * Channel that inits billing on the activity with the receiver and method, and forwards More and
 * Exit to it; those need InitPlugin first.
 */
using UnityEngine;

//电信爱游戏离线计费
public class PayEGAME : PayBase
{
    public override void InitPlugin(string _receiverName, string _receiveMethod)
    {
        base.InitPlugin(_receiverName, _receiveMethod);
        Content.Call("Init", _receiverName, _receiveMethod);
        billingSupported = true;
    }

    public void More()
    {
        Content.Call("More");
    }

    public void Exit()
    {
        Content.Call("Exit");
    }
}
