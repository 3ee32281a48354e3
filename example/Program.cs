// The example plays the engine's part: it loads the scene "Main", then runs one command a line from
// standard input until its end or Application.Quit (see README.md).
using System;
using UnityEngine;

Scene.Load();
string line;
while (!Application.isQuitting && (line = Console.ReadLine()) != null) {
    Play.Run(line);
}
