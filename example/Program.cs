// Starts the quiz in the console: answers are typed as button numbers.
using System;

Scene scene = new Scene();
while (!scene.quit)
{
    string video = scene.step();
    if (video != null)
    {
        Console.WriteLine("[video] " + video);
    }
    // Frames with no open question are stepped without printing anything.
    if (!scene.asking())
    {
        continue;
    }
    Console.WriteLine(scene.centertext.text);
    for (int i = 0; i < scene.buttons.Length; i++)
    {
        Console.WriteLine((i + 1) + ") " + scene.buttons[i].valuename.text);
    }
    string line = Console.ReadLine();
    if (line == null)
    {
        break;
    }
    int number;
    // Choices are shown from 1, so typing 1 clicks buttons[0]; any other input clicks nothing, and
    // the question prints again after the next step.
    if (int.TryParse(line, out number) && number >= 1 && number <= scene.buttons.Length)
    {
        scene.buttons[number - 1].click();
    }
}
