using UnityEngine;
using UnityEngine.UI;

public class webview : MonoBehaviour
{
    public Image Close;
    WebViewObject webViewObject;

    public void StartWebView()
    {
        string url = "https://www.facebook.com/groups/0000000000000000/";

        // Creates a new host object on every call; an earlier one is removed.
        if (webViewObject != null) Object.Destroy(webViewObject.gameObject);
        webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
        webViewObject.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        }, false, "Mozilla/5.0 (iPhone; CPU iPhone OS 7_1_2 like Mac OS X) AppleWebKit/537.51.2 (KHTML, like Gecko) Version/7.0 Mobile/11D257 Safari/9537.53", null, null, false);

        webViewObject.LoadURL(url);
        webViewObject.SetVisibility(true);
        webViewObject.SetMargins(20, 50, 20, 50);
        Close.transform.localScale = new Vector3(1, 1, 1);
    }

    public void webviewClose()
    {
        // Destroys the GameObject created in StartWebView with its component.
        Object.Destroy(webViewObject.gameObject);
        Close.transform.localScale = new Vector3(0, 0, 0);

    }
}
