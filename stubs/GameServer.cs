// Stand-in for the game server (not rebuilt; plain): it knows nothing of the client's classes and
// speaks the same bytes, frames of length, message number and body, each field an Int32. It holds one
// player and a reward pool read from a small text file, answers the tavern's free-status and draw
// requests, and pushes any message it is told to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServer
{
    const int FreeStatusRequest = 20201001, FreeStatus = 20201002, DrawRequest = 20201003, DrawResult = 20201004;
    const int Gold = 20010111, Diamond = 20010112, AddCard = 20076036, Cups = 20061002, City = 30361002;
    // Draw types 1-4: diamonds or gold, how much, how many rewards.
    static readonly (bool diamond, int cost, int count)[] draws = { (true, 300, 1), (false, 10000, 1), (true, 2800, 10), (false, 90000, 10) };

    readonly TcpListener listener;
    readonly List<NetworkStream> clients = new List<NetworkStream>();
    readonly Dictionary<string, int[]> player = new Dictionary<string, int[]>();
    readonly List<int[]> pool = new List<int[]>();
    readonly List<int> owned = new List<int>();
    readonly System.Random random;
    long goldReadyAt, diamondReadyAt;
    int nextGuid = 1;

    /// <summary>
    /// The file has one setting a line: gold, diamond, cups, city, seed (one number each), cards (the
    /// owned card ids), freeGold and freeDiamond (count, milliseconds until ready, cooldown after a
    /// free draw), and any number of pool lines (reward type, model id, convertNum).
    /// </summary>
    public GameServer(string playerFile, int port = 0)
    {
        foreach (var words in File.ReadAllLines(playerFile).Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(w => w.Length > 0 && w[0] != "#"))
        {
            var numbers = words.Skip(1).Select(int.Parse).ToArray();
            if (words[0] == "pool") pool.Add(numbers);
            else player[words[0]] = numbers;
        }
        owned.AddRange(player["cards"]);
        goldReadyAt = Now + player["freeGold"][1];
        diamondReadyAt = Now + player["freeDiamond"][1];
        random = new System.Random(player["seed"][0]);
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
    static long Now => Environment.TickCount64;

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Stop();
        lock (clients) clients.ForEach(c => c.Close());
    }

    /// <summary>Pushes a message with integer fields to every connected client.</summary>
    public void Push(int number, params int[] fields)
    {
        lock (player) lock (clients) clients.ForEach(c => Send(c, number, fields));
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                var stream = listener.AcceptTcpClient().GetStream();
                lock (clients) clients.Add(stream);
                new Thread(() => Serve(stream)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    void Serve(NetworkStream stream)
    {
        lock (player)
        {
            Send(stream, City, player["city"][0]);
            Send(stream, Gold, player["gold"][0]);
            Send(stream, Diamond, player["diamond"][0]);
            Send(stream, Cups, player["cups"][0]);
            foreach (var card in owned) Send(stream, AddCard, nextGuid++, card);
        }
        var reader = new BinaryReader(stream);
        try
        {
            while (true)
            {
                var body = new int[reader.ReadInt32() / 4];
                var number = reader.ReadInt32();
                for (var i = 0; i < body.Length; i++) body[i] = reader.ReadInt32();
                lock (player)
                {
                    if (number == FreeStatusRequest) SendFreeStatus(stream);
                    else if (number == DrawRequest) Draw(stream, body[0], body[1] == 1);
                    else Console.WriteLine($"server: message {number} needs no answer");
                }
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        lock (clients) clients.Remove(stream);
    }

    void SendFreeStatus(NetworkStream stream) => Send(stream, FreeStatus,
        player["freeGold"][0], (int)Math.Max(0, goldReadyAt - Now), player["freeDiamond"][0], (int)Math.Max(0, diamondReadyAt - Now));

    void Draw(NetworkStream stream, int type, bool free)
    {
        if (type < 1 || type > 4) { Console.WriteLine($"server: no draw type {type}"); return; }
        var (diamond, cost, count) = draws[type - 1];
        var currency = diamond ? "diamond" : "gold";
        if (free)
        {
            var setting = diamond ? "freeDiamond" : "freeGold";
            var readyAt = diamond ? diamondReadyAt : goldReadyAt;
            if (count > 1 || player[setting][0] <= 0 || readyAt > Now) { Console.WriteLine($"server: no free draw of type {type} is ready"); return; }
            player[setting][0]--;
            if (diamond) diamondReadyAt = Now + player[setting][2];
            else goldReadyAt = Now + player[setting][2];
        }
        else if (player[currency][0] < cost) { Console.WriteLine($"server: {cost} {currency} needed for draw type {type}"); return; }
        else player[currency][0] -= cost;

        var result = new List<int> { count };
        var added = new List<int>();
        for (var i = 0; i < count; i++)
        {
            var reward = pool[random.Next(pool.Count)];
            var isCard = reward[0] == 1 || reward[0] == 2;
            var converted = isCard && owned.Contains(reward[1]);
            if (isCard && !converted) { owned.Add(reward[1]); added.Add(reward[1]); }
            // type, cardModelId, _new (1 when the card was owned and is converted), convertNum
            result.AddRange(new[] { reward[0], reward[1], converted ? 1 : 0, converted ? reward[2] : 0 });
        }
        Send(stream, Gold, player["gold"][0]);
        Send(stream, Diamond, player["diamond"][0]);
        foreach (var card in added) Send(stream, AddCard, nextGuid++, card);
        SendFreeStatus(stream);
        Send(stream, DrawResult, result.ToArray());
    }

    static void Send(Stream stream, int number, params int[] fields)
    {
        var frame = new MemoryStream();
        var writer = new BinaryWriter(frame);
        writer.Write(fields.Length * 4);
        writer.Write(number);
        foreach (var field in fields) writer.Write(field);
        try { stream.Write(frame.ToArray()); }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
    }
}
