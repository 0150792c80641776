// Stand-in for Unity's AndroidJavaObject / AndroidJavaClass and, behind them, the carrier-billing plug-in
// the game calls on its activity. "Init*" calls give the receiver object and method last; a "Billing*" call
// answers through them, as UnitySendMessage does: always unpaid (cancelled), in the reply format of the
// channel's parser. Only a test's own call to PayNextPurchase makes the next purchase answer paid.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static bool s_PayNext;
        string m_Init, m_Receiver, m_Method;

        static AndroidJavaObject() { EngineLoop.ResetHooks += () => { s_PayNext = false; BillingReceiver = null; }; }

        /// <summary>The object that the billing plug-in answers, as the pay channel's Init call named it.</summary>
        public static string BillingReceiver { get; private set; }

        public AndroidJavaObject(string className, params object[] args) { }

        /// <summary>For tests: the next purchase answers paid.</summary>
        public static void PayNextPurchase() { s_PayNext = true; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("plug-in: " + methodName);
            if (methodName.StartsWith("Init"))
            {
                m_Init = methodName;
                m_Receiver = (string)args[args.Length - 2];
                m_Method = (string)args[args.Length - 1];
                BillingReceiver = m_Receiver;
            }
            else if (methodName.StartsWith("Billing"))
            {
                bool paid = s_PayNext;
                s_PayNext = false;
                GameObject receiver = GameObject.Find(m_Receiver);
                if (receiver != null) receiver.SendMessage(m_Method, Reply((string)args[0], paid));
            }
        }

        // Game base: "<id>|1" paid, "|3" cancelled. SMS channels: "SUCCESS..." paid; cancelled is code 201 in the
        // second field for WoStore, -1 in the second (three-net) and third (eGame) fields for the others.
        string Reply(string id, bool paid)
        {
            if (m_Method == "OnBillingResult") return id + (paid ? "|1" : "|3");
            if (paid) return "SUCCESS;" + id;
            return m_Init == "InitForWoStore" ? "CANCEL;201" : "CANCEL;-1;-1";
        }

        // The phone's facts: a China Mobile SIM (1), music left to the game (-1), the app's version name.
        public T Call<T>(string methodName, params object[] args)
        {
            object r = methodName == "GetVersionName" ? "1.0" : (object)(methodName == "GetMobileType" ? 1 : -1);
            return (T)r;
        }

        public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(fieldName); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
