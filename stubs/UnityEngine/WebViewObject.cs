// Stand-in of the web-view plug-in (not on this machine): records the page it was asked to show, its
// margins and visibility; loads nothing.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    public string url;
    public bool visibility;
    public int left, top, right, bottom;

    public void Init(Action<string> cb = null, bool transparent = false, string ua = "", Action<string> err = null,
        Action<string> ld = null, bool enableWKWebView = false) { }

    public void LoadURL(string url) { this.url = url; }
    public void SetVisibility(bool v) { visibility = v; }
    public void SetMargins(int left, int top, int right, int bottom)
    {
        this.left = left;
        this.top = top;
        this.right = right;
        this.bottom = bottom;
    }
}
