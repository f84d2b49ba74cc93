// Stand-in for the game's web servers: the online API that ApiClass_ calls and the house-ad feed
// that selnonia_ads asks for. A small HTTP/1.1 server on 127.0.0.1 that answers by path whatever
// host a request names, so it can be the HTTP_PROXY target of the game's web traffic.
// The players come from players.json and are kept in memory: results really move the ratings.
// Start: dotnet run --project stubs/Server [PORT]   (default 8085)
//
//   /online?id=ID                        players seen in the last hour (marks ID as seen)
//   /player?id=ID&name=NAME              a player's id, name and rating (an unknown id is registered at 1000)
//   /room?id=ROOM&player=ID              puts ID in that room and lists the room's other players (at most 50)
//   /result?player=ID&opponent=ID&result=win|lose|quit   moves both ratings by 25
//   /leaderboard                         the 50 best ratings
//   /games/.../export/oyun_reklam?device=D   the house ad;  /ads/land.png  its landscape image

using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
var players = JsonSerializer.Deserialize<List<Player>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "players.json")), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
var clock = Stopwatch.StartNew();
foreach (var pl in players) pl.LastSeen = -pl.LastSeenMinutes * 60;
// A 1x1 transparent PNG: the ad's landscape image.
byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"server stand-in listening on 127.0.0.1:{port}");
while (true)
{
	var client = await listener.AcceptTcpClientAsync();
	_ = Task.Run(() => Serve(client));
}

void Serve(TcpClient client)
{
	using (client)
	{
		var stream = client.GetStream();
		var reader = new StreamReader(stream, Encoding.ASCII);
		string requestLine = reader.ReadLine();
		if (string.IsNullOrEmpty(requestLine)) return;
		string host = "", header;
		while (!string.IsNullOrEmpty(header = reader.ReadLine()))
			if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = header.Substring(5).Trim();

		// A proxied request names the whole URL; a direct one only the path.
		string target = requestLine.Split(' ')[1];
		var (status, type, body) = Answer(new Uri(target.StartsWith("/") ? "http://" + host + target : target));
		string reason = status == 200 ? "OK" : "Not Found";
		byte[] head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {reason}\r\nContent-Type: {type}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
		stream.Write(head);
		stream.Write(body);
		Console.WriteLine($"{requestLine} -> {status}");
	}
}

(int, string, byte[]) Answer(Uri uri)
{
	var q = System.Web.HttpUtility.ParseQueryString(uri.Query);
	string path = uri.AbsolutePath;
	lock (players)
	{
		double now = clock.Elapsed.TotalSeconds;
		Player Find(string id) => players.Find(x => x.Id == id);

		if (path == "/online")
		{
			var me = Find(q["id"]);
			if (me != null) me.LastSeen = now;
			return Json(new { online = players.Count(x => now - x.LastSeen <= 3600) });
		}
		if (path == "/player")
		{
			var me = Find(q["id"]);
			if (me == null)
			{
				int n = players.Count + 1;
				while (Find("p" + n) != null) n++;
				me = new Player { Id = string.IsNullOrEmpty(q["id"]) ? "p" + n : q["id"], Name = string.IsNullOrEmpty(q["name"]) ? "Player" + n : q["name"], Score = 1000 };
				players.Add(me);
			}
			me.LastSeen = now;
			return Json(Row(me));
		}
		if (path == "/room" && int.TryParse(q["id"], out int room))
		{
			var me = Find(q["player"]);
			if (me != null) { me.Room = room; me.LastSeen = now; }
			return Json(new { players = players.Where(x => x.Room == room && x != me).Take(50).Select(Row) });
		}
		if (path == "/result")
		{
			var me = Find(q["player"]);
			var opponent = Find(q["opponent"]);
			int change = q["result"] == "win" ? 25 : q["result"] == "lose" || q["result"] == "quit" ? -25 : 0;
			if (me == null || opponent == null || me == opponent || change == 0) return (404, "text/plain", Encoding.UTF8.GetBytes("no such player or result"));
			me.Score += change;
			opponent.Score -= change;
			me.LastSeen = now;
			return Json(new { player = me.Score, opponent = opponent.Score });
		}
		if (path == "/leaderboard")
			return Json(new { players = players.OrderByDescending(x => x.Score).Take(50).Select(Row) });
		if (path.StartsWith("/games/") && path.EndsWith("/export/oyun_reklam"))
		{
			string device = q["device"] ?? "android";
			return Json(new { status = "1", game_name = "House Ad Game", link = "http://store.example/" + device + "/house-ad-game", img_land = "http://" + uri.Authority + "/ads/land.png" });
		}
		if (path == "/ads/land.png")
			return (200, "image/png", png);
		return (404, "text/plain", Encoding.UTF8.GetBytes("not found"));
	}
}

static object Row(Player p) => new { id = p.Id, name = p.Name, score = p.Score };

static (int, string, byte[]) Json(object o) => (200, "application/json", JsonSerializer.SerializeToUtf8Bytes(o));

class Player
{
	public string Id { get; set; }
	public string Name { get; set; }
	public int Score { get; set; }
	public int Room { get; set; }
	public double LastSeenMinutes { get; set; }
	[System.Text.Json.Serialization.JsonIgnore] public double LastSeen { get; set; }
}
