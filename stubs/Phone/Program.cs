// The phone's console: installs the VallaVik app on the Android stand-in, starts it from its
// launcher and prints its first screen and then the screen once the app is idle; then runs one
// command a line from standard input, printing "> command" and the screen after each, until `quit`
// or the end of the input.
using System;
using AndroidStub;

using var phone = new Phone(typeof(VallaVik.Resource).Assembly, wait: false);
Console.Write(phone.Screen());
try { phone.WaitUntilIdle(); } catch (TimeoutException e) { Console.WriteLine("error: " + e.Message); }
Console.Write(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0) continue;
    Console.WriteLine("> " + line);
    try { Console.Write(phone.Run(line)); }
    catch (TimeoutException e) { Console.WriteLine("error: " + e.Message); }
    if (line == "quit") break;
}
