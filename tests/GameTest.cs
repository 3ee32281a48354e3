// Each test loads the example's scene and plays it through the example's own commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {

    protected GameTest() {
        Scene.Load();
    }

    protected static void Run(params string[] lines) {
        foreach (string line in lines) {
            Play.Run(line);
        }
    }

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static Player Player => Get<Player>("Player");

    protected static string Output(Action action) {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            action();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
