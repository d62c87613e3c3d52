// The start: plays the host's part (the scene and the phone's wallpaper service) on typed input.
using System;
using System.IO;

public static class Program {
	static void Main() {
		Run(Console.In, Console.Out);
	}

	// One command a line until the input ends; after each, every object's state. A command that
	// fails prints one error line and the host goes on, as Unity logs an exception and goes on.
	public static void Run(TextReader input, TextWriter output) {
		Scene scene = new Scene();
		string line;
		while ((line = input.ReadLine()) != null) {
			try {
				scene.Command(line);
			} catch (Exception e) {
				output.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
			output.Write(scene.State());
		}
	}
}
