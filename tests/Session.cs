using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The host's statics (input, time, screen, the loaded level) are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A level started in the host, as `dotnet run --project example -- LEVEL` starts it.</summary>
public abstract class Session
{
    protected Player player;

    protected void Start(string level) { player = new Player(level, TextWriter.Null); }

    protected static StateManager Manager { get { return Level.behaviours.OfType<StateManager>().Single(); } }

    protected static GameObject Find(string name) { return Player.Find(name); }

    /// <summary>Runs typed commands, one a line.</summary>
    protected void Type(params string[] lines)
    {
        foreach (string line in lines)
            player.Run(line);
    }

    protected void Next(int times)
    {
        for (int i = 0; i < times; i++)
            player.Run("click Next Button");
    }
}
