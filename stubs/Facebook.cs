// Stand-in for the Facebook SDK: the canvas payment and the example menu base. Billing is not
// rebuilt: every payment answers unpaid.
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface IPayResult : IResult { }

    class PayResult : IPayResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
    }

    public sealed class FB
    {
        public sealed class Canvas
        {
            public static void Pay(string product, string action = "purchaseitem", int quantity = 1,
                int? quantityMin = null, int? quantityMax = null, string requestId = null,
                string pricepointId = null, string testCurrency = null, FacebookDelegate<IPayResult> callback = null)
            {
                var raw = $"{{\"product\":\"{product}\",\"action\":\"{action}\",\"quantity\":{quantity},\"status\":\"unpaid\"}}";
                callback?.Invoke(new PayResult { Error = $"The payment of {quantity} {product} was not made", RawResult = raw });
            }
        }
    }
}

namespace Facebook.Unity.Example
{
    public abstract class MenuBase : MonoBehaviour
    {
        protected abstract void GetGui();

        void OnGUI() => GetGui();

        protected void LabelAndTextField(string label, ref string text)
        {
            GUILayout.Label(label);
            text = GUILayout.TextField(text);
        }

        protected bool Button(string label) => GUILayout.Button(label);

        protected void HandleResult(IResult result) =>
            Debug.Log(result.Error != null ? "Error Response: " + result.Error : "Success Response: " + result.RawResult);
    }
}
