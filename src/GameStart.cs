using Civil.Scene;
using CommonCommand;
using Net;
using UnityEngine;

/// <summary>The start: connects to the game server at host and port, then opens the tavern.</summary>
public class GameStart : MonoBehaviour
{
    public string host = "localhost";
    public int port;

    void Start()
    {
        SingletonMono<Connection>.Instance.Connect(host, port);
        WindowStack.Instance.OpenWindow(WindowResId.CardBagPanel, null, false);
    }
}
