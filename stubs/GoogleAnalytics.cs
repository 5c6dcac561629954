// Stand-in for the analytics service (GoogleAnalytics): nothing is sent; a logged screen goes to
// the engine's log as "screen: name". Not the analytics service; see README.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static GoogleAnalytics instance;

    void Awake()
    {
        instance = this;
    }

    public void LogScreen(string title) => Debug.Log("screen: " + title);
}
