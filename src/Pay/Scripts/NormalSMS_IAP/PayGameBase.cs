/*
 * Channel that inits billing on the activity with the receiver and method, reads the activity's
 * music setting, where a non-zero int means on, and asks it to exit with its UI.
 */
using UnityEngine;

//移动游戏基地：结果由 OnBillingResult 返回
public class PayGameBase : PayBase
{
    public override void InitPlugin(string _receiverName, string _receiveMethod)
    {
        base.InitPlugin(_receiverName, _receiveMethod);
        Content.Call("Init", _receiverName, _receiveMethod);
        billingSupported = true;
    }

    public bool IsMusicEnabled()
    {
        return Content.Call<int>("isMusicEnabled") != 0;
    }

    public void ExitWithUI()
    {
        Content.Call("ExitWithUI");
    }
}
