// The host's part: sets the map variables given as name=value arguments (seed=N seeds the random
// draws), creates the script, calls Main() and prints what the engine stand-in recorded.
using System;

RMScript script = new RMScript();
foreach (string arg in args)
{
  string[] pair = arg.Split('=', 2);
  if (pair[0] == "seed")
  {
    script.SetSeed(int.Parse(pair[1]));
  }
  else
  {
    script.Variables[pair[0]] = pair[1];
  }
}
script.Main();
foreach (string line in script.Record)
{
  Console.WriteLine(line);
}
