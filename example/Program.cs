using System;

// Starts the game at LEVELNO (0-9 are Level1 to Level10, 10 is free play) with the character COUNT,
// then plays the typed lines, one command a line, until the input ends.
int levelno = args.Length > 0 ? int.Parse(args[0]) : 0;
int count = args.Length > 1 ? int.Parse(args[1]) : 0;
GameScene.Launch(levelno, count);
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.Write(Commands.Do(line));
}
