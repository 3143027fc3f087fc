// Stand-in for UnityEngine.Purchasing (Unity IAP, billing), plain: the store module. It answers
// every purchase unpaid (PaymentDeclined) unless a test has called TestAnswerPaid(true).
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        private static StandardPurchasingModule s_pInstance;

        private StandardPurchasingModule()
        {
        }

        // FOR TESTS ONLY: whether purchases are answered paid (ProcessPurchase) instead of failed
        // (OnPurchaseFailed with PaymentDeclined). No start code or setting sets it; a test that
        // sets it should set it back to false.
        internal static bool AnswersPaid { get; private set; }

        public static StandardPurchasingModule Instance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new StandardPurchasingModule();
            }
            return s_pInstance;
        }

        // FOR TESTS ONLY (see AnswersPaid). TestAnswerPaid(false) restores the normal answer.
        public static void TestAnswerPaid(bool bPaid)
        {
            AnswersPaid = bPaid;
        }
    }
}
